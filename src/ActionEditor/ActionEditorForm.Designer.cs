namespace RobotBehaviourEditor.ActionEditor
{
    partial class ActionEditorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.libraryLabel = new System.Windows.Forms.Label();
            this.libraryMotionsListBox = new System.Windows.Forms.ListBox();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.sequenceLabel = new System.Windows.Forms.Label();
            this.sequenceListBox = new System.Windows.Forms.ListBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Názov:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(80, 12);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(488, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // libraryLabel
            // 
            this.libraryLabel.AutoSize = true;
            this.libraryLabel.Location = new System.Drawing.Point(12, 44);
            this.libraryLabel.Name = "libraryLabel";
            this.libraryLabel.Text = "Pohyby v knižnici:";
            // 
            // libraryMotionsListBox
            // 
            this.libraryMotionsListBox.Location = new System.Drawing.Point(12, 60);
            this.libraryMotionsListBox.Name = "libraryMotionsListBox";
            this.libraryMotionsListBox.Size = new System.Drawing.Size(220, 260);
            this.libraryMotionsListBox.TabIndex = 1;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(240, 140);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(100, 23);
            this.addButton.TabIndex = 2;
            this.addButton.Text = "Pridať >";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(240, 170);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(100, 23);
            this.removeButton.TabIndex = 3;
            this.removeButton.Text = "< Odstrániť";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // sequenceLabel
            // 
            this.sequenceLabel.AutoSize = true;
            this.sequenceLabel.Location = new System.Drawing.Point(348, 44);
            this.sequenceLabel.Name = "sequenceLabel";
            this.sequenceLabel.Text = "Postupnosť pohybov:";
            // 
            // sequenceListBox
            // 
            this.sequenceListBox.Location = new System.Drawing.Point(348, 60);
            this.sequenceListBox.Name = "sequenceListBox";
            this.sequenceListBox.Size = new System.Drawing.Size(220, 260);
            this.sequenceListBox.TabIndex = 4;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(468, 330);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(100, 23);
            this.saveButton.TabIndex = 5;
            this.saveButton.Text = "Uložiť";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // ActionEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 365);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.libraryLabel);
            this.Controls.Add(this.libraryMotionsListBox);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.sequenceLabel);
            this.Controls.Add(this.sequenceListBox);
            this.Controls.Add(this.saveButton);
            this.Name = "ActionEditorForm";
            this.ShowIcon = false;
            this.Text = "Editor akcie";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label libraryLabel;
        private System.Windows.Forms.ListBox libraryMotionsListBox;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Label sequenceLabel;
        private System.Windows.Forms.ListBox sequenceListBox;
        private System.Windows.Forms.Button saveButton;
    }
}
