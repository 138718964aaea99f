namespace CourseMakerLib
{
    partial class DebugForm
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
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.debugMessageTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // debugMessageTextBox
            // 
            this.debugMessageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.debugMessageTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.debugMessageTextBox.Location = new System.Drawing.Point(13, 13);
            this.debugMessageTextBox.Multiline = true;
            this.debugMessageTextBox.Name = "debugMessageTextBox";
            this.debugMessageTextBox.ReadOnly = true;
            this.debugMessageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.debugMessageTextBox.Size = new System.Drawing.Size(901, 241);
            this.debugMessageTextBox.TabIndex = 0;
            // 
            // DebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 266);
            this.Controls.Add(this.debugMessageTextBox);
            this.Name = "DebugForm";
            this.Text = "DebugForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox debugMessageTextBox;
    }
}
