namespace RobotBehaviourEditor.Model.Physics
{
    /// <summary>
    /// Tilt of the robot's body about the X, Y and Z axes in degrees.
    /// </summary>
    public class Gyroscope
    {
        private float alpha, beta, gama;

        /// <summary>
        /// Tilt about X
        /// </summary>
        public float Alpha
        {
            get { return alpha; }
            set { alpha = value; }
        }
        /// <summary>
        /// Tilt about Y
        /// </summary>
        public float Beta
        {
            get { return beta; }
            set { beta = value; }
        }
        /// <summary>
        /// Tilt about Z
        /// </summary>
        public float Gama
        {
            get { return gama; }
            set { gama = value; }
        }

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="alpha">tilt about X</param>
        /// <param name="beta">tilt about Y</param>
        /// <param name="gama">tilt about Z</param>
        public Gyroscope(float alpha, float beta, float gama)
        {
            this.alpha = alpha;
            this.beta = beta;
            this.gama = gama;
        }
    }
}
