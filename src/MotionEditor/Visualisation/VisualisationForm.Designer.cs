namespace RobotBehaviourEditor.MotionEditor.Visualisation
{
    partial class VisualisationForm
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
            this.robotHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // robotHost
            // 
            this.robotHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.robotHost.Name = "robotHost";
            this.robotHost.TabIndex = 0;
            // 
            // VisualisationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 600);
            this.Controls.Add(this.robotHost);
            this.Name = "VisualisationForm";
            this.ShowIcon = false;
            this.Text = "3D pohľad na robota";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VisualisationForm_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost robotHost;
    }
}
