/*
 * Event data that carries a single float angle, set once by the constructor and readable only
 * through a getter.
 */
using System;

namespace RobotBehaviourEditor.MotionEditor
{
    /// <summary>
    /// Represents event data used for rotation events
    /// </summary>
    public class AngleEventArgs : EventArgs
    {
        #region Member Variables

        private float angle = 0;

        #endregion

        #region Properties

        public float Angle
        {
            get { return angle; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The value is stored as given, with no check on its range or unit.
        /// </summary>
        public AngleEventArgs(float angle)
        {
            this.angle = angle;
        }

        #endregion
    }
}
