using System;
using System.Windows.Forms;
using RobotBehaviourEditor.Library;

namespace RobotBehaviourEditor
{
    /// <summary>
    /// MDI main window; the library browser and the windows it opens are its children.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            new BrowserForm() { MdiParent = this }.Show();
        }
    }
}
