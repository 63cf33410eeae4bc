using System.Windows.Forms;

namespace RobotBehaviourEditor.Library {
	/// <summary>
	/// Shows a server message of the library
	/// </summary>
	public class ServerMessageAction : IAction {
		private string path;
		private Form mdiParent;

		public ServerMessageAction(string path, Form mdiParent) {
			this.path = path;
			this.mdiParent = mdiParent;
		}

		public void DoAction() {
			new ServerMessageForm(path) { MdiParent = mdiParent }.Show();
		}
	}
}
