using System.Windows.Forms;
using RobotBehaviourEditor.Model;

namespace RobotBehaviourEditor.MotionEditor.Visualisation
{
    /// <summary>
    /// Window with the 3D view of the robot (WPF in an ElementHost).
    /// </summary>
    public partial class VisualisationForm : Form
    {
        public VisualisationForm()
        {
            InitializeComponent();
            robotHost.Child = new Robot3DControl();
        }

        /// <summary>
        /// Plays the motion on the robot in this window.
        /// </summary>
        public void PlayMotion(RobotMotion motion, RunSettings settings)
        {
            ((Robot3DControl)robotHost.Child).PlayMotion(motion, settings);
        }

        private void VisualisationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Robot3DControl)robotHost.Child).Robot.Dispose();
        }
    }
}
