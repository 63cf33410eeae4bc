/*
 * Extends a body part with a set of reference points that are carried into the same frame as the
 * part's location. Each ComputeLocation call first lets the base class place the part. It then
 * either exposes the initial points unchanged for a root part or pushes each one through the
 * parent chain and gyroscope rotations.
 */
using System.Windows.Media.Media3D;

namespace RobotBehaviourEditor.Model.Physics
{
    internal class FrontalBodyPart : BodyPart
    {
        Point3D[] frontalPoints;
        Point3D[] initialFrontalPoints;

        /// <summary>
        /// FrontalPoints
        /// </summary>
        public Point3D[] FrontalPoints
        {
            get { return frontalPoints; }
            private set { frontalPoints = value; }
        }

        /// <summary>
        /// InitialFrontalPoints
        /// </summary>
        private Point3D[] InitialFrontalPoints
        {
            get { return initialFrontalPoints; }
            set { initialFrontalPoints = value; }
        }

        public FrontalBodyPart(JointTypes name, BodyPart parent, Vector3D translation, double mass, Vector3D jointAnchor, Vector3D jointAxis, Point3D[] frontalPoints) : 
            base(name, parent, translation, mass, jointAnchor, jointAxis)
        {
            // Only the initial points are stored here, so FrontalPoints stays null until
            // ComputeLocation has run at least once.
            InitialFrontalPoints = frontalPoints;
        }
        /// <summary>
        /// Computes location of the point
        /// </summary>
        /// <param name="gyroscope"></param>
        public override void ComputeLocation(Gyroscope gyroscope)
        {
            base.ComputeLocation(gyroscope);
            if (Parent == null)
            {
                // just assign frontal points to root part which does not require any transformation
                FrontalPoints = InitialFrontalPoints;
                return;
            }
            // A new array is built on every call and filled from the untouched initial points, so
            // repeated calls never compound earlier transforms. The root branch, by contrast,
            // exposes the initial array itself.
            FrontalPoints = new Point3D[InitialFrontalPoints.Length];
            for (int i = 0; i < InitialFrontalPoints.Length; i++)
                FrontalPoints[i] = TransformAll(InitialFrontalPoints[i], gyroscope);                            
        }
    }
}
