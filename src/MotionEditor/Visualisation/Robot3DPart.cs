using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using System.Xml.Serialization;

namespace RobotBehaviourEditor.MotionEditor.Visualisation
{
    /// <summary>
    /// Part of the 3D robot: a box that turns about its axis and hangs from its parent part.
    /// </summary>
    public class Robot3DPart : IDisposable
    {
        #region Member Variables

        private Robot3D robot;
        private string name;
        private RobotPart part;
        private string code;
        private Cuboid cuboid;
        private Vector3D rotationAxis;
        private Point3D rotationPoint;
        private double minimumAngle, maximumAngle, currentAngle;
        private Robot3DPart parent;
        private List<Robot3DPart> dependingParts = new List<Robot3DPart>();
        private List<Robot3DPart> relatedParts = new List<Robot3DPart>();
        private string serializedParent;
        private string[] serializedDependingParts = new string[0];
        private string[] serializedRelatedParts = new string[0];
        private Viewport3D viewport;

        #endregion

        #region Properties

        [XmlIgnore]
        public Robot3D Robot
        {
            get { return robot; }
            set { robot = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public RobotPart Part
        {
            get { return part; }
            set { part = value; }
        }

        /// <summary>
        /// Id of the part, the key of Robot3DState.JointAngles
        /// </summary>
        [XmlIgnore]
        public int Id
        {
            get { return (int)part; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public Cuboid Cuboid
        {
            get { return cuboid; }
            set { cuboid = value; }
        }

        /// <summary>
        /// Axis of the part's turn; a zero axis (the torso) does not turn.
        /// </summary>
        public Vector3D RotationAxis
        {
            get { return rotationAxis; }
            set { rotationAxis = value; }
        }

        public Point3D RotationPoint
        {
            get { return rotationPoint; }
            set { rotationPoint = value; }
        }

        public double MinimumAngle
        {
            get { return minimumAngle; }
            set { minimumAngle = value; }
        }

        public double MaximumAngle
        {
            get { return maximumAngle; }
            set { maximumAngle = value; }
        }

        public double CurrentAngle
        {
            get { return currentAngle; }
            set { currentAngle = value; }
        }

        [XmlIgnore]
        public Robot3DPart Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// Parts that hang from this part
        /// </summary>
        [XmlIgnore]
        public List<Robot3DPart> DependingParts
        {
            get { return dependingParts; }
        }

        /// <summary>
        /// Joints that share this part's pivot
        /// </summary>
        [XmlIgnore]
        public List<Robot3DPart> RelatedParts
        {
            get { return relatedParts; }
        }

        /// <summary>
        /// Code of the parent as saved; a linked part gives its parent's code.
        /// </summary>
        public string SerializedParent
        {
            get { return parent != null ? parent.Code : serializedParent; }
            set { serializedParent = value; }
        }

        /// <summary>
        /// Codes of the depending parts as saved; a linked part gives the codes of its links.
        /// </summary>
        public string[] SerializedDependingParts
        {
            get { return dependingParts.Count > 0 ? dependingParts.Select(p => p.Code).ToArray() : serializedDependingParts; }
            set { serializedDependingParts = value; }
        }

        /// <summary>
        /// Codes of the related parts as saved; a linked part gives the codes of its links.
        /// </summary>
        public string[] SerializedRelatedParts
        {
            get { return relatedParts.Count > 0 ? relatedParts.Select(p => p.Code).ToArray() : serializedRelatedParts; }
            set { serializedRelatedParts = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; GetRobotFromFile sets the robot.
        /// </summary>
        public Robot3DPart()
        {
        }

        /// <summary>
        /// Makes the part and registers it with the robot.
        /// </summary>
        public Robot3DPart(Robot3D robot, string name, RobotPart part)
        {
            this.robot = robot;
            this.name = name;
            this.part = part;
            robot.AddPart(this);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Hangs this part from the parent part.
        /// </summary>
        public void JoinWith(Robot3DPart parent)
        {
            this.parent = parent;
            parent.DependingParts.Add(this);
        }

        public void AddRelatedPart(Robot3DPart part)
        {
            relatedParts.Add(part);
        }

        /// <summary>
        /// Turns the part to the angle, held within MinimumAngle to MaximumAngle, and moves every
        /// part that hangs from it.
        /// </summary>
        public void SetRotation(double angle)
        {
            currentAngle = Math.Max(minimumAngle, Math.Min(maximumAngle, angle));
            UpdateTransformWithDependingParts();
        }

        private void UpdateTransformWithDependingParts()
        {
            UpdateTransform();
            foreach (Robot3DPart dependingPart in dependingParts)
                dependingPart.UpdateTransformWithDependingParts();
        }

        /// <summary>
        /// Turns the part's model by its own angle, then by each ancestor's angle up to the root,
        /// each about its axis through its rotation point.
        /// </summary>
        public void UpdateTransform()
        {
            Transform3DGroup transform = new Transform3DGroup();
            for (Robot3DPart turning = this; turning != null; turning = turning.Parent)
            {
                if (turning.RotationAxis.LengthSquared > 0)
                    transform.Children.Add(new RotateTransform3D(
                        new AxisAngleRotation3D(turning.RotationAxis, turning.CurrentAngle), turning.RotationPoint));
            }
            cuboid.Model3D.Transform = transform;
        }

        /// <summary>
        /// Inserts the part's box into the viewport with its name and id.
        /// </summary>
        public void InsertToViewport(Viewport3D viewport)
        {
            this.viewport = viewport;
            cuboid.InsertToViewport(viewport, name, Id);
        }

        /// <summary>
        /// Takes the part's model out of the viewport it was inserted into.
        /// </summary>
        public void Dispose()
        {
            if (viewport == null)
                return;
            NamedModel3D model = viewport.Children.OfType<NamedModel3D>().FirstOrDefault(m => m.Content == cuboid.Model3D);
            if (model != null)
                viewport.Children.Remove(model);
            viewport = null;
        }

        #endregion
    }
}
