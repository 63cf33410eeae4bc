namespace RobotBehaviourEditor.MotionEditor
{
    /// <summary>
    /// Class RunSettings
    /// </summary>
    public class RunSettings
    {
        /// <summary>
        /// Defaults: speed 1, both delays 0.
        /// </summary>
        double speed = 1;
        int stateDelay = 0, startDelay = 0;

        /// <summary>
        /// Speed
        /// </summary>
        public double Speed
        {
            get { return speed; }
            set { speed = value; }
        }
        /// <summary>
        /// StateDelay
        /// </summary>
        public int StateDelay
        {
            get { return stateDelay; }
            set { stateDelay = value; }
        }
        /// <summary>
        /// StartDelay
        /// </summary>
        public int StartDelay
        {
            get { return startDelay; }
            set { startDelay = value; }
        }
        /// <summary>
        /// .ctor
        /// </summary>
        public RunSettings()
        {

        }
        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="speed">speed</param>
        /// <param name="stateDelay">stateDelay</param>
        public RunSettings(double speed, int stateDelay)
        {
            // StartDelay is not set here and stays 0.
            this.speed = speed;
            this.stateDelay = stateDelay;
        }
    }
}
