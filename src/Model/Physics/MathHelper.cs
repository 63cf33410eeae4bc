using System.Windows.Media.Media3D;

namespace RobotBehaviourEditor.Model.Physics
{
    /// <summary>
    /// Point and vector operations used by BodyPart.
    /// </summary>
    internal static class MathHelper
    {
        /// <summary>
        /// The point at the end of the vector from the origin.
        /// </summary>
        public static Point3D GetDestinationPoint(Vector3D vector)
        {
            return new Point3D(vector.X, vector.Y, vector.Z);
        }

        /// <summary>
        /// The opposite vector.
        /// </summary>
        public static Vector3D GetInverted(Vector3D vector)
        {
            return -vector;
        }

        /// <summary>
        /// The point moved by the vector.
        /// </summary>
        public static Point3D GetTranslated(Point3D point, Vector3D vector)
        {
            return point + vector;
        }

        /// <summary>
        /// The point turned about the axis through the origin by the angle in degrees
        /// (right-handed, as WPF's rotations).
        /// </summary>
        public static Point3D GetRotated(Point3D point, Vector3D axis, double angle)
        {
            Matrix3D rotation = Matrix3D.Identity;
            rotation.Rotate(new Quaternion(axis, angle));
            return rotation.Transform(point);
        }

        /// <summary>
        /// The vector from the origin to the point.
        /// </summary>
        public static Vector3D GetVector(Point3D point)
        {
            return new Vector3D(point.X, point.Y, point.Z);
        }
    }
}
