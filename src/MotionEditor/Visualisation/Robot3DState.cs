using System.Collections.Generic;
using System.Linq;
using RobotBehaviourEditor.Model;

namespace RobotBehaviourEditor.MotionEditor.Visualisation
{
    /// <summary>
    /// Angles of the robot's joints at one moment, keyed by part id ((int) of JointTypes).
    /// </summary>
    public class Robot3DState
    {
        private Dictionary<int, double> jointAngles = new Dictionary<int, double>();

        /// <summary>
        /// Part id to angle in degrees
        /// </summary>
        public Dictionary<int, double> JointAngles
        {
            get { return jointAngles; }
            set { jointAngles = value; }
        }

        public Robot3DState()
        {
        }

        /// <summary>
        /// State of the joints that the motion moves, at the time in ms: before a joint's first
        /// motion its start position, during a motion the position at that time, after it its
        /// end position until the joint's next motion starts.
        /// </summary>
        /// <param name="motion">motion</param>
        /// <param name="time">time from the start of the motion in ms</param>
        public Robot3DState(RobotMotion motion, double time)
        {
            // OrderBy is stable, so of two motions that start together the later one in the list wins.
            foreach (JointMotion jointMotion in motion.JointMotions.OrderBy(m => m.StartTime))
            {
                int id = (int)jointMotion.Joint;
                if (!jointAngles.ContainsKey(id))
                    jointAngles[id] = jointMotion.StartPosition;
                if (time >= jointMotion.EndTime)
                    jointAngles[id] = jointMotion.EndPosition;
                else if (time >= jointMotion.StartTime)
                    jointAngles[id] = jointMotion.GetJoinPositionForTime(time);
            }
        }
    }
}
