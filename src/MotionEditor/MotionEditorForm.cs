using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RobotBehaviourEditor.Model;
using RobotBehaviourEditor.MotionEditor.Visualisation;

namespace RobotBehaviourEditor.MotionEditor
{
    /// <summary>
    /// Editor of one motion: its name, description and joint motions.
    /// </summary>
    public partial class MotionEditorForm : Form
    {
        private RobotMotion motion;
        /// <summary>
        /// File of the motion; null for a new motion until it is saved.
        /// </summary>
        private string motionPath;
        /// <summary>
        /// 3D window that "Spustiť" opened.
        /// </summary>
        private VisualisationForm visualisationForm;

        public MotionEditorForm(RobotMotion motion, string motionPath)
        {
            InitializeComponent();
            this.motion = motion;
            this.motionPath = motionPath;
            jointComboBox.Items.AddRange(Joints.All);
            jointComboBox.SelectedIndex = 0;
            nameTextBox.Text = motion.Name;
            descriptionTextBox.Text = motion.Description;
            foreach (JointMotion jointMotion in motion.JointMotions)
                jointMotionsListBox.Items.Add(jointMotion);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            JointMotion jointMotion = new JointMotion(((Joint)jointComboBox.SelectedItem).Type,
                (double)startPositionUpDown.Value, (double)endPositionUpDown.Value,
                (int)durationUpDown.Value, (int)startTimeUpDown.Value, new List<JointCondition>());
            motion.JointMotions.Add(jointMotion);
            jointMotionsListBox.Items.Add(jointMotion);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            int index = jointMotionsListBox.SelectedIndex;
            if (index < 0)
                return;
            motion.JointMotions.RemoveAt(index);
            jointMotionsListBox.Items.RemoveAt(index);
        }

        private void runButton_Click(object sender, EventArgs e)
        {
            // Only this handler touches the WPF window, so the editor opens where WPF does not run.
            if (visualisationForm == null || visualisationForm.IsDisposed)
            {
                visualisationForm = new VisualisationForm() { MdiParent = MdiParent };
                visualisationForm.Show();
            }
            visualisationForm.PlayMotion(motion, new RunSettings((double)speedUpDown.Value, (int)stateDelayUpDown.Value));
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // A new motion goes to a file chosen in the library's Motions folder.
            string path = motionPath ?? Commands.AskForLibraryFile("Motions");
            if (path != null)
                Save(path);
        }

        /// <summary>
        /// Writes the edited motion to the file and makes the library reload.
        /// </summary>
        /// <param name="path">file of the motion</param>
        public void Save(string path)
        {
            motion.Name = nameTextBox.Text;
            motion.Description = descriptionTextBox.Text;
            motion.Save(path);
            motionPath = path;
            Library.Library.Update();
        }
    }
}
