/*
 * Builds a WPF 3D viewport with two lights, the shared robot from Robot3D.GetRobot and, when the
 * config asks for it, a centre-of-mass marker. Every named model is then scaled by 1/DefaultScale,
 * so model units become view units. The camera, which the robot's insertion places, is aimed at
 * the centre of all parts' boxes under that same scale. Playback is passed to the robot along with
 * this control.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using RobotBehaviourEditor.Model;

namespace RobotBehaviourEditor.MotionEditor.Visualisation
{
    /// <summary>
    /// WPF control that shows the robot chosen in the settings in a 3D viewport.
    /// </summary>
    public class Robot3DControl : UserControl
    {
        #region Member Variables

        private readonly Viewport3D viewport = new Viewport3D();
        private readonly Robot3D robot = Robot3D.GetRobot();

        #endregion

        #region Properties

        public Robot3D Robot
        {
            get { return robot; }
        }

        #endregion

        #region Constructor

        public Robot3DControl()
        {
            PerspectiveCamera camera = new PerspectiveCamera() { FieldOfView = 45 };
            viewport.Camera = camera;
            viewport.Children.Add(new ModelVisual3D()
            {
                Content = new Model3DGroup()
                {
                    Children =
                    {
                        new AmbientLight(Color.FromRgb(0x60, 0x60, 0x60)),
                        new DirectionalLight(Colors.White, new Vector3D(-1, -1, -1))
                    }
                }
            });
            // The marker reaches the robot before any state is set.
            if (Program.Config.VisualisationCenterOfMass)
            {
                robot.CenterOfMassCuboid = new Cuboid(new Rect3D(0, 0, 0, 0.1, 0.1, 0.1), new ImageBrush(Images.ComTexture));
                robot.CenterOfMassCuboid.InsertToViewport(viewport, "Ťažisko", -1);
            }
            // Places the camera at DefaultCameraPosition, which is in view units.
            robot.InsertToViewport(viewport);

            // View units are model units / DefaultScale.
            double viewScale = 1 / robot.DefaultScale;
            ScaleTransform3D scale = new ScaleTransform3D(viewScale, viewScale, viewScale);
            // The scale goes on the visual, and part rotations go on its Model3D content, so
            // neither overwrites the other. The lights group is not a NamedModel3D, so it stays
            // unscaled.
            foreach (NamedModel3D model in viewport.Children.OfType<NamedModel3D>())
                model.Transform = scale;
            // Starts empty so that the first union takes the first part's box. The boxes are in
            // model units.
            Rect3D body = Rect3D.Empty;
            foreach (Robot3DPart part in robot.Parts)
                body.Union(part.Cuboid.Rect3D);
            Point3D bodyCenter = new Point3D(body.X + body.SizeX / 2, body.Y + body.SizeY / 2, body.Z + body.SizeZ / 2);
            // The centre is scaled to view units because the camera position already is. With a
            // body at (0,0,0) of size (2,4,2) and DefaultScale 2, the centre (1,2,1) becomes
            // (0.5,1,0.5).
            camera.LookDirection = scale.Transform(bodyCenter) - camera.Position;
            Content = viewport;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Plays the motion on the robot.
        /// </summary>
        public void PlayMotion(RobotMotion motion, RunSettings settings)
        {
            robot.PlayMotion(motion, settings, this);
        }

        #endregion
    }
}
