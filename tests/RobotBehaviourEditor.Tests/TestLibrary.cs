/*
 * Gives each test a fresh library folder under the temp path and points the static Program.Config
 * at it. It opens main windows as the program does, finds controls and tree groups, fakes a
 * double-click and answers modal message boxes. Dispose closes the windows and deletes the folder.
 * The config is shared static state, so the assembly turns off parallel tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RobotBehaviourEditor.Library;
using RobotBehaviourEditor.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RobotBehaviourEditor.Tests
{
    /// <summary>
    /// A library folder of a test's own, set in the program's settings, and the windows the test opens.
    /// </summary>
    internal sealed class TestLibrary : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format is 32 hex digits, so every instance gets its own folder name.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "library-" + Guid.NewGuid().ToString("N"));
        private readonly List<Form> windows = new List<Form>();

        public TestLibrary(bool create = true)
        {
            if (create)
            {
                Directory.CreateDirectory(Path.Combine(path, "Motions"));
                Directory.CreateDirectory(Path.Combine(path, "ServerMessages"));
            }
            // Other settings keep their defaults. Each new instance replaces the config of any
            // earlier one.
            Program.Config = new Settings { LibraryPath = path };
        }

        public string PathOf(string folder, string fileName)
        {
            return Path.Combine(path, folder, fileName);
        }

        public string AddMotion(string fileName, string name, string description, params JointMotion[] jointMotions)
        {
            string motionPath = PathOf("Motions", fileName);
            new RobotMotion { Name = name, Description = description, JointMotions = jointMotions.ToList() }.Save(motionPath);
            return motionPath;
        }

        /// <summary>
        /// Opens the main window as the program does.
        /// </summary>
        public MainForm OpenMainWindow()
        {
            MainForm main = new MainForm();
            windows.Add(main);
            main.Show();
            return main;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // The search descends into nested controls. Single throws if no control or more than
            // one has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static TreeNode Group(MainForm main, string text)
        {
            // The tree's first root node holds the groups, which are matched by their exact text.
            return Find<TreeView>(main.MdiChildren.OfType<BrowserForm>().Single(), "libraryTree").Nodes[0].Nodes
                .Cast<TreeNode>().Single(n => n.Text == text);
        }

        public static string[] Texts(TreeNode group)
        {
            return group.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray();
        }

        /// <summary>
        /// Double-clicks a node of the library tree.
        /// </summary>
        public static void DoubleClick(MainForm main, TreeNode node)
        {
            BrowserForm browser = main.MdiChildren.OfType<BrowserForm>().Single();
            // The event arguments carry no node, and the point 0,0 need not hit it, so the node is
            // made the selection first.
            node.TreeView.SelectedNode = node;
            typeof(BrowserForm).GetMethod("libraryTree_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(browser, new object[] { node.TreeView, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
        }

        /// <summary>
        /// Runs the call, answers each message box it shows (Mono's WinForms) and returns their texts.
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action call, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            // A WinForms timer ticks through the message loop, and a modal box runs that loop. So
            // ticks keep firing every 50 ms while call is blocked inside a box.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // The text is read from msgbox_text, a private field of Mono's message box
                        // form. Setting DialogResult closes the box and lets call go on.
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                // The timer is disposed once call returns, so later boxes go unanswered.
                call();
            }
            return texts;
        }

        public void Dispose()
        {
            foreach (Form window in windows)
                window.Dispose();
            // The check is needed because the folder is never created when create is false.
            if (Directory.Exists(path))
                Directory.Delete(path, true);
        }
    }
}
