namespace RobotBehaviourEditor.MotionEditor
{
    partial class MotionEditorForm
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
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.jointMotionsListBox = new System.Windows.Forms.ListBox();
            this.removeButton = new System.Windows.Forms.Button();
            this.jointLabel = new System.Windows.Forms.Label();
            this.jointComboBox = new System.Windows.Forms.ComboBox();
            this.startPositionLabel = new System.Windows.Forms.Label();
            this.startPositionUpDown = new System.Windows.Forms.NumericUpDown();
            this.endPositionLabel = new System.Windows.Forms.Label();
            this.endPositionUpDown = new System.Windows.Forms.NumericUpDown();
            this.startTimeLabel = new System.Windows.Forms.Label();
            this.startTimeUpDown = new System.Windows.Forms.NumericUpDown();
            this.durationLabel = new System.Windows.Forms.Label();
            this.durationUpDown = new System.Windows.Forms.NumericUpDown();
            this.addButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.runButton = new System.Windows.Forms.Button();
            this.speedLabel = new System.Windows.Forms.Label();
            this.speedUpDown = new System.Windows.Forms.NumericUpDown();
            this.stateDelayLabel = new System.Windows.Forms.Label();
            this.stateDelayUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.startPositionUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPositionUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speedUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateDelayUpDown)).BeginInit();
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
            this.nameTextBox.Location = new System.Drawing.Point(110, 12);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(478, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(12, 41);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Popis:";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(110, 38);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(478, 46);
            this.descriptionTextBox.TabIndex = 1;
            // 
            // jointMotionsListBox
            // 
            this.jointMotionsListBox.Location = new System.Drawing.Point(12, 92);
            this.jointMotionsListBox.Name = "jointMotionsListBox";
            this.jointMotionsListBox.Size = new System.Drawing.Size(576, 160);
            this.jointMotionsListBox.TabIndex = 2;
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(12, 258);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(100, 23);
            this.removeButton.TabIndex = 3;
            this.removeButton.Text = "Odstrániť";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // jointLabel
            // 
            this.jointLabel.AutoSize = true;
            this.jointLabel.Location = new System.Drawing.Point(12, 292);
            this.jointLabel.Name = "jointLabel";
            this.jointLabel.Text = "Kĺb:";
            // 
            // jointComboBox
            // 
            this.jointComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jointComboBox.Location = new System.Drawing.Point(12, 308);
            this.jointComboBox.Name = "jointComboBox";
            this.jointComboBox.Size = new System.Drawing.Size(150, 21);
            this.jointComboBox.TabIndex = 4;
            // 
            // startPositionLabel
            // 
            this.startPositionLabel.AutoSize = true;
            this.startPositionLabel.Location = new System.Drawing.Point(170, 292);
            this.startPositionLabel.Name = "startPositionLabel";
            this.startPositionLabel.Text = "Začiatočná poloha (°):";
            // 
            // startPositionUpDown
            // 
            this.startPositionUpDown.DecimalPlaces = 1;
            this.startPositionUpDown.Location = new System.Drawing.Point(170, 308);
            this.startPositionUpDown.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.startPositionUpDown.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.startPositionUpDown.Name = "startPositionUpDown";
            this.startPositionUpDown.Size = new System.Drawing.Size(110, 20);
            this.startPositionUpDown.TabIndex = 5;
            // 
            // endPositionLabel
            // 
            this.endPositionLabel.AutoSize = true;
            this.endPositionLabel.Location = new System.Drawing.Point(290, 292);
            this.endPositionLabel.Name = "endPositionLabel";
            this.endPositionLabel.Text = "Koncová poloha (°):";
            // 
            // endPositionUpDown
            // 
            this.endPositionUpDown.DecimalPlaces = 1;
            this.endPositionUpDown.Location = new System.Drawing.Point(290, 308);
            this.endPositionUpDown.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.endPositionUpDown.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.endPositionUpDown.Name = "endPositionUpDown";
            this.endPositionUpDown.Size = new System.Drawing.Size(110, 20);
            this.endPositionUpDown.TabIndex = 6;
            // 
            // startTimeLabel
            // 
            this.startTimeLabel.AutoSize = true;
            this.startTimeLabel.Location = new System.Drawing.Point(410, 292);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Text = "Začiatok (ms):";
            // 
            // startTimeUpDown
            // 
            this.startTimeUpDown.Location = new System.Drawing.Point(410, 308);
            this.startTimeUpDown.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            this.startTimeUpDown.Name = "startTimeUpDown";
            this.startTimeUpDown.Size = new System.Drawing.Size(80, 20);
            this.startTimeUpDown.TabIndex = 7;
            // 
            // durationLabel
            // 
            this.durationLabel.AutoSize = true;
            this.durationLabel.Location = new System.Drawing.Point(500, 292);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Text = "Trvanie (ms):";
            // 
            // durationUpDown
            // 
            this.durationUpDown.Location = new System.Drawing.Point(500, 308);
            this.durationUpDown.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            this.durationUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.durationUpDown.Name = "durationUpDown";
            this.durationUpDown.Size = new System.Drawing.Size(88, 20);
            this.durationUpDown.TabIndex = 8;
            this.durationUpDown.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(12, 338);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(100, 23);
            this.addButton.TabIndex = 9;
            this.addButton.Text = "Pridať";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(488, 385);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(100, 23);
            this.saveButton.TabIndex = 10;
            this.saveButton.Text = "Uložiť";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // runButton
            // 
            this.runButton.Location = new System.Drawing.Point(12, 385);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(100, 23);
            this.runButton.TabIndex = 11;
            this.runButton.Text = "Spustiť";
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // speedLabel
            // 
            this.speedLabel.AutoSize = true;
            this.speedLabel.Location = new System.Drawing.Point(120, 390);
            this.speedLabel.Name = "speedLabel";
            this.speedLabel.Text = "Rýchlosť:";
            // 
            // speedUpDown
            // 
            this.speedUpDown.DecimalPlaces = 1;
            this.speedUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.speedUpDown.Location = new System.Drawing.Point(180, 386);
            this.speedUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.speedUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.speedUpDown.Name = "speedUpDown";
            this.speedUpDown.Size = new System.Drawing.Size(60, 20);
            this.speedUpDown.TabIndex = 12;
            this.speedUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // stateDelayLabel
            // 
            this.stateDelayLabel.AutoSize = true;
            this.stateDelayLabel.Location = new System.Drawing.Point(250, 390);
            this.stateDelayLabel.Name = "stateDelayLabel";
            this.stateDelayLabel.Text = "Oneskorenie stavu (ms):";
            // 
            // stateDelayUpDown
            // 
            this.stateDelayUpDown.Location = new System.Drawing.Point(390, 386);
            this.stateDelayUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.stateDelayUpDown.Name = "stateDelayUpDown";
            this.stateDelayUpDown.Size = new System.Drawing.Size(80, 20);
            this.stateDelayUpDown.TabIndex = 13;
            // 
            // MotionEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.jointMotionsListBox);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.jointLabel);
            this.Controls.Add(this.jointComboBox);
            this.Controls.Add(this.startPositionLabel);
            this.Controls.Add(this.startPositionUpDown);
            this.Controls.Add(this.endPositionLabel);
            this.Controls.Add(this.endPositionUpDown);
            this.Controls.Add(this.startTimeLabel);
            this.Controls.Add(this.startTimeUpDown);
            this.Controls.Add(this.durationLabel);
            this.Controls.Add(this.durationUpDown);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.speedLabel);
            this.Controls.Add(this.speedUpDown);
            this.Controls.Add(this.stateDelayLabel);
            this.Controls.Add(this.stateDelayUpDown);
            this.Name = "MotionEditorForm";
            this.ShowIcon = false;
            this.Text = "Editor pohybu";
            ((System.ComponentModel.ISupportInitialize)(this.startPositionUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPositionUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speedUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateDelayUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.ListBox jointMotionsListBox;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Label jointLabel;
        private System.Windows.Forms.ComboBox jointComboBox;
        private System.Windows.Forms.Label startPositionLabel;
        private System.Windows.Forms.NumericUpDown startPositionUpDown;
        private System.Windows.Forms.Label endPositionLabel;
        private System.Windows.Forms.NumericUpDown endPositionUpDown;
        private System.Windows.Forms.Label startTimeLabel;
        private System.Windows.Forms.NumericUpDown startTimeUpDown;
        private System.Windows.Forms.Label durationLabel;
        private System.Windows.Forms.NumericUpDown durationUpDown;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.Label speedLabel;
        private System.Windows.Forms.NumericUpDown speedUpDown;
        private System.Windows.Forms.Label stateDelayLabel;
        private System.Windows.Forms.NumericUpDown stateDelayUpDown;
    }
}
