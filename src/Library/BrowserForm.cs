/*
 * Shows the element library as a tree: a root node holding category folders, of which motions are
 * filled from the Motions subfolder and server messages from the ServerMessages subfolder under
 * the configured library path. The tree is rebuilt from scratch on load and whenever the library
 * raises its change event, which Dispose in the designer part unsubscribes. Each file node carries
 * an action object in its Tag that a double-click runs. Toolbar buttons start creation commands or
 * open an editor under the same MDI parent.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using RobotBehaviourEditor.ActionEditor;
using RobotBehaviourEditor.Model;

namespace RobotBehaviourEditor.Library {
	public partial class BrowserForm : Form {

		public BrowserForm() {
			InitializeComponent();
			// The event is static, so this form stays subscribed until Dispose removes the
			// handler.
			Library.LibraryChanged += new Library.LibraryChangedHandler(Library_LibraryChanged);
		}

		public void Library_LibraryChanged(object sender, EventArgs e) {
			BindContent();
		}

		void BindContent() {
			// Stops a rebuild once the tree has been disposed.
			if (libraryTree.IsDisposed) return;
			// Clearing first keeps repeated rebuilds from stacking duplicate trees.
			libraryTree.Nodes.Clear();
			TreeNode libraryNode = new TreeNode("Knižnica");
			libraryNode.ImageIndex = 0;
			TreeNode motionNode = libraryNode.Nodes.Add("Pohyby");
			motionNode.ImageIndex = 1;
			AddMotions(motionNode);
			// The intention, precondition and action folders get no children here and stay empty.
			TreeNode intentionNode = libraryNode.Nodes.Add("Zámery");
			intentionNode.ImageIndex = 1;
			TreeNode preconditionNode = libraryNode.Nodes.Add("Predpodmienky");
			preconditionNode.ImageIndex = 1;
			TreeNode serverMessagesNode = libraryNode.Nodes.Add("Správy zo servera");
			serverMessagesNode.ImageIndex = 1;
			AddServerMessages(serverMessagesNode);
			TreeNode actionNode = libraryNode.Nodes.Add("Akcie");
			actionNode.ImageIndex = 1;
			libraryTree.Nodes.Add(libraryNode);
			// Expands the ancestors of the motions folder so its entries show right after a
			// rebuild.
			motionNode.EnsureVisible();
		}



		void AddServerMessages(TreeNode serverMessagesNode) {
			try {
				// The subfolder is created only when the library path exists; otherwise GetFiles
				// below throws DirectoryNotFoundException and the information message is shown
				// instead.
				if (Directory.Exists(Program.Config.LibraryPath)) {
					var path = Path.Combine(Program.Config.LibraryPath, "ServerMessages");
					if (!Directory.Exists(path)) Directory.CreateDirectory(path);
				}
				string[] serverMessageLibraryFiles = Directory.GetFiles(Path.Combine(Program.Config.LibraryPath, "ServerMessages"));
				foreach (string serverMessageLibraryPath in serverMessageLibraryFiles) {
					TreeNode node = new TreeNode();
					FileInfo smFileInfo = new FileInfo(serverMessageLibraryPath);
					// Index 0 is the library icon, reused for server message entries.
					node.ImageIndex = 0;
					node.Text = smFileInfo.Name;
					node.Tag = new ServerMessageAction(serverMessageLibraryPath, MdiParent);
					serverMessagesNode.Nodes.Add(node);
				}
			}
			catch (DirectoryNotFoundException) {
				MessageBox.Show("Adresár s knižnicou sa nenašiel. Skontrolujte definovanú cestu ku knižnici v nastaveniach aplikácie.", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex) {
				MessageBox.Show("Pri načítaní serverových správ nastala neočakávaná chyba.\n\n" + ex.ToString(), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void AddMotions(TreeNode motionNode) {
			try {
				string[] motionLibraryFiles = Directory.GetFiles(Path.Combine(Program.Config.LibraryPath, "Motions"));
				foreach (string motionLibraryPath in motionLibraryFiles) {
					TreeNode node = new TreeNode();
					FileInfo motionFileInfo = new FileInfo(motionLibraryPath);
					// If one motion fails to load, the general catch ends the loop, so later files
					// are skipped while nodes already added remain.
					RobotMotion motion = RobotMotion.Load(motionLibraryPath);
					node.ImageIndex = 2;
					node.Text = motion.Name + " (" + motionFileInfo.Name + ")";
					node.ToolTipText = motion.Description;
					
					node.Tag = new MotionAction(motionLibraryPath, MdiParent);
					motionNode.Nodes.Add(node);
				}
			}
			catch (DirectoryNotFoundException) {
				MessageBox.Show("Adresár s knižnicou pohybov sa nenašiel. Skontrolujte definovanú cestu ku knižnici v nastaveniach aplikácie.", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex) {
				MessageBox.Show("Pri načítaní pohybov nastala neočakávaná chyba.\n\n" + ex.ToString(), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		private void libraryTree_MouseDoubleClick(object sender, MouseEventArgs e) {
			// Folder and root nodes have no Tag, so double-clicking them does nothing.
			if (libraryTree.SelectedNode.Tag != null) {
				(libraryTree.SelectedNode.Tag as IAction).DoAction();
			}
		}

		#region Toolbar Actions

		private void importServerMessageButton_Click(object sender, EventArgs e) {
			Commands.ImportServerMessageFile();
		}

		private void newMotionButton_Click(object sender, EventArgs e) {
			Commands.CreateNewMotion(MdiParent);
		}

		private void BrowserForm_Load(object sender, EventArgs e) {
			BindContent();
		}

		#endregion

		private void newActionButton_Click(object sender, EventArgs e) {
			// The editor opens as another child of this form's MDI parent.
			new ActionEditor.ActionEditorForm() {
				MdiParent = MdiParent
			}.Show();
		}
	}
}
