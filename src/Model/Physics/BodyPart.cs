using System.Windows.Media.Media3D;

namespace RobotBehaviourEditor.Model.Physics
{
    /// <summary>
    /// Node in a tree of parts; a part's location is found by passing points up through each
    /// ancestor's joint to the root, then applying body tilt.
    /// </summary>
    internal class BodyPart
    {
        private BodyPart parent;
        private JointTypes name;
        private Vector3D translation;
        private double mass;
        private Vector3D jointAnchor;
        private Vector3D jointAxis;
        private double jointAngle;
        private Point3D location;

        /// <summary>
        /// Parent
        /// </summary>
        public BodyPart Parent
        {
            get { return parent; }
            private set { parent = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public JointTypes Name
        {
            get { return name; }
            private set { name = value; }
        }

        /// <summary>
        /// Translation
        /// </summary>
        public Vector3D Translation
        {
            get { return translation; }
            private set { translation = value; }
        }

        /// <summary>
        /// Mass
        /// </summary>
        public double Mass
        {
            get { return mass; }
            private set { mass = value; }
        }

        /// <summary>
        /// JointAnchor
        /// </summary>
        public Vector3D JointAnchor
        {
            get { return jointAnchor; }
            private set { jointAnchor = value; }
        }

        /// <summary>
        /// JointAxis
        /// </summary>
        public Vector3D JointAxis
        {
            get { return jointAxis; }
            private set { jointAxis = value; }
        }

        /// <summary>
        /// JointAngle
        /// </summary>
        public double JointAngle
        {
            // The only public setter; set angles before calling ComputeLocation, since Location is
            // not refreshed on its own.
            get { return jointAngle; }
            set { jointAngle = value; }
        }
        /// <summary>
        /// Location
        /// </summary>
        public Point3D Location
        {
            get { return location; }
            private set { location = value; }
        }
        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="mass">mass</param>
        public BodyPart(JointTypes name, double mass)
        {
            // Root constructor: parent, translation, anchor and axis stay null or zero, and
            // Transform never reads them.
            this.Name = name;
            this.Mass = mass;
        }

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="parent">parent</param>
        /// <param name="translation">translation</param>
        /// <param name="mass">mass</param>
        /// <param name="jointAnchor">jointAnchor</param>
        /// <param name="jointAxis">jointAxis</param>
        public BodyPart(JointTypes name, BodyPart parent, Vector3D translation, double mass, Vector3D jointAnchor, Vector3D jointAxis)
        {
            this.Name = name;
            this.Parent = parent;
            this.Translation = translation;
            this.Mass = mass;
            this.JointAnchor = jointAnchor;
            this.JointAxis = jointAxis;
        }
        /// <summary>
        /// Transform
        /// </summary>
        /// <param name="point">point</param>
        /// <returns></returns>
        private Point3D Transform(Point3D point)
        {
            // return point if paretn is null meaning this is root body
            if (Parent == null)
                return point;            
            // find destination point before translation since we will change point var            
            Point3D destinationPoint = MathHelper.GetDestinationPoint(MathHelper.GetInverted(this.Translation));
            // translate
            point = MathHelper.GetTranslated(point, MathHelper.GetInverted(this.JointAnchor));
            // Point and destination go through the same shift and rotation about an axis through
            // JointAnchor, so their difference is the rotated offset; at angle 0 a point p ends up
            // at p + Translation.
            destinationPoint = MathHelper.GetTranslated(destinationPoint, MathHelper.GetInverted(this.JointAnchor));
            // rotate
            point = MathHelper.GetRotated(point, this.JointAxis, this.JointAngle);
            destinationPoint = MathHelper.GetRotated(destinationPoint, this.JointAxis, this.JointAngle);
            // translate back on final
            point = MathHelper.GetTranslated(point, MathHelper.GetInverted(MathHelper.GetVector(destinationPoint)));
            // Each ancestor applies its own joint in turn; the root returns the point unchanged.
            return Parent.Transform(point);
        }
        /// <summary>
        /// Transform all
        /// </summary>
        /// <param name="point"></param>
        /// <param name="gyroscope"></param>
        /// <returns></returns>
        protected Point3D TransformAll(Point3D point, Gyroscope gyroscope)
        {
            // translate and calculate roation through angles
            point = Transform(point);
            // rotate through angles 
            point = MathHelper.GetRotated(point, new Vector3D(1, 0, 0), gyroscope.Alpha);
            // Tilt is applied about the root origin in fixed X, Y, Z order; rotations do not
            // commute, so reordering changes the result.
            point = MathHelper.GetRotated(point, new Vector3D(0, 1, 0), gyroscope.Beta);
            point = MathHelper.GetRotated(point, new Vector3D(0, 0, 1), gyroscope.Gama);
            
            return point;
        }
        /// <summary>
        /// Computes location of the point
        /// </summary>
        /// <param name="gyroscope"></param>
        public virtual void ComputeLocation(Gyroscope gyroscope)
        {
            if (Parent == null)
            {
                // The root stays at the origin whatever the tilt.
                Location = new Point3D(0, 0, 0);
                return;
            }
            // The part's own origin, carried into the root frame.
            Location = TransformAll(new Point3D(0, 0, 0), gyroscope);
        }
    }
}
