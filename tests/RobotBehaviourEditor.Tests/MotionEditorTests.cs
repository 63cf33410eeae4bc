/*
 * Checks the motion editor against motion files. A double-clicked motion must load its name,
 * description and joint motions. A new motion built through the editor's controls must save every
 * field and appear in the browser. An opened motion edited and saved with its save button must go
 * back to its own file and be relisted under the new name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RobotBehaviourEditor.Model;
using RobotBehaviourEditor.MotionEditor;
using Xunit;

namespace RobotBehaviourEditor.Tests
{
    public class MotionEditorTests
    {
        [Fact]
        public void DoubleClickedMotionOpensInTheEditor()
        {
            using (TestLibrary library = new TestLibrary())
            {
                // The arguments are joint, start, end, duration, start time. The nod raises the
                // head 0→20° over 0–300 ms, then lowers it 20→0° over 300–600 ms.
                library.AddMotion("nod.xml", "Kývnutie", "Áno hlavou",
                    new JointMotion(JointTypes.Head, 0, 20, 300, 0, new List<JointCondition>()),
                    new JointMotion(JointTypes.Head, 20, 0, 300, 300, new List<JointCondition>()));
                MainForm main = library.OpenMainWindow();

                TestLibrary.DoubleClick(main, TestLibrary.Group(main, "Pohyby").Nodes[0]);

                MotionEditorForm editor = main.MdiChildren.OfType<MotionEditorForm>().Single();
                Assert.Equal("Kývnutie", TestLibrary.Find<TextBox>(editor, "nameTextBox").Text);
                Assert.Equal("Áno hlavou", TestLibrary.Find<TextBox>(editor, "descriptionTextBox").Text);
                Assert.Equal(new[] { "Hlava: 0° - 20° (300 ms)", "Hlava: 20° - 0° (300 ms)" },
                    TestLibrary.Find<ListBox>(editor, "jointMotionsListBox").Items.Cast<object>().Select(i => i.ToString()));
            }
        }

        [Fact]
        public void NewMotionWithTwoJointMotionsIsSavedAndListed()
        {
            using (TestLibrary library = new TestLibrary())
            {
                MainForm main = library.OpenMainWindow();
                // A new motion starts with an empty name and no joint motions.
                Commands.CreateNewMotion(main);
                MotionEditorForm editor = main.MdiChildren.OfType<MotionEditorForm>().Single();
                Assert.Equal("", TestLibrary.Find<TextBox>(editor, "nameTextBox").Text);
                Assert.Empty(TestLibrary.Find<ListBox>(editor, "jointMotionsListBox").Items);

                TestLibrary.Find<TextBox>(editor, "nameTextBox").Text = "Mávanie";
                // The shoulder moves from −90 to 0 over 0–800 ms, and the elbow moves from 0 to
                // 45.5 over 800–1200 ms.
                AddJointMotion(editor, JointTypes.RightShoulder, -90, 0, 0, 800);
                AddJointMotion(editor, JointTypes.RightElbow, 0, 45.5m, 800, 400);
                string path = library.PathOf("Motions", "wave.xml");
                editor.Save(path);

                RobotMotion saved = RobotMotion.Load(path);
                Assert.Equal("Mávanie", saved.Name);
                Assert.Equal(2, saved.JointMotions.Count);
                JointMotion elbow = saved.JointMotions[1];
                // The expected array boxes doubles for positions and ints for times. The saved
                // values must match in type as well as in value, so 0.0 cannot be written as 0.
                Assert.Equal(new object[] { JointTypes.RightElbow, 0.0, 45.5, 800, 400 },
                    new object[] { elbow.Joint, elbow.StartPosition, elbow.EndPosition, elbow.StartTime, elbow.Duration });
                Assert.Equal(JointTypes.RightShoulder, saved.JointMotions[0].Joint);
                // No Update call precedes this check, so saving into Motions must refresh the
                // browser by itself.
                Assert.Equal(new[] { "Mávanie (wave.xml)" }, TestLibrary.Texts(TestLibrary.Group(main, "Pohyby")));
            }
        }

        [Fact]
        public void OpenedMotionIsSavedBackToItsFileWithoutTheRemovedJointMotion()
        {
            using (TestLibrary library = new TestLibrary())
            {
                string path = library.AddMotion("nod.xml", "Kývnutie", null,
                    new JointMotion(JointTypes.Head, 0, 20, 300, 0, new List<JointCondition>()),
                    new JointMotion(JointTypes.Neck, 0, 10, 300, 0, new List<JointCondition>()));
                MainForm main = library.OpenMainWindow();
                TestLibrary.DoubleClick(main, TestLibrary.Group(main, "Pohyby").Nodes[0]);
                MotionEditorForm editor = main.MdiChildren.OfType<MotionEditorForm>().Single();

                TestLibrary.Find<ListBox>(editor, "jointMotionsListBox").SelectedIndex = 0;
                TestLibrary.Find<Button>(editor, "removeButton").PerformClick();
                TestLibrary.Find<TextBox>(editor, "nameTextBox").Text = "Otočenie";
                // The save button takes no path. It must write back to nod.xml, the file the
                // motion was opened from.
                TestLibrary.Find<Button>(editor, "saveButton").PerformClick();

                RobotMotion saved = RobotMotion.Load(path);
                Assert.Equal(JointTypes.Neck, Assert.Single(saved.JointMotions).Joint);
                Assert.Equal(new[] { "Otočenie (nod.xml)" }, TestLibrary.Texts(TestLibrary.Group(main, "Pohyby")));
            }
        }

        /// <summary>
        /// Fills the editor's controls and clicks add. The times here go start time first and
        /// duration second, the reverse of the JointMotion constructor.
        /// </summary>
        private static void AddJointMotion(MotionEditorForm editor, JointTypes joint, decimal start, decimal end, int startTime, int duration)
        {
            // The combo box index is the joint's enum value, so its items must be in JointTypes
            // order.
            TestLibrary.Find<ComboBox>(editor, "jointComboBox").SelectedIndex = (int)joint;
            TestLibrary.Find<NumericUpDown>(editor, "startPositionUpDown").Value = start;
            TestLibrary.Find<NumericUpDown>(editor, "endPositionUpDown").Value = end;
            TestLibrary.Find<NumericUpDown>(editor, "startTimeUpDown").Value = startTime;
            TestLibrary.Find<NumericUpDown>(editor, "durationUpDown").Value = duration;
            TestLibrary.Find<Button>(editor, "addButton").PerformClick();
        }
    }
}
