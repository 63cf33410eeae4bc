using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RobotBehaviourEditor.Model;

namespace RobotBehaviourEditor.ActionEditor
{
    /// <summary>
    /// Editor of a new action: a named sequence of motions from the library.
    /// </summary>
    public partial class ActionEditorForm : Form
    {
        private RobotAction action = new RobotAction();
        /// <summary>
        /// File names of the library's motions, in the order of the library list.
        /// </summary>
        private List<string> motionFiles = new List<string>();

        public ActionEditorForm()
        {
            InitializeComponent();
            string motionsPath = Path.Combine(Program.Config.LibraryPath, "Motions");
            if (!Directory.Exists(motionsPath))
                return;
            foreach (string motionPath in Directory.GetFiles(motionsPath))
            {
                motionFiles.Add(new FileInfo(motionPath).Name);
                libraryMotionsListBox.Items.Add(RobotMotion.Load(motionPath).Name);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            int index = libraryMotionsListBox.SelectedIndex;
            if (index < 0)
                return;
            action.Motions.Add(motionFiles[index]);
            sequenceListBox.Items.Add(libraryMotionsListBox.Items[index]);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            int index = sequenceListBox.SelectedIndex;
            if (index < 0)
                return;
            action.Motions.RemoveAt(index);
            sequenceListBox.Items.RemoveAt(index);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            string path = Commands.AskForLibraryFile("Actions");
            if (path != null)
                Save(path);
        }

        /// <summary>
        /// Writes the action to the file.
        /// </summary>
        /// <param name="path">file of the action</param>
        public void Save(string path)
        {
            action.Name = nameTextBox.Text;
            action.Save(path);
        }
    }
}
