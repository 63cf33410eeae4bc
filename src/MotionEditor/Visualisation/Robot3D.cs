/*
 * Builds, loads, saves and animates a jointed 3D robot made of Robot3DPart boxes for a WPF
 * Viewport3D. GetRobot picks a model by configuration: one of two fixed body builders, or an XML
 * file. The builders give each part a box, a rotation axis, a rotation point and angle limits,
 * make paired joints share one pivot, and join every part toward the torso; GetRobotFromFile
 * instead rebuilds part links from codes stored in the file. The shared state is the parts
 * dictionary keyed by part Id: Parts exposes and replaces it for XmlSerializer, and SetRobotState
 * reads joint angles into it. PlayMotion steps through a motion on a background thread and
 * marshals each state onto the control's dispatcher, which rotates the parts and moves the
 * centre-of-mass marker.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml.Serialization;
using RobotBehaviourEditor.Model;
using RobotBehaviourEditor.Model.Physics;

namespace RobotBehaviourEditor.MotionEditor.Visualisation
{
    /// <summary>
    /// Root type for XmlSerializer. The XML holds Parts, DefaultScale and DefaultCameraPosition,
    /// the only public read-write members not marked XmlIgnore; the named part properties are
    /// get-only and excluded.
    /// </summary>
    [XmlRoot("Robot3D")]
    public class Robot3D : IDisposable
    {
        #region Part fields

        /// <summary>
        /// Named references to the 23 parts, filled only by GetDefaultRobot and GetNaoRobot.
        /// Deserialization never writes these private fields, so on a robot from GetRobotFromFile
        /// they stay null and the named properties below return null; use Parts, GetPartWithId or
        /// GetPartByCode there.
        /// </summary>
        private Robot3DPart head;
        private Robot3DPart neck;
        private Robot3DPart torso;
        private Robot3DPart leftShoulder;
        private Robot3DPart rightShoulder;
        private Robot3DPart leftUpperArm;
        private Robot3DPart rightUpperArm;
        private Robot3DPart leftElbow;
        private Robot3DPart rightElbow;
        private Robot3DPart leftLowerArm;
        private Robot3DPart rightLowerArm;
        /// <summary>
        /// Each side has two hip joints, Hip1 and Hip2, with different axes; the builders give both
        /// of them the thigh's rotation point, so the leg turns about one point on three axes.
        /// </summary>
        private Robot3DPart leftHip1;
        private Robot3DPart rightHip1;
        private Robot3DPart leftHip2;
        private Robot3DPart rightHip2;
        private Robot3DPart leftThigh;
        private Robot3DPart rightThigh;
        private Robot3DPart leftShank;
        private Robot3DPart rightShank;
        private Robot3DPart leftAnkle;
        private Robot3DPart rightAnkle;
        private Robot3DPart leftFoot;
        private Robot3DPart rightFoot;

        #endregion Part fields

        /// <summary>
        /// Time between two shown states of a played motion, in ms
        /// </summary>
        private const int FrameTime = 40;

        #region XMLSerializedFields

        /// <summary>
        /// Every part keyed by its Id; the single store behind Parts, AddPart, GetPartWithId and
        /// SetRobotState. XmlSerializer reads only public members, so this field reaches XML only
        /// through Parts. Capacity 16 is only the starting size, and the dictionary grows as more
        /// parts are added.
        /// </summary>
        [XmlIgnore]
        private readonly Dictionary<int, Robot3DPart> parts = new Dictionary<int, Robot3DPart>(16);

        #region Parts property

        /// <summary>
        /// Written as a Parts element with one Part child per dictionary entry.
        /// </summary>
        [XmlArray("Parts")]
        [XmlArrayItem("Part", typeof(Robot3DPart))]
        public Robot3DPart[] Parts
        {
            // Builds a new array on every read. Changing the returned array does not change the
            // robot; use AddPart instead. XmlSerializer sets an array through this setter.
            get { return parts.Select(x => x.Value).ToArray(); }
            // Replaces the contents instead of merging, since existing entries are cleared first.
            // A null value makes the foreach throw NullReferenceException after the clear, which
            // leaves the robot empty. Two parts with the same Id make Dictionary.Add throw
            // ArgumentException part-way through, keeping only the parts added before it.
            set
            {
                parts.Clear();
                foreach (var robot3DPart in value)
                {
                    // The key is the part's Id at the moment it is set here; SetRobotState and
                    // GetPartWithId later find the part only by this key.
                    this.parts.Add(robot3DPart.Id, robot3DPart);
                }
            }
        }

        #endregion Parts property

        private double defaultScale;
        /// <summary>
        /// Position that InsertToViewport gives a PerspectiveCamera; serialized through
        /// DefaultCameraPosition.
        /// </summary>
        private Point3D defaultCameraPosition;

        #endregion XMLSerializedFields

        #region XMLIgnoredFields
        #region Part fields

        /// <summary>
        /// Get-only and XmlIgnore, so none of these named accessors is written to or read from XML.
        /// </summary>
        [XmlIgnore]
        public Robot3DPart Head
        {
            get { return this.head; }
        }

        [XmlIgnore]
        public Robot3DPart Neck
        {
            get { return this.neck; }
        }

        [XmlIgnore]
        public Robot3DPart Torso
        {
            get { return this.torso; }
        }

        [XmlIgnore]
        public Robot3DPart LeftShoulder
        {
            get { return this.leftShoulder; }
        }

        [XmlIgnore]
        public Robot3DPart RightShoulder
        {
            get { return this.rightShoulder; }
        }

        [XmlIgnore]
        public Robot3DPart LeftUpperArm
        {
            get { return this.leftUpperArm; }
        }

        [XmlIgnore]
        public Robot3DPart RightUpperArm
        {
            get { return this.rightUpperArm; }
        }

        [XmlIgnore]
        public Robot3DPart LeftElbow
        {
            get { return this.leftElbow; }
        }

        [XmlIgnore]
        public Robot3DPart RightElbow
        {
            get { return this.rightElbow; }
        }

        [XmlIgnore]
        public Robot3DPart LeftLowerArm
        {
            get { return this.leftLowerArm; }
        }

        [XmlIgnore]
        public Robot3DPart RightLowerArm
        {
            get { return this.rightLowerArm; }
        }

        [XmlIgnore]
        public Robot3DPart LeftHip1
        {
            get { return this.leftHip1; }
        }

        [XmlIgnore]
        public Robot3DPart RightHip1
        {
            get { return this.rightHip1; }
        }

        [XmlIgnore]
        public Robot3DPart LeftHip2
        {
            get { return this.leftHip2; }
        }

        [XmlIgnore]
        public Robot3DPart RightHip2
        {
            get { return this.rightHip2; }
        }

        [XmlIgnore]
        public Robot3DPart LeftThigh
        {
            get { return this.leftThigh; }
        }

        [XmlIgnore]
        public Robot3DPart RightThigh
        {
            get { return this.rightThigh; }
        }

        [XmlIgnore]
        public Robot3DPart LeftShank
        {
            get { return this.leftShank; }
        }

        [XmlIgnore]
        public Robot3DPart RightShank
        {
            get { return this.rightShank; }
        }

        [XmlIgnore]
        public Robot3DPart LeftAnkle
        {
            get { return this.leftAnkle; }
        }

        [XmlIgnore]
        public Robot3DPart RightAnkle
        {
            get { return this.rightAnkle; }
        }

        [XmlIgnore]
        public Robot3DPart LeftFoot
        {
            get { return this.leftFoot; }
        }

        [XmlIgnore]
        public Robot3DPart RightFoot
        {
            get { return this.rightFoot; }
        }

        #endregion Part fields

        /// <summary>
        /// Marker box that UpdateCenterOfMass moves. No code in this class creates it, so while
        /// Config.VisualisationCenterOfMass is on, callers must set CenterOfMassCuboid before any
        /// state is applied; otherwise writing its Rect3D throws NullReferenceException.
        /// </summary>
        [XmlIgnore]
        private Cuboid centerOfMassCuboid = null;
        [XmlIgnore]
        public Cuboid CenterOfMassCuboid
        {
            get { return centerOfMassCuboid; }
            set { centerOfMassCuboid = value; }
        }
        #endregion XMLIgnoredFields

        /// <summary>
        /// Scale stored with the model: GetDefaultRobot sets 1 and GetNaoRobot sets its own factor;
        /// no code in this class reads it.
        /// </summary>
        public double DefaultScale
        {
            get { return defaultScale; }
            set { defaultScale = value; }
        }

        public Point3D DefaultCameraPosition
        {
            get { return defaultCameraPosition; }
            set { defaultCameraPosition = value; }
        }

        /// <summary>
        /// Private, so outside code gets instances only through GetRobot, the two builders and
        /// GetRobotFromFile.
        /// </summary>
        private Robot3D()
        {
        }

        /// <summary>
        /// Reads Program.Config.Visualisation3dModel. Only the exact, case-sensitive value "nao"
        /// selects GetNaoRobot; any other non-null value ending in ".r3d" is loaded from
        /// Models3dPath; null or anything else falls back to GetDefaultRobot. Each call builds or
        /// reads a new robot.
        /// </summary>
        public static Robot3D GetRobot()
        {
            if (Program.Config.Visualisation3dModel == "nao")
            {
                return GetNaoRobot();
            }
            else if (Program.Config.Visualisation3dModel != null &&
                Program.Config.Visualisation3dModel.EndsWith(".r3d"))
            {
                // Example: Models3dPath "models" and value "arm.r3d" give models\arm.r3d. If the
                // value is itself an absolute path, Path.Combine returns it unchanged. Read errors
                // from GetRobotFromFile reach the caller.
                return GetRobotFromFile(Path.Combine(Program.Config.Models3dPath, Program.Config.Visualisation3dModel));
            }
            else
            {
                return GetDefaultRobot();
            }
        }

        /// <summary>
        /// For each part this sets a Code, a box (Rect3D origin, then size), a rotation axis, a
        /// rotation point derived from the box, and angle limits. Joint markers get 0.1-sized boxes
        /// and later copy their pivot from the limb they pair with. The order of statements
        /// matters: a pivot can be copied only after its limb's block has run, and the JoinWith
        /// calls come last, once every part exists.
        /// </summary>
        public static Robot3D GetDefaultRobot()
        {
            // Robot model is dimensioned in centimetres
            var robot = new Robot3D();

            robot.DefaultScale = 1;
            robot.DefaultCameraPosition = new Point3D(71, 105, 50);

            // The head (H1 + E2)
            robot.head = new Robot3DPart(robot, "Hlava", RobotPart.NaoHead);
            robot.head.Code = "HE2";
            robot.head.Cuboid = new Cuboid(new Rect3D(5, 50, -1.5, 10, 8, 5), new ImageBrush(Images.FaceTexture));
            robot.head.RotationAxis = new Vector3D(-1, 0, 0);
            // Pivot is the centre of the head's bottom face: (5 + 10/2, 50, -1.5 + 5/2) = (10, 50,
            // 1). The head box spans Y 50 to 58 and sits on the neck box, which spans Y 48 to 50.
            robot.head.RotationPoint = new Point3D(
                robot.head.Cuboid.Rect3D.X + robot.head.Cuboid.Rect3D.SizeX / 2,
                robot.head.Cuboid.Rect3D.Y,
                robot.head.Cuboid.Rect3D.Z + robot.head.Cuboid.Rect3D.SizeZ / 2);
            robot.head.MinimumAngle = -45;
            robot.head.MaximumAngle = 45;

            // The neck (H1)
            robot.neck = new Robot3DPart(robot, "Krk", RobotPart.NaoNeck);
            robot.neck.Code = "HE1";
            robot.neck.Cuboid = new Cuboid(new Rect3D(8, 48, 0, 4, 2, 2), new ImageBrush(Images.MetalTexture));
            robot.neck.RotationAxis = new Vector3D(0, -1, 0);
            // Neck pivot (8 + 4/2, 48, 0 + 2/2) = (10, 48, 1) lies directly below the head pivot,
            // so the neck's vertical axis (0, -1, 0) turns the head with it.
            robot.neck.RotationPoint = new Point3D(
                robot.neck.Cuboid.Rect3D.X + robot.neck.Cuboid.Rect3D.SizeX / 2,
                robot.neck.Cuboid.Rect3D.Y,
                robot.neck.Cuboid.Rect3D.Z + robot.neck.Cuboid.Rect3D.SizeZ / 2);
            robot.neck.MinimumAngle = -120;
            robot.neck.MaximumAngle = 120;

            // The torso (T)
            robot.torso = new Robot3DPart(robot, "Trup", RobotPart.NaoTorso);
            robot.torso.Code = "T";
            // Torso box spans X 4 to 16, Y 32 to 48 and Z 0 to 4; the arms attach at X 4 and 16,
            // and the thighs at Y 32.
            robot.torso.Cuboid = new Cuboid(new Rect3D(4, 32, 0, 12, 16, 4), new ImageBrush(Images.MetalTexture));
            // Torso pivot is (4, 32, 2). Unlike every other part, the torso gets no RotationAxis
            // and no angle limits, and it never calls JoinWith, so every chain ends at it.
            robot.torso.RotationPoint = new Point3D(
                robot.torso.Cuboid.Rect3D.X,
                robot.torso.Cuboid.Rect3D.Y,
                robot.torso.Cuboid.Rect3D.Z + robot.torso.Cuboid.Rect3D.SizeZ / 2);

            // The right shoulder (RS - AE1)
            robot.rightShoulder = new Robot3DPart(robot, "Pravé plece", RobotPart.NaoRightShoulder);
            robot.rightShoulder.Code = "RAE1";
            // Shoulder, elbow, hip and ankle joints are drawn as 0.1-sized boxes. Their
            // RotationPoint is not derived from the box; it is copied from the paired limb further
            // down.
            robot.rightShoulder.Cuboid = new Cuboid(new Rect3D(0, 45, 0, 0.1, 0.1, 0.1), new ImageBrush(Images.MetalTexture));
            robot.rightShoulder.RotationAxis = new Vector3D(-1, 0, 0);
            robot.rightShoulder.MinimumAngle = -120;
            robot.rightShoulder.MaximumAngle = 120;

            // The left shoulder (LS - AE1)
            robot.leftShoulder = new Robot3DPart(robot, "Ľavé plece", RobotPart.NaoLeftShoulder);
            robot.leftShoulder.Code = "LAE1";
            robot.leftShoulder.Cuboid = new Cuboid(new Rect3D(16, 45, 0, 0.1, 0.1, 0.1), new ImageBrush(Images.MetalTexture));
            robot.leftShoulder.RotationAxis = new Vector3D(-1, 0, 0);
            robot.leftShoulder.MinimumAngle = -120;
            robot.leftShoulder.MaximumAngle = 120;

            // The right upper arm (RS - AE2)
            robot.rightUpperArm = new Robot3DPart(robot, "Pravé rameno", RobotPart.NaoRightArm);
            robot.rightUpperArm.Code = "RAE2";
            robot.rightUpperArm.Cuboid = new Cuboid(new Rect3D(0, 45, 0, 4, 3, 12), new ImageBrush(Images.MetalTexture));
            robot.rightUpperArm.RotationAxis = new Vector3D(0, 1, 0);
            // (0 + 4, 45 + 3/2, 0 + 1.5) = (4, 46.5, 1.5): the arm's inner edge at X 4, where the
            // torso box starts. The arm box runs forward along Z from 0 to 12.
            robot.rightUpperArm.RotationPoint = new Point3D(
                robot.rightUpperArm.Cuboid.Rect3D.X + robot.rightUpperArm.Cuboid.Rect3D.SizeX,
                robot.rightUpperArm.Cuboid.Rect3D.Y + robot.rightUpperArm.Cuboid.Rect3D.SizeY / 2,
                robot.rightUpperArm.Cuboid.Rect3D.Z + 1.5);
            // The right arm's limits, -95 to 1, mirror the left arm's, -1 to 95. The same sign
            // mirroring recurs for the lower arms, the second hip joints and the feet.
            robot.rightUpperArm.MinimumAngle = -95;
            robot.rightUpperArm.MaximumAngle = 1;
            robot.rightUpperArm.AddRelatedPart(robot.rightShoulder);

            // The left upper arm (LS - AE2)
            robot.leftUpperArm = new Robot3DPart(robot, "Ľavé rameno", RobotPart.NaoLeftArm);
            robot.leftUpperArm.Code = "LAE2";
            robot.leftUpperArm.Cuboid = new Cuboid(new Rect3D(16, 45, 0, 4, 3, 12), new ImageBrush(Images.MetalTexture));
            robot.leftUpperArm.RotationAxis = new Vector3D(0, 1, 0);
            // Left pivot (16, 46.5, 1.5) sits on the inner edge at X 16, where the torso box ends.
            robot.leftUpperArm.RotationPoint = new Point3D(
                robot.leftUpperArm.Cuboid.Rect3D.X,
                robot.leftUpperArm.Cuboid.Rect3D.Y + robot.leftUpperArm.Cuboid.Rect3D.SizeY / 2,
                robot.leftUpperArm.Cuboid.Rect3D.Z + 1.5);
            robot.leftUpperArm.MinimumAngle = -1;
            robot.leftUpperArm.MaximumAngle = 95;
            robot.leftUpperArm.AddRelatedPart(robot.leftShoulder);

            // Double join of the shoulders
            robot.rightShoulder.RotationPoint = robot.rightUpperArm.RotationPoint;
            robot.leftShoulder.RotationPoint = robot.leftUpperArm.RotationPoint;

            // The right elbow (RS - AE3)
            robot.rightElbow = new Robot3DPart(robot, "Pravý lakeť", RobotPart.NaoRightElbow);
            robot.rightElbow.Code = "RAE3";
            robot.rightElbow.Cuboid = new Cuboid(new Rect3D(0.1, 45, 12, 0.1, 0.1, 0.1), new ImageBrush(Images.MetalTexture));
            robot.rightElbow.RotationAxis = new Vector3D(0, 0, 1);
            robot.rightElbow.MinimumAngle = -120;
            robot.rightElbow.MaximumAngle = 120;

            // The left elbow (LS - AE3)
            robot.leftElbow = new Robot3DPart(robot, "Ľavý lakeť", RobotPart.NaoLeftElbow);
            robot.leftElbow.Code = "LAE3";
            robot.leftElbow.Cuboid = new Cuboid(new Rect3D(16.1, 45, 12, 0.1, 0.1, 0.1), new ImageBrush(Images.MetalTexture));
            robot.leftElbow.RotationAxis = new Vector3D(0, 0, 1);
            robot.leftElbow.MinimumAngle = -120;
            robot.leftElbow.MaximumAngle = 120;

            // The right lower arm (RS - AE4)
            robot.rightLowerArm = new Robot3DPart(robot, "Pravé predlaktie", RobotPart.NaoRightLowerArm);
            robot.rightLowerArm.Code = "RAE4";
            robot.rightLowerArm.Cuboid = new Cuboid(new Rect3D(0.1, 45, 12, 4, 3, 12), new ImageBrush(Images.MetalTexture));
            robot.rightLowerArm.RotationAxis = new Vector3D(0, 1, 0);
            // (0.1 + 4/2, 45 + 3/2, 12) = (2.1, 46.5, 12): the centre of the lower arm's near
            // face, at the point where the upper arm box ends, Z 12.
            robot.rightLowerArm.RotationPoint = new Point3D(
                robot.rightLowerArm.Cuboid.Rect3D.X + robot.rightLowerArm.Cuboid.Rect3D.SizeX / 2,
                robot.rightLowerArm.Cuboid.Rect3D.Y + robot.rightLowerArm.Cuboid.Rect3D.SizeY / 2,
                robot.rightLowerArm.Cuboid.Rect3D.Z);
            robot.rightLowerArm.MinimumAngle = -1;
            robot.rightLowerArm.MaximumAngle = 90;
            // The elbow marker is registered as a related part of the lower arm.
            robot.rightLowerArm.AddRelatedPart(robot.rightElbow);

            // The left lower arm (LS - AE4)
            robot.leftLowerArm = new Robot3DPart(robot, "Ľavé predlaktie", RobotPart.NaoLeftLowerArm);
            robot.leftLowerArm.Code = "LAE4";
            robot.leftLowerArm.Cuboid = new Cuboid(new Rect3D(16.1, 45, 12, 4, 3, 12), new ImageBrush(Images.MetalTexture));
            robot.leftLowerArm.RotationAxis = new Vector3D(0, 1, 0);
            robot.leftLowerArm.RotationPoint = new Point3D(
                robot.leftLowerArm.Cuboid.Rect3D.X + robot.leftLowerArm.Cuboid.Rect3D.SizeX / 2,
                robot.leftLowerArm.Cuboid.Rect3D.Y + robot.leftLowerArm.Cuboid.Rect3D.SizeY / 2,
                robot.leftLowerArm.Cuboid.Rect3D.Z);
            robot.leftLowerArm.MinimumAngle = -90;
            robot.leftLowerArm.MaximumAngle = 1;
            robot.leftLowerArm.AddRelatedPart(robot.leftElbow);

            // Double join of the elbow
            robot.rightElbow.RotationPoint = robot.rightLowerArm.RotationPoint;
            robot.leftElbow.RotationPoint = robot.leftLowerArm.RotationPoint;

            // The right hip bend 1 (RS - LE1)
            robot.rightHip1 = new Robot3DPart(robot, "Pravý bok 1", RobotPart.NaoRightHip1);
            robot.rightHip1.Code = "RLE1";
            robot.rightHip1.Cuboid = new Cuboid(new Rect3D(4, 17, 0, 0.1, 0.1, 0.1), new ImageBrush(Images.MetalTexture));
            // Axis (0.7071, 0.7071, 0) has length about 1 (0.7071² × 2 ≈ 1.0000) and lies
            // diagonally in the X-Y plane; the left hip flips the Y sign.
            robot.rightHip1.RotationAxis = new Vector3D(0.7071, 0.7071, 0);
            robot.rightHip1.MinimumAngle = -90;
            robot.rightHip1.MaximumAngle = 1;

            // The left hip bend 1 (LS - LE1)
            robot.leftHip1 = new Robot3DPart(robot, "Ľavý bok 1", RobotPart.NaoLeftHip1);
            robot.leftHip1.Code = "LLE1";
            robot.leftHip1.Cuboid = new Cuboid(new Rect3D(10, 17, 0, 0.1, 0.1, 0.1), new ImageBrush(Images.MetalTexture));
            robot.leftHip1.RotationAxis = new Vector3D(0.7071, -0.7071, 0);
            robot.leftHip1.MinimumAngle = -90;
            robot.leftHip1.MaximumAngle = 1;

            // The right hip bend 2 (RS - LE2)
            robot.rightHip2 = new Robot3DPart(robot, "Pravý bok 2", RobotPart.NaoRightHip2);
            robot.rightHip2.Code = "RLE2";
            robot.rightHip2.Cuboid = new Cuboid(new Rect3D(4, 17, 0, 0.1, 0.1, 0.1), new ImageBrush(Images.MetalTexture));
            robot.rightHip2.RotationAxis = new Vector3D(0, 0, 1);
            robot.rightHip2.MinimumAngle = -45;
            robot.rightHip2.MaximumAngle = 25;

            // The left hip bend 2 (LS - LE2)
            robot.leftHip2 = new Robot3DPart(robot, "Ľavý bok 2", RobotPart.NaoLeftHip2);
            robot.leftHip2.Code = "LLE2";
            robot.leftHip2.Cuboid = new Cuboid(new Rect3D(10, 17, 0, 0.1, 0.1, 0.1), new ImageBrush(Images.MetalTexture));
            robot.leftHip2.RotationAxis = new Vector3D(0, 0, 1);
            robot.leftHip2.MinimumAngle = -25;
            robot.leftHip2.MaximumAngle = 45;

            // The right thigh (RS - LE3)
            robot.rightThigh = new Robot3DPart(robot, "Pravé stehno", RobotPart.NaoRightLeg);
            robot.rightThigh.Code = "RLE3";
            robot.rightThigh.Cuboid = new Cuboid(new Rect3D(4, 17, 0, 6, 15, 3), new ImageBrush(Images.MetalTexture));
            robot.rightThigh.RotationAxis = new Vector3D(-1, 0, 0);
            // (4 + 6/2, 17 + 15, 0 + 3/2) = (7, 32, 1.5): the centre of the thigh's top face, at
            // the torso's bottom edge Y 32, even though the hip marker boxes sit at Y 17.
            robot.rightThigh.RotationPoint = new Point3D(
                robot.rightThigh.Cuboid.Rect3D.X + robot.rightThigh.Cuboid.Rect3D.SizeX / 2,
                robot.rightThigh.Cuboid.Rect3D.Y + robot.rightThigh.Cuboid.Rect3D.SizeY,
                robot.rightThigh.Cuboid.Rect3D.Z + robot.rightThigh.Cuboid.Rect3D.SizeZ / 2);
            robot.rightThigh.MinimumAngle = -25;
            robot.rightThigh.MaximumAngle = 100;
            // Both hip joints of this side are registered as related parts of the thigh.
            robot.rightThigh.AddRelatedPart(robot.rightHip1);
            robot.rightThigh.AddRelatedPart(robot.rightHip2);

            // The left thigh (LS - LE3)
            robot.leftThigh = new Robot3DPart(robot, "Ľavé stehno", RobotPart.NaoLeftLeg);
            robot.leftThigh.Code = "LLE3";
            robot.leftThigh.Cuboid = new Cuboid(new Rect3D(10, 17, 0, 6, 15, 3), new ImageBrush(Images.MetalTexture));
            robot.leftThigh.RotationAxis = new Vector3D(-1, 0, 0);
            // Left thigh pivot (10 + 3, 32, 1.5) = (13, 32, 1.5).
            robot.leftThigh.RotationPoint = new Point3D(
                robot.leftThigh.Cuboid.Rect3D.X + robot.leftThigh.Cuboid.Rect3D.SizeX / 2,
                robot.leftThigh.Cuboid.Rect3D.Y + robot.leftThigh.Cuboid.Rect3D.SizeY,
                robot.leftThigh.Cuboid.Rect3D.Z + robot.leftThigh.Cuboid.Rect3D.SizeZ / 2);
            robot.leftThigh.MinimumAngle = -25;
            robot.leftThigh.MaximumAngle = 100;
            robot.leftThigh.AddRelatedPart(robot.leftHip1);
            robot.leftThigh.AddRelatedPart(robot.leftHip2);

            // Double join of the hips
            robot.rightHip1.RotationPoint = robot.rightThigh.RotationPoint;
            robot.leftHip1.RotationPoint = robot.leftThigh.RotationPoint;
            robot.rightHip2.RotationPoint = robot.rightThigh.RotationPoint;
            robot.leftHip2.RotationPoint = robot.leftThigh.RotationPoint;

            // The right shank (RS - LE4)
            robot.rightShank = new Robot3DPart(robot, "Pravé lýtko", RobotPart.NaoRightShank);
            robot.rightShank.Code = "RLE4";
            robot.rightShank.Cuboid = new Cuboid(new Rect3D(4.1, 2, 0, 6, 15, 3), new ImageBrush(Images.MetalTexture));
            robot.rightShank.RotationAxis = new Vector3D(-1, 0, 0);
            // (4.1, 2 + 15, 0 + 3/2) = (4.1, 17, 1.5): on the shank's top face at its X edge,
            // where the thigh box ends at Y 17. The knee has no marker part, so the shank gets no
            // related part.
            robot.rightShank.RotationPoint = new Point3D(
                robot.rightShank.Cuboid.Rect3D.X,
                robot.rightShank.Cuboid.Rect3D.Y + robot.rightShank.Cuboid.Rect3D.SizeY,
                robot.rightShank.Cuboid.Rect3D.Z + robot.rightShank.Cuboid.Rect3D.SizeZ / 2);
            robot.rightShank.MinimumAngle = -130;
            robot.rightShank.MaximumAngle = 1;

            // The left shank (LS - LE4)
            robot.leftShank = new Robot3DPart(robot, "Ľavé lýtko", RobotPart.NaoLeftShank);
            robot.leftShank.Code = "LLE4";
            robot.leftShank.Cuboid = new Cuboid(new Rect3D(10.1, 2, 0, 6, 15, 3), new ImageBrush(Images.MetalTexture));
            robot.leftShank.RotationAxis = new Vector3D(-1, 0, 0);
            // Left shank pivot (10.1, 17, 1.5).
            robot.leftShank.RotationPoint = new Point3D(
                robot.leftShank.Cuboid.Rect3D.X,
                robot.leftShank.Cuboid.Rect3D.Y + robot.leftShank.Cuboid.Rect3D.SizeY,
                robot.leftShank.Cuboid.Rect3D.Z + robot.leftShank.Cuboid.Rect3D.SizeZ / 2);
            robot.leftShank.MinimumAngle = -130;
            robot.leftShank.MaximumAngle = 1;

            // The right ankle bend 2 (RS - LE5)
            robot.rightAnkle = new Robot3DPart(robot, "Pravý členok", RobotPart.NaoRightAnkle);
            robot.rightAnkle.Code = "RLE5";
            // Ankle markers sit at Y 0, but their pivot is replaced with the foot's pivot below.
            robot.rightAnkle.Cuboid = new Cuboid(new Rect3D(4, 0, 0, 0.1, 0.1, 0.1), new ImageBrush(Images.MetalTexture));
            robot.rightAnkle.RotationAxis = new Vector3D(-1, 0, 0);
            robot.rightAnkle.MinimumAngle = -45;
            robot.rightAnkle.MaximumAngle = 75;

            // The left ankle bend 2 (LS - LE5)
            robot.leftAnkle = new Robot3DPart(robot, "Ľavý členok", RobotPart.NaoLeftAnkle);
            robot.leftAnkle.Code = "LLE5";
            robot.leftAnkle.Cuboid = new Cuboid(new Rect3D(10, 0, 0, 0.1, 0.1, 0.1), new ImageBrush(Images.MetalTexture));
            robot.leftAnkle.RotationAxis = new Vector3D(-1, 0, 0);
            robot.leftAnkle.MinimumAngle = -45;
            robot.leftAnkle.MaximumAngle = 75;

            // The right foot (RS - LE6)
            robot.rightFoot = new Robot3DPart(robot, "Pravé chodidlo", RobotPart.NaoRightFoot);
            robot.rightFoot.Code = "RLE6";
            robot.rightFoot.Cuboid = new Cuboid(new Rect3D(4, 0, 0, 6, 2, 6), new ImageBrush(Images.MetalTexture));
            robot.rightFoot.RotationAxis = new Vector3D(0, 0, 1);
            // (4 + 6/2, 0 + 2, 0) = (7, 2, 0): the foot's top face at its Z = 0 edge, where the
            // shank box ends at Y 2.
            robot.rightFoot.RotationPoint = new Point3D(
                robot.rightFoot.Cuboid.Rect3D.X + robot.rightFoot.Cuboid.Rect3D.SizeX / 2,
                robot.rightFoot.Cuboid.Rect3D.Y + robot.rightFoot.Cuboid.Rect3D.SizeY,
                robot.rightFoot.Cuboid.Rect3D.Z);
            robot.rightFoot.MinimumAngle = -25;
            robot.rightFoot.MaximumAngle = 45;
            robot.rightFoot.AddRelatedPart(robot.rightAnkle);

            // The left foot (LS - LE6)
            robot.leftFoot = new Robot3DPart(robot, "Ľavé chodidlo", RobotPart.NaoLeftFoot);
            robot.leftFoot.Code = "LLE6";
            robot.leftFoot.Cuboid = new Cuboid(new Rect3D(10, 0, 0, 6, 2, 6), new ImageBrush(Images.MetalTexture));
            robot.leftFoot.RotationAxis = new Vector3D(0, 0, 1);
            // Left foot pivot (13, 2, 0).
            robot.leftFoot.RotationPoint = new Point3D(
                robot.leftFoot.Cuboid.Rect3D.X + robot.leftFoot.Cuboid.Rect3D.SizeX / 2,
                robot.leftFoot.Cuboid.Rect3D.Y + robot.leftFoot.Cuboid.Rect3D.SizeY,
                robot.leftFoot.Cuboid.Rect3D.Z);
            robot.leftFoot.MinimumAngle = -45;
            robot.leftFoot.MaximumAngle = 25;
            robot.leftFoot.AddRelatedPart(robot.leftAnkle);

            // Double join of the ankle
            robot.rightAnkle.RotationPoint = robot.rightFoot.RotationPoint;
            robot.leftAnkle.RotationPoint = robot.leftFoot.RotationPoint;

            // Join the robot's parts into chain
            robot.head.JoinWith(robot.neck);
            robot.neck.JoinWith(robot.torso);
            robot.rightShoulder.JoinWith(robot.torso);
            robot.leftShoulder.JoinWith(robot.torso);
            robot.rightUpperArm.JoinWith(robot.rightShoulder);
            robot.leftUpperArm.JoinWith(robot.leftShoulder);
            robot.rightElbow.JoinWith(robot.rightUpperArm);
            robot.leftElbow.JoinWith(robot.leftUpperArm);
            robot.rightLowerArm.JoinWith(robot.rightElbow);
            robot.leftLowerArm.JoinWith(robot.leftElbow);
            robot.rightHip1.JoinWith(robot.torso);
            robot.leftHip1.JoinWith(robot.torso);
            robot.rightHip2.JoinWith(robot.rightHip1);
            robot.leftHip2.JoinWith(robot.leftHip1);
            robot.rightThigh.JoinWith(robot.rightHip2);
            robot.leftThigh.JoinWith(robot.leftHip2);
            robot.rightShank.JoinWith(robot.rightThigh);
            robot.leftShank.JoinWith(robot.leftThigh);
            robot.rightAnkle.JoinWith(robot.rightShank);
            robot.leftAnkle.JoinWith(robot.leftShank);
            robot.rightFoot.JoinWith(robot.rightAnkle);
            robot.leftFoot.JoinWith(robot.leftAnkle);

            return robot;
        }

        /// <summary>
        /// Same part codes, axes, angle limits, related parts and join chain as GetDefaultRobot.
        /// The boxes are in metres and centred near the origin, so the derived pivots come out at
        /// different coordinates.
        /// </summary>
        public static Robot3D GetNaoRobot()
        {
            // Robot model is dimensioned (in meters) to make project compatible with standard NAO V4 model
            var robot = new Robot3D();

            robot.DefaultScale = 0.008312457381923084;
            robot.DefaultCameraPosition = new Point3D(71, 50, 50);
         
            // The head (H1 + E2)
            robot.head = new Robot3DPart(robot, "Hlava", RobotPart.NaoHead);
            robot.head.Code = "HE2";
            robot.head.Cuboid = new Cuboid(new Rect3D(-0.065, 0.090, -0.065, 0.130, 0.130, 0.130), new ImageBrush(Images.FaceTexture));
            robot.head.RotationAxis = new Vector3D(-1, 0, 0);
            // Head pivot (-0.065 + 0.065, 0.090, -0.065 + 0.065) = (0, 0.09, 0); the neck box
            // spans Y 0.05 to 0.13, so it reaches up into the head box.
            robot.head.RotationPoint = new Point3D(
                robot.head.Cuboid.Rect3D.X + robot.head.Cuboid.Rect3D.SizeX / 2,
                robot.head.Cuboid.Rect3D.Y,
                robot.head.Cuboid.Rect3D.Z + robot.head.Cuboid.Rect3D.SizeZ / 2);
            robot.head.MinimumAngle = -45;
            robot.head.MaximumAngle = 45;

            // The neck (H1)
            robot.neck = new Robot3DPart(robot, "Krk", RobotPart.NaoNeck);
            robot.neck.Code = "HE1";
            robot.neck.Cuboid = new Cuboid(new Rect3D(-0.015, 0.05, -0.015, 0.03, 0.08, 0.03), new ImageBrush(Images.MetalTexture));
            robot.neck.RotationAxis = new Vector3D(0, -1, 0);
            // Neck pivot (0, 0.05, 0) lies directly below the head pivot on the Y axis.
            robot.neck.RotationPoint = new Point3D(
                robot.neck.Cuboid.Rect3D.X + robot.neck.Cuboid.Rect3D.SizeX / 2,
                robot.neck.Cuboid.Rect3D.Y,
                robot.neck.Cuboid.Rect3D.Z + robot.neck.Cuboid.Rect3D.SizeZ / 2);
            robot.neck.MinimumAngle = -120;
            robot.neck.MaximumAngle = 120;

            // The torso (T)
            robot.torso = new Robot3DPart(robot, "Trup", RobotPart.NaoTorso);
            robot.torso.Code = "T";
            // The torso box spans X -0.05 to 0.05 and Y -0.09 to 0.09, centred on the origin in X
            // and Z; its pivot comes out at (-0.05, -0.09, 0).
            robot.torso.Cuboid = new Cuboid(new Rect3D(-0.05, -0.09, -0.05, 0.1, 0.18, 0.1), new ImageBrush(Images.MetalTexture));
            robot.torso.RotationPoint = new Point3D(
                robot.torso.Cuboid.Rect3D.X,
                robot.torso.Cuboid.Rect3D.Y,
                robot.torso.Cuboid.Rect3D.Z + robot.torso.Cuboid.Rect3D.SizeZ / 2);

            // The right shoulder (RS - AE1)
            robot.rightShoulder = new Robot3DPart(robot, "Pravé plece", RobotPart.NaoRightShoulder);
            robot.rightShoulder.Code = "RAE1";
            robot.rightShoulder.Cuboid = new Cuboid(new Rect3D(-0.108, 0.065, -0.010, 0.020, 0.020, 0.020), new ImageBrush(Images.MetalTexture));
            robot.rightShoulder.RotationAxis = new Vector3D(-1, 0, 0);
            robot.rightShoulder.MinimumAngle = -120;
            robot.rightShoulder.MaximumAngle = 120;

            // The left shoulder (LS - AE1)
            robot.leftShoulder = new Robot3DPart(robot, "Ľavé plece", RobotPart.NaoLeftShoulder);
            robot.leftShoulder.Code = "LAE1";
            robot.leftShoulder.Cuboid = new Cuboid(new Rect3D(0.088, 0.065, -0.010, 0.020, 0.020, 0.020), new ImageBrush(Images.MetalTexture));
            robot.leftShoulder.RotationAxis = new Vector3D(-1, 0, 0);
            robot.leftShoulder.MinimumAngle = -120;
            robot.leftShoulder.MaximumAngle = 120;

            // The right upper arm (RS - AE2)
            robot.rightUpperArm = new Robot3DPart(robot, "Pravé rameno", RobotPart.NaoRightArm);
            robot.rightUpperArm.Code = "RAE2";
            robot.rightUpperArm.Cuboid = new Cuboid(new Rect3D(-0.143, 0.045, -0.020, 0.070, 0.060, 0.080), new ImageBrush(Images.MetalTexture));
            robot.rightUpperArm.RotationAxis = new Vector3D(0, 1, 0);
            // (-0.143 + 0.07, 0.045 + 0.03, -0.02 + 0.03) = (-0.073, 0.075, 0.01); the Z term is
            // half of SizeY, 0.06 / 2.
            robot.rightUpperArm.RotationPoint = new Point3D(
                robot.rightUpperArm.Cuboid.Rect3D.X + robot.rightUpperArm.Cuboid.Rect3D.SizeX,
                robot.rightUpperArm.Cuboid.Rect3D.Y + robot.rightUpperArm.Cuboid.Rect3D.SizeY / 2,
                robot.rightUpperArm.Cuboid.Rect3D.Z + robot.rightUpperArm.Cuboid.Rect3D.SizeY / 2);
            robot.rightUpperArm.MinimumAngle = -95;
            robot.rightUpperArm.MaximumAngle = 1;
            robot.rightUpperArm.AddRelatedPart(robot.rightShoulder);

            // The left upper arm (LS - AE2)
            robot.leftUpperArm = new Robot3DPart(robot, "Ľavé rameno", RobotPart.NaoLeftArm);
            robot.leftUpperArm.Code = "LAE2";
            robot.leftUpperArm.Cuboid = new Cuboid(new Rect3D(0.073, 0.045, -0.020, 0.070, 0.060, 0.080), new ImageBrush(Images.MetalTexture));
            robot.leftUpperArm.RotationAxis = new Vector3D(0, 1, 0);
            // Left pivot (0.073, 0.075, 0.01). Its Z term reads rightUpperArm's SizeY, so the
            // right upper arm block must stay above this one.
            robot.leftUpperArm.RotationPoint = new Point3D(
                robot.leftUpperArm.Cuboid.Rect3D.X,
                robot.leftUpperArm.Cuboid.Rect3D.Y + robot.leftUpperArm.Cuboid.Rect3D.SizeY / 2,
                robot.leftUpperArm.Cuboid.Rect3D.Z + robot.rightUpperArm.Cuboid.Rect3D.SizeY / 2);
            robot.leftUpperArm.MinimumAngle = -1;
            robot.leftUpperArm.MaximumAngle = 95;
            robot.leftUpperArm.AddRelatedPart(robot.leftShoulder);

            // Double join of the shoulders
            robot.rightShoulder.RotationPoint = robot.rightUpperArm.RotationPoint;
            robot.leftShoulder.RotationPoint = robot.leftUpperArm.RotationPoint;

            // The right elbow (RS - AE3)
            robot.rightElbow = new Robot3DPart(robot, "Pravý lakeť", RobotPart.NaoRightElbow);
            robot.rightElbow.Code = "RAE3";
            robot.rightElbow.Cuboid = new Cuboid(new Rect3D(-0.108, 0.074, 0.080, 0.020, 0.020, 0.020), new ImageBrush(Images.MetalTexture));
            robot.rightElbow.RotationAxis = new Vector3D(0, 0, 1);
            robot.rightElbow.MinimumAngle = -120;
            robot.rightElbow.MaximumAngle = 120;

            // The left elbow (LS - AE3)
            robot.leftElbow = new Robot3DPart(robot, "Ľavý lakeť", RobotPart.NaoLeftElbow);
            robot.leftElbow.Code = "LAE3";
            robot.leftElbow.Cuboid = new Cuboid(new Rect3D(0.088, 0.074, 0.080, 0.020, 0.020, 0.020), new ImageBrush(Images.MetalTexture));
            robot.leftElbow.RotationAxis = new Vector3D(0, 0, 1);
            robot.leftElbow.MinimumAngle = -120;
            robot.leftElbow.MaximumAngle = 120;

            // The right lower arm (RS - AE4)
            robot.rightLowerArm = new Robot3DPart(robot, "Pravé predlaktie", RobotPart.NaoRightLowerArm);
            robot.rightLowerArm.Code = "RAE4";
            robot.rightLowerArm.Cuboid = new Cuboid(new Rect3D(-0.123, 0.059, 0.085, 0.050, 0.050, 0.110), new ImageBrush(Images.MetalTexture));
            robot.rightLowerArm.RotationAxis = new Vector3D(0, 1, 0);
            // (-0.123 + 0.025, 0.059 + 0.025, 0.085) = (-0.098, 0.084, 0.085), the centre of the
            // lower arm's near face.
            robot.rightLowerArm.RotationPoint = new Point3D(
                robot.rightLowerArm.Cuboid.Rect3D.X + robot.rightLowerArm.Cuboid.Rect3D.SizeX / 2,
                robot.rightLowerArm.Cuboid.Rect3D.Y + robot.rightLowerArm.Cuboid.Rect3D.SizeY / 2,
                robot.rightLowerArm.Cuboid.Rect3D.Z);
            robot.rightLowerArm.MinimumAngle = -1;
            robot.rightLowerArm.MaximumAngle = 90;
            robot.rightLowerArm.AddRelatedPart(robot.rightElbow);

            // The left lower arm (LS - AE4)
            robot.leftLowerArm = new Robot3DPart(robot, "Ľavé predlaktie", RobotPart.NaoLeftLowerArm);
            robot.leftLowerArm.Code = "LAE4";
            robot.leftLowerArm.Cuboid = new Cuboid(new Rect3D(0.073, 0.059, 0.085, 0.050, 0.050, 0.110), new ImageBrush(Images.MetalTexture));
            robot.leftLowerArm.RotationAxis = new Vector3D(0, 1, 0);
            robot.leftLowerArm.RotationPoint = new Point3D(
                robot.leftLowerArm.Cuboid.Rect3D.X + robot.leftLowerArm.Cuboid.Rect3D.SizeX / 2,
                robot.leftLowerArm.Cuboid.Rect3D.Y + robot.leftLowerArm.Cuboid.Rect3D.SizeY / 2,
                robot.leftLowerArm.Cuboid.Rect3D.Z);
            robot.leftLowerArm.MinimumAngle = -90;
            robot.leftLowerArm.MaximumAngle = 1;
            robot.leftLowerArm.AddRelatedPart(robot.leftElbow);

            // Double join of the elbow
            robot.rightElbow.RotationPoint = robot.rightLowerArm.RotationPoint;
            robot.leftElbow.RotationPoint = robot.leftLowerArm.RotationPoint;

            // The right hip bend 1 (RS - LE1)
            robot.rightHip1 = new Robot3DPart(robot, "Pravý bok 1", RobotPart.NaoRightHip1);
            robot.rightHip1.Code = "RLE1";
            // Hip markers sit at Y -0.125, but their pivot is replaced with the thigh's pivot
            // below.
            robot.rightHip1.Cuboid = new Cuboid(new Rect3D(-0.065, -0.125, -0.020, 0.020, 0.020, 0.020), new ImageBrush(Images.MetalTexture));
            robot.rightHip1.RotationAxis = new Vector3D(0.7071, 0.7071, 0.000);
            robot.rightHip1.MinimumAngle = -90;
            robot.rightHip1.MaximumAngle = 1;

            // The left hip bend 1 (LS - LE1)
            robot.leftHip1 = new Robot3DPart(robot, "Ľavý bok 1", RobotPart.NaoLeftHip1);
            robot.leftHip1.Code = "LLE1";
            robot.leftHip1.Cuboid = new Cuboid(new Rect3D(0.045, -0.125, -0.020, 0.020, 0.020, 0.020), new ImageBrush(Images.MetalTexture));
            robot.leftHip1.RotationAxis = new Vector3D(0.7071, -0.7071, 0.000);
            robot.leftHip1.MinimumAngle = -90;
            robot.leftHip1.MaximumAngle = 1;

            // The right hip bend 2 (RS - LE2)
            robot.rightHip2 = new Robot3DPart(robot, "Pravý bok 2", RobotPart.NaoRightHip2);
            robot.rightHip2.Code = "RLE2";
            robot.rightHip2.Cuboid = new Cuboid(new Rect3D(-0.065, -0.125, -0.020, 0.020, 0.020, 0.020), new ImageBrush(Images.MetalTexture));
            robot.rightHip2.RotationAxis = new Vector3D(0, 0, 1);
            robot.rightHip2.MinimumAngle = -45;
            robot.rightHip2.MaximumAngle = 25;

            // The left hip bend 2 (LS - LE2)
            robot.leftHip2 = new Robot3DPart(robot, "Ľavý bok 2", RobotPart.NaoLeftHip2);
            robot.leftHip2.Code = "LLE2";
            robot.leftHip2.Cuboid = new Cuboid(new Rect3D(0.045, -0.125, -0.020, 0.020, 0.020, 0.020), new ImageBrush(Images.MetalTexture));
            robot.leftHip2.RotationAxis = new Vector3D(0, 0, 1);
            robot.leftHip2.MinimumAngle = -25;
            robot.leftHip2.MaximumAngle = 45;

            // The right thigh (RS - LE3)
            robot.rightThigh = new Robot3DPart(robot, "Pravé stehno", RobotPart.NaoRightLeg);
            robot.rightThigh.Code = "RLE3";
            robot.rightThigh.Cuboid = new Cuboid(new Rect3D(-0.090, -0.225, -0.035, 0.070, 0.140, 0.070), new ImageBrush(Images.MetalTexture));
            robot.rightThigh.RotationAxis = new Vector3D(-1, 0, 0);
            // (-0.09 + 0.035, -0.225 + 0.14, -0.035 + 0.035) = (-0.055, -0.085, 0), the centre of
            // the thigh's top face.
            robot.rightThigh.RotationPoint = new Point3D(
                robot.rightThigh.Cuboid.Rect3D.X + robot.rightThigh.Cuboid.Rect3D.SizeX / 2,
                robot.rightThigh.Cuboid.Rect3D.Y + robot.rightThigh.Cuboid.Rect3D.SizeY,
                robot.rightThigh.Cuboid.Rect3D.Z + robot.rightThigh.Cuboid.Rect3D.SizeZ / 2);
            robot.rightThigh.MinimumAngle = -25;
            robot.rightThigh.MaximumAngle = 100;
            robot.rightThigh.AddRelatedPart(robot.rightHip1);
            robot.rightThigh.AddRelatedPart(robot.rightHip2);

            // The left thigh (LS - LE3)
            robot.leftThigh = new Robot3DPart(robot, "Ľavé stehno", RobotPart.NaoLeftLeg);
            robot.leftThigh.Code = "LLE3";
            robot.leftThigh.Cuboid = new Cuboid(new Rect3D(0.020, -0.225, -0.035, 0.070, 0.140, 0.070), new ImageBrush(Images.MetalTexture));
            robot.leftThigh.RotationAxis = new Vector3D(-1, 0, 0);
            robot.leftThigh.RotationPoint = new Point3D(
                robot.leftThigh.Cuboid.Rect3D.X + robot.leftThigh.Cuboid.Rect3D.SizeX / 2,
                robot.leftThigh.Cuboid.Rect3D.Y + robot.leftThigh.Cuboid.Rect3D.SizeY,
                robot.leftThigh.Cuboid.Rect3D.Z + robot.leftThigh.Cuboid.Rect3D.SizeZ / 2);
            robot.leftThigh.MinimumAngle = -25;
            robot.leftThigh.MaximumAngle = 100;
            robot.leftThigh.AddRelatedPart(robot.leftHip1);
            robot.leftThigh.AddRelatedPart(robot.leftHip2);

            // Double join of the hips
            robot.rightHip1.RotationPoint = robot.rightThigh.RotationPoint;
            robot.leftHip1.RotationPoint = robot.leftThigh.RotationPoint;
            robot.rightHip2.RotationPoint = robot.rightThigh.RotationPoint;
            robot.leftHip2.RotationPoint = robot.leftThigh.RotationPoint;

            // The right shank (RS - LE4)
            robot.rightShank = new Robot3DPart(robot, "Pravé lýtko", RobotPart.NaoRightShank);
            robot.rightShank.Code = "RLE4";
            robot.rightShank.Cuboid = new Cuboid(new Rect3D(-0.095, -0.335, -0.030, 0.080, 0.110, 0.070), new ImageBrush(Images.MetalTexture));
            robot.rightShank.RotationAxis = new Vector3D(-1, 0, 0);
            // (-0.095, -0.335 + 0.11, -0.03 + 0.035) = (-0.095, -0.225, 0.005): the shank's top
            // edge, at the thigh's bottom Y -0.225.
            robot.rightShank.RotationPoint = new Point3D(
                robot.rightShank.Cuboid.Rect3D.X,
                robot.rightShank.Cuboid.Rect3D.Y + robot.rightShank.Cuboid.Rect3D.SizeY,
                robot.rightShank.Cuboid.Rect3D.Z + robot.rightShank.Cuboid.Rect3D.SizeZ / 2);
            robot.rightShank.MinimumAngle = -130;
            robot.rightShank.MaximumAngle = 1;

            // The left shank (LS - LE4)
            robot.leftShank = new Robot3DPart(robot, "Ľavé lýtko", RobotPart.NaoLeftShank);
            robot.leftShank.Code = "LLE4";
            robot.leftShank.Cuboid = new Cuboid(new Rect3D(0.015, -0.335, -0.030, 0.080, 0.110, 0.070), new ImageBrush(Images.MetalTexture));
            robot.leftShank.RotationAxis = new Vector3D(-1, 0, 0);
            robot.leftShank.RotationPoint = new Point3D(
                robot.leftShank.Cuboid.Rect3D.X,
                robot.leftShank.Cuboid.Rect3D.Y + robot.leftShank.Cuboid.Rect3D.SizeY,
                robot.leftShank.Cuboid.Rect3D.Z + robot.leftShank.Cuboid.Rect3D.SizeZ / 2);
            robot.leftShank.MinimumAngle = -130;
            robot.leftShank.MaximumAngle = 1;

            // The right ankle bend 2 (RS - LE5)
            robot.rightAnkle = new Robot3DPart(robot, "Pravý členok", RobotPart.NaoRightAnkle);
            robot.rightAnkle.Code = "RLE5";
            robot.rightAnkle.Cuboid = new Cuboid(new Rect3D(-0.065, -0.345, -0.015, 0.020, 0.020, 0.020), new ImageBrush(Images.MetalTexture));
            robot.rightAnkle.RotationAxis = new Vector3D(-1, 0, 0);
            robot.rightAnkle.MinimumAngle = -45;
            robot.rightAnkle.MaximumAngle = 75;

            // The left ankle bend 2 (LS - LE5)
            robot.leftAnkle = new Robot3DPart(robot, "Ľavý členok", RobotPart.NaoLeftAnkle);
            robot.leftAnkle.Code = "LLE5";
            robot.leftAnkle.Cuboid = new Cuboid(new Rect3D(0.045, -0.345, -0.015, 0.020, 0.020, 0.020), new ImageBrush(Images.MetalTexture));
            robot.leftAnkle.RotationAxis = new Vector3D(-1, 0, 0);
            robot.leftAnkle.MinimumAngle = -45;
            robot.leftAnkle.MaximumAngle = 75;

            // The right foot (RS - LE6)
            robot.rightFoot = new Robot3DPart(robot, "Pravé chodidlo", RobotPart.NaoRightFoot);
            robot.rightFoot.Code = "RLE6";
            robot.rightFoot.Cuboid = new Cuboid(new Rect3D(-0.095, -0.385, -0.055, 0.080, 0.030, 0.160), new ImageBrush(Images.MetalTexture));
            robot.rightFoot.RotationAxis = new Vector3D(0, 0, 1);
            // (-0.095 + 0.04, -0.385 + 0.03, -0.055) = (-0.055, -0.355, -0.055), the top face of
            // the foot at its rear Z edge.
            robot.rightFoot.RotationPoint = new Point3D(
                robot.rightFoot.Cuboid.Rect3D.X + robot.rightFoot.Cuboid.Rect3D.SizeX / 2,
                robot.rightFoot.Cuboid.Rect3D.Y + robot.rightFoot.Cuboid.Rect3D.SizeY,
                robot.rightFoot.Cuboid.Rect3D.Z);
            robot.rightFoot.MinimumAngle = -25;
            robot.rightFoot.MaximumAngle = 45;
            robot.rightFoot.AddRelatedPart(robot.rightAnkle);

            // The left foot (LS - LE6)
            robot.leftFoot = new Robot3DPart(robot, "Ľavé chodidlo", RobotPart.NaoLeftFoot);
            robot.leftFoot.Code = "LLE6";
            robot.leftFoot.Cuboid = new Cuboid(new Rect3D(0.015, -0.385, -0.055, 0.080, 0.030, 0.160), new ImageBrush(Images.MetalTexture));
            robot.leftFoot.RotationAxis = new Vector3D(0, 0, 1);
            robot.leftFoot.RotationPoint = new Point3D(
                robot.leftFoot.Cuboid.Rect3D.X + robot.leftFoot.Cuboid.Rect3D.SizeX / 2,
                robot.leftFoot.Cuboid.Rect3D.Y + robot.leftFoot.Cuboid.Rect3D.SizeY,
                robot.leftFoot.Cuboid.Rect3D.Z);
            robot.leftFoot.MinimumAngle = -45;
            robot.leftFoot.MaximumAngle = 25;
            robot.leftFoot.AddRelatedPart(robot.leftAnkle);

            // Double join of the ankle
            robot.rightAnkle.RotationPoint = robot.rightFoot.RotationPoint;
            robot.leftAnkle.RotationPoint = robot.leftFoot.RotationPoint;

            // Join the robot's parts into chain
            robot.head.JoinWith(robot.neck);
            robot.neck.JoinWith(robot.torso);
            robot.rightShoulder.JoinWith(robot.torso);
            robot.leftShoulder.JoinWith(robot.torso);
            robot.rightUpperArm.JoinWith(robot.rightShoulder);
            robot.leftUpperArm.JoinWith(robot.leftShoulder);
            robot.rightElbow.JoinWith(robot.rightUpperArm);
            robot.leftElbow.JoinWith(robot.leftUpperArm);
            robot.rightLowerArm.JoinWith(robot.rightElbow);
            robot.leftLowerArm.JoinWith(robot.leftElbow);
            robot.rightHip1.JoinWith(robot.torso);
            robot.leftHip1.JoinWith(robot.torso);
            robot.rightHip2.JoinWith(robot.rightHip1);
            robot.leftHip2.JoinWith(robot.leftHip1);
            robot.rightThigh.JoinWith(robot.rightHip2);
            robot.leftThigh.JoinWith(robot.leftHip2);
            robot.rightShank.JoinWith(robot.rightThigh);
            robot.leftShank.JoinWith(robot.leftThigh);
            robot.rightAnkle.JoinWith(robot.rightShank);
            robot.leftAnkle.JoinWith(robot.leftShank);
            robot.rightFoot.JoinWith(robot.rightAnkle);
            robot.leftFoot.JoinWith(robot.leftAnkle);

            return robot;
        }

        /// <summary>
        /// Reads a robot written by Save. XmlSerializer fills Parts, DefaultScale and
        /// DefaultCameraPosition; the loop then points each part back at the robot and turns the
        /// part codes in its serialized lists and parent into object links. A missing file throws
        /// from StreamReader, and malformed XML makes Deserialize throw InvalidOperationException;
        /// the using block closes the reader in both cases.
        /// </summary>
        public static Robot3D GetRobotFromFile(string fileName)
        {
            using (TextReader reader = new StreamReader(fileName))
            {
                var serializer = new XmlSerializer(typeof(Robot3D));
                var robot = (Robot3D)serializer.Deserialize(reader);
                // Each pass through robot.Parts, including the calls inside GetPartByCode, builds
                // a fresh array. Resolving the links therefore costs roughly parts × links lookups.
                foreach (var part in robot.Parts)
                {
                    part.Robot = robot;
                    foreach (var dependingPartCode in part.SerializedDependingParts)
                    {
                        // A code with no matching part adds null to the list rather than failing.
                        part.DependingParts.Add(GetPartByCode(robot, dependingPartCode));
                    }
                    foreach (var relatedPartCode in part.SerializedRelatedParts)
                    {
                        part.RelatedParts.Add(GetPartByCode(robot, relatedPartCode));
                    }
                    // A parent code that matches no part leaves Parent null. A null code matches
                    // the first part whose Code is also null, because string == treats two nulls
                    // as equal.
                    part.Parent = GetPartByCode(robot, part.SerializedParent);
                }
                return robot;
            }
            
        }

        /// <summary>
        /// Linear search over a fresh Parts array with case-sensitive ordinal string equality. With
        /// duplicate codes, the first part in Parts order wins. Returns null when nothing matches
        /// or the robot has no parts.
        /// </summary>
        public static Robot3DPart GetPartByCode(Robot3D robot, string partCode)
        {
            foreach (var part in robot.Parts)
            {
                if (part.Code == partCode)
                    return part;
            }
            return null;
        }

        /// <summary>
        /// Writes the robot as XML that GetRobotFromFile reads back. StreamWriter creates fileName
        /// or overwrites it, using UTF-8, and the using block closes it even when Serialize throws.
        /// </summary>
        public void Save(string fileName)
        {
            using (TextWriter writer = new StreamWriter(fileName))
            {
                var serializer = new XmlSerializer(typeof(Robot3D));
                serializer.Serialize(writer, this);
            }
        }



       
        /// <summary>
        /// Adds every part in Parts to the viewport. The camera moves to DefaultCameraPosition only
        /// when it is a PerspectiveCamera; other camera types, and a null Camera (the is test fails
        /// for null), keep their position.
        /// </summary>
        public void InsertToViewport(Viewport3D viewport)
        {
            // We use RightHandSystem, because output of our quaternion (rotation) function returnes RightHandSystem
            foreach (var part in Parts)
                part.InsertToViewport(viewport);

            if (viewport.Camera is PerspectiveCamera)
            {
                ((PerspectiveCamera)viewport.Camera).Position = this.DefaultCameraPosition;
            }
        }
        /// <summary>
        /// Ignores a part whose Id is already present, so the first part added under an Id stays. A
        /// null part throws on part.Id.
        /// </summary>
        public void AddPart(Robot3DPart part)
        {
            if (!this.parts.ContainsKey(part.Id))
                this.parts.Add(part.Id, part);
        }
        /// <summary>
        /// Returns null for an unknown Id, where the dictionary indexer would throw.
        /// </summary>
        public Robot3DPart GetPartWithId(int id)
        {
            if (this.parts.ContainsKey(id))
                return this.parts[id];
            else
                return null;
        }

        /// <summary>
        /// Disposes every part but leaves them in the dictionary, so a second call disposes them
        /// again.
        /// </summary>
        public void Dispose()
        {
            foreach (var part in Parts)
                part.Dispose();
        }

        /// <summary>
        /// Asks each part, in Parts order, to rebuild its transform from its current state.
        /// </summary>
        public void UpdatePartPositions()
        {
            foreach (var part in Parts)
            {
                part.UpdateTransform();
            }
        }
        /// <summary>
        /// Plays the motion on a worker thread: after StartDelay it shows the motion's states from
        /// time 0 to the end of its last joint motion (the last state exactly at that end). Each
        /// state moves the motion time on by FrameTime × Speed ms and waits FrameTime + StateDelay
        /// ms.
        /// </summary>
        /// <param name="motion">motion; a copy of its joint motions is played</param>
        /// <param name="settings">speed and delays</param>
        /// <param name="control">control whose dispatcher sets the states</param>
        public void PlayMotion(RobotMotion motion, RunSettings settings, Robot3DControl control)
        {
            // The new list is built on the calling thread before the worker starts, so later adds
            // or removals on motion.JointMotions do not change what is played.
            RobotMotion played = new RobotMotion() { JointMotions = motion.JointMotions.Select(m => new JointMotion(m)).ToList() };
            // Max throws on an empty sequence, hence the Count check. With no joint motions
            // endTime is 0, and playback shows a single state at time 0.
            int endTime = played.JointMotions.Count > 0 ? played.JointMotions.Max(m => m.EndTime) : 0;
            Thread thread = new Thread(() =>
            {
                // The start delay runs on the worker thread, so PlayMotion returns to the caller
                // at once.
                Thread.Sleep(settings.StartDelay);
                // Example with endTime 100, Speed 1 and StateDelay 0: time takes 0, 40, 80 and
                // 120; the 120 step is clamped to 100, shown, and ends the loop, giving four
                // states and three waits. Speed 0.5 advances 20 per frame, so the motion plays at
                // half pace. The loop stops only once time reaches endTime, so it needs FrameTime
                // × Speed > 0 whenever endTime > 0.
                for (double time = 0; ; time += FrameTime * settings.Speed)
                {
                    SetRobotState(new Robot3DState(played, Math.Min(time, endTime)), control);
                    // The check runs after the state is shown, so the final state, clamped to
                    // endTime, is shown before the loop ends.
                    if (time >= endTime)
                        break;
                    // The wait uses FrameTime, not the scaled step, so frames stay about 40 ms
                    // apart (25 per second with StateDelay 0), whatever the Speed.
                    Thread.Sleep(FrameTime + settings.StateDelay);
                }
            });
            // A background thread does not keep the process alive. Nothing here stops or joins it,
            // so a second PlayMotion call runs alongside the first.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Parts of robot does not freeze, this method sets state of robot body in thread with control Dispatcher
        /// </summary>
        /// <param name="state"></param>
        /// <param name="control">control whose dispatcher is used</param>
        private void SetRobotState(Robot3DState state, Robot3DControl control)
        {
          
            
            // CheckAccess is true only on the control's dispatcher thread, where the state is
            // applied directly; PlayMotion's worker thread takes the Invoke path.
            if (control.Dispatcher.CheckAccess())
            {
                SetRobotState(state);
            }
            else
            {
                // Invoke is synchronous, so the worker waits until the dispatcher thread has
                // applied the state, at Send, the highest dispatcher priority. Frames therefore
                // never pile up: the next Sleep starts only after this frame's rotations are done.
                control.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() => SetRobotState(state)));
            }
           

        }
        /// <summary>
        /// Sets state of robot body
        /// </summary>
        /// <param name="state">requested state of robot's body</param>
        public void SetRobotState(Robot3DState state)
        {
            // Only joints listed in the state are touched, and all others keep their angle. Each
            // key must be an Id present in parts, or the indexer throws KeyNotFoundException.
            foreach (var part in state.JointAngles)
            {
                // The exact double comparison skips SetRotation for joints whose angle did not
                // change since the last state.
                if (this.parts[part.Key].CurrentAngle!=part.Value)
                    this.parts[part.Key].SetRotation(part.Value);
            }
            // Runs once per applied state, after all rotations, so the centre of mass reflects the
            // whole new pose.
            UpdateCenterOfMass();
        }

        /// <summary>
        /// Builds a new PhysicalModel from the current pose with a zero Gyroscope reading, but only
        /// while Config.VisualisationCenterOfMass is on; otherwise the marker is left where it was.
        /// </summary>
        private void UpdateCenterOfMass()
        {
            if (Program.Config.VisualisationCenterOfMass)
            {
                var physicalModel = new PhysicalModel(this, new Gyroscope(0f, 0f, 0f));
                // Y and Z of the model's point are swapped before drawing. Point3D is a struct, so
                // tmp is a local copy and the model is not changed.
                Point3D tmp = physicalModel.CenterOfMass;
                double t = tmp.Z;
                tmp.Z = tmp.Y;
                tmp.Y = t;
                // Shifts by half the 0.1 cube so the cube is centred on the point. Example: (0.2,
                // 0.3, 0.4) becomes (0.2, 0.4, 0.3) after the swap, then the corner (0.15, 0.35,
                // 0.25), giving a cube that reaches (0.25, 0.45, 0.35) and is centred at (0.2,
                // 0.4, 0.3).
                tmp.Offset(-0.05,-0.05,-0.05);
                centerOfMassCuboid.Rect3D = new Rect3D(tmp, new Size3D(0.1, 0.1, 0.1));
            }
        }
    }
}
