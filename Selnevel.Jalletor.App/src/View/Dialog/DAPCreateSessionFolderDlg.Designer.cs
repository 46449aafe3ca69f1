namespace Selnevel.Jalletor.App.View.Dialog
{
    partial class DAPCreateSessionFolderDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.saveSubFolderNameTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPFileNameTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.subFolderNameLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.SuspendLayout();
            // 
            // saveSubFolderNameTextBox
            // 
            this.saveSubFolderNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSubFolderNameTextBox.Location = new System.Drawing.Point(162, 25);
            this.saveSubFolderNameTextBox.Margin = new System.Windows.Forms.Padding(0, 25, 6, 0);
            this.saveSubFolderNameTextBox.Name = "saveSubFolderNameTextBox";
            this.saveSubFolderNameTextBox.Size = new System.Drawing.Size(459, 19);
            this.saveSubFolderNameTextBox.TabIndex = 1;
            this.saveSubFolderNameTextBox.Text = "TetherShootStudioSession";
            this.saveSubFolderNameTextBox.TextChanged += new System.EventHandler(this.saveSubFolderNameTextBox_TextChanged);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(428, 72);
            this.okButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 6);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(94, 29);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "*CommonDlgOK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(529, 72);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4, 4, 6, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(94, 29);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "*CommonDlgCancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // subFolderNameLabel
            // 
            this.subFolderNameLabel.AutoSize = true;
            this.subFolderNameLabel.LabelSize = new System.Drawing.Size(120, 17);
            this.subFolderNameLabel.Location = new System.Drawing.Point(6, 24);
            this.subFolderNameLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.subFolderNameLabel.MinimumSize = new System.Drawing.Size(150, 21);
            this.subFolderNameLabel.Name = "subFolderNameLabel";
            this.subFolderNameLabel.Size = new System.Drawing.Size(150, 21);
            this.subFolderNameLabel.TabIndex = 4;
            this.subFolderNameLabel.Text = "*folder name";
            this.subFolderNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DAPCreateSessionFolderDlg
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(640, 119);
            this.Controls.Add(this.subFolderNameLabel);
            this.Controls.Add(this.saveSubFolderNameTextBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPCreateSessionFolderDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "*TetherShootSetting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Selnevel.Jalletor.App.View.CustomControl.DAPFileNameTextBox saveSubFolderNameTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel subFolderNameLabel;
    }
}
