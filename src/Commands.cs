using System.IO;
using System.Windows.Forms;
using RobotBehaviourEditor.Model;
using RobotBehaviourEditor.MotionEditor;

namespace RobotBehaviourEditor
{
    /// <summary>
    /// Commands of the library browser's toolbar
    /// </summary>
    public static class Commands
    {
        /// <summary>
        /// Asks for a file with server messages and imports it into the library.
        /// </summary>
        public static void ImportServerMessageFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Importovať správu zo servera";
                if (dialog.ShowDialog() == DialogResult.OK)
                    Library.Library.ImportServerMessages(dialog.FileName);
            }
        }

        /// <summary>
        /// Opens the motion editor on a new, empty motion.
        /// </summary>
        /// <param name="mdiParent">window that holds the editor</param>
        public static void CreateNewMotion(Form mdiParent)
        {
            new MotionEditorForm(new RobotMotion(), null) { MdiParent = mdiParent }.Show();
        }

        /// <summary>
        /// Asks for a file to save in a folder of the library; the folder is made when missing.
        /// </summary>
        /// <param name="folder">folder in the library, e.g. "Motions"</param>
        /// <returns>the chosen file, or null when the dialog is cancelled</returns>
        public static string AskForLibraryFile(string folder)
        {
            string folderPath = Path.GetFullPath(Path.Combine(Program.Config.LibraryPath, folder));
            Directory.CreateDirectory(folderPath);
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = folderPath;
                dialog.Filter = "XML súbory (*.xml)|*.xml";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
