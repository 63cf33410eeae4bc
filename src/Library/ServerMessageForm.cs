using System.IO;
using System.Windows.Forms;

namespace RobotBehaviourEditor.Library {
	/// <summary>
	/// Shows the text of a server message file, read only
	/// </summary>
	public partial class ServerMessageForm : Form {

		public ServerMessageForm(string path) {
			InitializeComponent();
			Text = new FileInfo(path).Name;
			messageTextBox.Text = File.ReadAllText(path);
		}
	}
}
