/*
 * Drives main windows over a throwaway library folder. The tests check what the browser lists and
 * how missing folders or a broken motion file are reported in message boxes. They also cover
 * importing server messages and motions, reloading every open browser, and opening a server
 * message by double-click.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RobotBehaviourEditor.Library;
using RobotBehaviourEditor.Model;
using Xunit;

namespace RobotBehaviourEditor.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void BrowserListsMotionsWithDescriptionsAndServerMessages()
        {
            using (TestLibrary library = new TestLibrary())
            {
                library.AddMotion("walk.xml", "Chôdza", "Krok vpred");
                library.AddMotion("wave.xml", "Mávanie", "Pozdrav rukou");
                File.WriteAllText(library.PathOf("ServerMessages", "game.log"), "(init)");

                MainForm main = library.OpenMainWindow();

                // Motions show as "Name (file)" with the description as tooltip. Texts sorts the
                // nodes, so the order the browser lists them in is not tested.
                Assert.Equal("Knižnica prvkov", main.MdiChildren.OfType<BrowserForm>().Single().Text);
                TreeNode motions = TestLibrary.Group(main, "Pohyby");
                Assert.Equal(new[] { "Chôdza (walk.xml)", "Mávanie (wave.xml)" }, TestLibrary.Texts(motions));
                Assert.Equal("Krok vpred", motions.Nodes.Cast<TreeNode>().Single(n => n.Text == "Chôdza (walk.xml)").ToolTipText);
                Assert.Equal(new[] { "game.log" }, TestLibrary.Texts(TestLibrary.Group(main, "Správy zo servera")));
            }
        }

        [Fact]
        public void MissingLibraryOrBadMotionFileIsReported()
        {
            // With false no folders are created, so both missing-folder messages appear, the
            // motions one first.
            using (TestLibrary library = new TestLibrary(false))
            {
                var texts = TestLibrary.AnswerMessageBoxes(() => library.OpenMainWindow());
                Assert.Equal(2, texts.Count);
                Assert.StartsWith("Adresár s knižnicou pohybov sa nenašiel.", texts[0]);
                Assert.StartsWith("Adresár s knižnicou sa nenašiel.", texts[1]);
            }
            using (TestLibrary library = new TestLibrary())
            {
                // Both folders exist here, so the malformed motion file is the only cause, and it
                // yields exactly one box.
                File.WriteAllText(library.PathOf("Motions", "bad.xml"), "<nie je pohyb");
                var texts = TestLibrary.AnswerMessageBoxes(() => library.OpenMainWindow());
                Assert.StartsWith("Pri načítaní pohybov nastala neočakávaná chyba.", Assert.Single(texts));
            }
        }

        [Fact]
        public void ImportedServerMessageIsListedAtOnceAndCannotBeImportedTwice()
        {
            using (TestLibrary library = new TestLibrary())
            {
                MainForm main = library.OpenMainWindow();
                // GetTempFileName creates the file under a unique name, and the imported copy
                // keeps that name in ServerMessages.
                string source = Path.GetTempFileName();
                File.WriteAllText(source, "(see 0)");

                // The test calls Update nowhere, so the browser must list the import at once.
                Library.Library.ImportServerMessages(source);

                string name = Path.GetFileName(source);
                Assert.Equal("(see 0)", File.ReadAllText(library.PathOf("ServerMessages", name)));
                Assert.Equal(new[] { name }, TestLibrary.Texts(TestLibrary.Group(main, "Správy zo servera")));

                // Importing the same file a second time shows one error box rather than throwing,
                // and the copy already made stays.
                var texts = TestLibrary.AnswerMessageBoxes(() => Library.Library.ImportServerMessages(source));
                Assert.StartsWith("Pri importovaní správ zo servera nastala neočakávaná chyba.", Assert.Single(texts));
                File.Delete(source);
            }
        }

        [Fact]
        public void ImportedMotionIsListedAndReplacedOnlyWhenTheUserAgrees()
        {
            using (TestLibrary library = new TestLibrary())
            {
                MainForm main = library.OpenMainWindow();
                // A random folder of its own lets the source keep the fixed name sit.xml.
                string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(folder);
                string source = Path.Combine(folder, "sit.xml");
                new RobotMotion { Name = "Sadnúť" }.Save(source);

                Library.Library.ImportMotion(source);
                Assert.Equal(new[] { "Sadnúť (sit.xml)" }, TestLibrary.Texts(TestLibrary.Group(main, "Pohyby")));

                new RobotMotion { Name = "Sadnúť si" }.Save(source);
                // The import asks once whether to replace the existing sit.xml. Answering No must
                // leave the library copy with the old name.
                var texts = TestLibrary.AnswerMessageBoxes(() => Library.Library.ImportMotion(source), DialogResult.No);
                Assert.Single(texts);
                Assert.Equal("Sadnúť", RobotMotion.Load(library.PathOf("Motions", "sit.xml")).Name);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void UpdateReloadsEveryBrowser()
        {
            using (TestLibrary library = new TestLibrary())
            {
                MainForm first = library.OpenMainWindow();
                // Each main window has its own browser. The motion file is written after both
                // windows opened, so only Update can make them show it.
                MainForm second = library.OpenMainWindow();
                library.AddMotion("bow.xml", "Poklona", null);

                Library.Library.Update();

                Assert.Equal(new[] { "Poklona (bow.xml)" }, TestLibrary.Texts(TestLibrary.Group(first, "Pohyby")));
                Assert.Equal(new[] { "Poklona (bow.xml)" }, TestLibrary.Texts(TestLibrary.Group(second, "Pohyby")));
            }
        }

        [Fact]
        public void DoubleClickedServerMessageShowsItsTextInTheMainWindow()
        {
            using (TestLibrary library = new TestLibrary())
            {
                File.WriteAllText(library.PathOf("ServerMessages", "hear.txt"), "(hear 0 referee kick_off)");
                MainForm main = library.OpenMainWindow();

                // The double-click must open a ServerMessageForm titled by the file name. Its text
                // box is read-only and holds the file's text.
                TestLibrary.DoubleClick(main, TestLibrary.Group(main, "Správy zo servera").Nodes[0]);

                ServerMessageForm window = main.MdiChildren.OfType<ServerMessageForm>().Single();
                Assert.Equal("hear.txt", window.Text);
                TextBox text = TestLibrary.Find<TextBox>(window, "messageTextBox");
                Assert.Equal("(hear 0 referee kick_off)", text.Text);
                Assert.True(text.ReadOnly);
            }
        }
    }
}
