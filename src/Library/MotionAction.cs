using System.Windows.Forms;
using RobotBehaviourEditor.Model;
using RobotBehaviourEditor.MotionEditor;

namespace RobotBehaviourEditor.Library {
	/// <summary>
	/// Opens a motion of the library in the motion editor
	/// </summary>
	public class MotionAction : IAction {
		private string motionPath;
		private Form mdiParent;

		public MotionAction(string motionPath, Form mdiParent) {
			this.motionPath = motionPath;
			this.mdiParent = mdiParent;
		}

		public void DoAction() {
			new MotionEditorForm(RobotMotion.Load(motionPath), motionPath) { MdiParent = mdiParent }.Show();
		}
	}
}
