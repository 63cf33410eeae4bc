namespace RobotBehaviourEditor.Library {
	partial class BrowserForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			if (disposing) Library.LibraryChanged -= new Library.LibraryChangedHandler(Library_LibraryChanged);
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserForm));
			this.libraryTree = new System.Windows.Forms.TreeView();
			this.libraryIconList = new System.Windows.Forms.ImageList(this.components);
			this.mainToolStrip = new System.Windows.Forms.ToolStrip();
			this.newMotionButton = new System.Windows.Forms.ToolStripButton();
			this.newPreconditionButton = new System.Windows.Forms.ToolStripButton();
			this.newIntensionButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.importServerMessageButton = new System.Windows.Forms.ToolStripButton();
			this.newActionButton = new System.Windows.Forms.ToolStripButton();
			this.mainToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// libraryTree
			// 
			this.libraryTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.libraryTree.HotTracking = true;
			this.libraryTree.ImageIndex = 0;
			this.libraryTree.ImageList = this.libraryIconList;
			this.libraryTree.ItemHeight = 20;
			this.libraryTree.Location = new System.Drawing.Point(0, 25);
			this.libraryTree.Name = "libraryTree";
			this.libraryTree.SelectedImageIndex = 0;
			this.libraryTree.ShowNodeToolTips = true;
			this.libraryTree.Size = new System.Drawing.Size(581, 360);
			this.libraryTree.TabIndex = 0;
			this.libraryTree.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.libraryTree_MouseDoubleClick);
			// 
			// libraryIconList
			// 
			this.libraryIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("libraryIconList.ImageStream")));
			this.libraryIconList.TransparentColor = System.Drawing.Color.Transparent;
			this.libraryIconList.Images.SetKeyName(0, "library.png");
			this.libraryIconList.Images.SetKeyName(1, "folder.png");
			this.libraryIconList.Images.SetKeyName(2, "motion.png");
			this.libraryIconList.Images.SetKeyName(3, "intention.png");
			this.libraryIconList.Images.SetKeyName(4, "precondition.png");
			// 
			// mainToolStrip
			// 
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMotionButton,
            this.newPreconditionButton,
            this.newIntensionButton,
            this.newActionButton,
            this.toolStripSeparator1,
            this.importServerMessageButton});
			this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.mainToolStrip.Size = new System.Drawing.Size(581, 25);
			this.mainToolStrip.TabIndex = 1;
			// 
			// newMotionButton
			// 
			this.newMotionButton.Image = ((System.Drawing.Image)(resources.GetObject("newMotionButton.Image")));
			this.newMotionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newMotionButton.Name = "newMotionButton";
			this.newMotionButton.Size = new System.Drawing.Size(92, 22);
			this.newMotionButton.Text = "Nový pohyb";
			this.newMotionButton.Click += new System.EventHandler(this.newMotionButton_Click);
			// 
			// newPreconditionButton
			// 
			this.newPreconditionButton.Image = ((System.Drawing.Image)(resources.GetObject("newPreconditionButton.Image")));
			this.newPreconditionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newPreconditionButton.Name = "newPreconditionButton";
			this.newPreconditionButton.Size = new System.Drawing.Size(118, 22);
			this.newPreconditionButton.Text = "Nová podmienka";
			// 
			// newIntensionButton
			// 
			this.newIntensionButton.Image = ((System.Drawing.Image)(resources.GetObject("newIntensionButton.Image")));
			this.newIntensionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newIntensionButton.Name = "newIntensionButton";
			this.newIntensionButton.Size = new System.Drawing.Size(90, 22);
			this.newIntensionButton.Text = "Nový zámer";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// importServerMessageButton
			// 
			this.importServerMessageButton.Image = ((System.Drawing.Image)(resources.GetObject("importServerMessageButton.Image")));
			this.importServerMessageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.importServerMessageButton.Name = "importServerMessageButton";
			this.importServerMessageButton.Size = new System.Drawing.Size(180, 20);
			this.importServerMessageButton.Text = "Importovať správu zo servera";
			this.importServerMessageButton.Click += new System.EventHandler(this.importServerMessageButton_Click);
			// 
			// newActionButton
			// 
			this.newActionButton.Image = global::RobotBehaviourEditor.Properties.Resources.add;
			this.newActionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newActionButton.Name = "newActionButton";
			this.newActionButton.Size = new System.Drawing.Size(85, 22);
			this.newActionButton.Text = "Nová akcia";
			this.newActionButton.Click += new System.EventHandler(this.newActionButton_Click);
			// 
			// BrowserForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(581, 385);
			this.Controls.Add(this.libraryTree);
			this.Controls.Add(this.mainToolStrip);
			this.Name = "BrowserForm";
			this.ShowIcon = false;
			this.Text = "Knižnica prvkov";
			this.Load += new System.EventHandler(this.BrowserForm_Load);
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TreeView libraryTree;
		private System.Windows.Forms.ImageList libraryIconList;
		private System.Windows.Forms.ToolStrip mainToolStrip;
		private System.Windows.Forms.ToolStripButton newMotionButton;
		private System.Windows.Forms.ToolStripButton newPreconditionButton;
		private System.Windows.Forms.ToolStripButton newIntensionButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton importServerMessageButton;
		private System.Windows.Forms.ToolStripButton newActionButton;
	}
}
