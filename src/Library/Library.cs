/*
 * Copies motion and server-message files into subfolders of the configured library path and raises
 * a static event so subscribers can refresh. Each import creates its target folder if needed,
 * shows any exception in a message box instead of throwing, and raises the event only after a
 * successful copy; Update raises it with no file work.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RobotBehaviourEditor.Library
{
    public static class Library
    {
        public delegate void LibraryChangedHandler(object sender, EventArgs e);
        public static event LibraryChangedHandler LibraryChanged;

        public static void OnLibraryChanged(EventArgs e)
        {
            // The null check skips raising when nothing has subscribed; the sender passed is
            // always null.
            if (LibraryChanged != null)
                LibraryChanged(null, e);
        }

        public static void ImportMotion(string motionFileName)
        {
            #region Copy file
            try
            {
                // Only the name part is kept, so the source folder is dropped; for example
                // a/b/walk.xml lands as Motions/walk.xml under the library path.
                string fileName = new FileInfo(motionFileName).Name;
                string destDir = Path.Combine(Program.Config.LibraryPath, "Motions");
                string destFileName = Path.Combine(destDir, fileName);
                if (!Directory.Exists(destDir))
                    Directory.CreateDirectory(destDir);
                // Declining the overwrite prompt returns before copying, so the event is not
                // raised.
                if (File.Exists(destFileName))
                {
                    if (MessageBox.Show("Pohyb s rovnakým názvom už v knižnici existuje. Chcete ho nahradiť?", "Import",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                File.Copy(motionFileName, destFileName, true);
                OnLibraryChanged(new EventArgs());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Pri importovaní pohybu nastala neočakávaná chyba.\n" + ex.Message,
                    "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        public static void ImportServerMessages(string serverMessagesFileName)
        {
            #region Copy file
            try
            {
                string fileName = new FileInfo(serverMessagesFileName).Name;
                string destDir = Path.Combine(Program.Config.LibraryPath, "ServerMessages");
                string destFileName = Path.Combine(destDir, fileName);
                if (!Directory.Exists(destDir))
                    Directory.CreateDirectory(destDir);
                // Without the overwrite flag, an existing file of the same name makes the copy
                // throw, and the catch shows the error.
                File.Copy(serverMessagesFileName, destFileName);
                OnLibraryChanged(new EventArgs());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Pri importovaní správ zo servera nastala neočakávaná chyba.\n" + ex.Message,
                    "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        public static void Update()
        {
            OnLibraryChanged(new EventArgs());
        }
    }
}
