/*
 * Checks that an action built in the action editor is saved with its name and with its motions'
 * file names in sequence order. The editor is opened from the browser's toolbar, and one repeated
 * motion is then removed.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RobotBehaviourEditor.ActionEditor;
using RobotBehaviourEditor.Library;
using Xunit;

namespace RobotBehaviourEditor.Tests
{
    public class ActionEditorTests
    {
        [Fact]
        public void NewActionSavesItsNameAndMotionsInOrder()
        {
            using (TestLibrary library = new TestLibrary())
            {
                library.AddMotion("walk.xml", "Chôdza", null);
                library.AddMotion("kick.xml", "Kop", null);
                MainForm main = library.OpenMainWindow();
                ToolStrip toolbar = TestLibrary.Find<ToolStrip>(main.MdiChildren.OfType<BrowserForm>().Single(), "mainToolStrip");
                toolbar.Items["newActionButton"].PerformClick();
                ActionEditorForm editor = main.MdiChildren.OfType<ActionEditorForm>().Single();

                ListBox motions = TestLibrary.Find<ListBox>(editor, "libraryMotionsListBox");
                Button add = TestLibrary.Find<Button>(editor, "addButton");
                // The list box holds the motions' names. After three clicks the sequence is Kop,
                // Chôdza, Chôdza, and removing index 2 leaves kick.xml then walk.xml in the saved
                // file.
                motions.SelectedItem = "Kop";
                add.PerformClick();
                motions.SelectedItem = "Chôdza";
                add.PerformClick();
                add.PerformClick();
                ListBox sequence = TestLibrary.Find<ListBox>(editor, "sequenceListBox");
                sequence.SelectedIndex = 2;
                TestLibrary.Find<Button>(editor, "removeButton").PerformClick();
                TestLibrary.Find<TextBox>(editor, "nameTextBox").Text = "Útok";
                // An empty folder name is skipped by Path.Combine, so the action file lands in the
                // library's own folder.
                string path = library.PathOf("", "attack.xml");
                editor.Save(path);

                XElement action = XDocument.Load(path).Root;
                Assert.Equal("Útok", action.Element("Name").Value);
                Assert.Equal(new[] { "kick.xml", "walk.xml" }, action.Element("Motions").Elements().Select(e => e.Value));
            }
        }
    }
}
