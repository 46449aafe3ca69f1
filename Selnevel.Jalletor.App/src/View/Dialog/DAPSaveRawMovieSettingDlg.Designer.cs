namespace Selnevel.Jalletor.App.View.Dialog
{
    partial class DAPSaveRawMovieSettingDlg
    {
        /// <summary>
        /// Variablen des Designers.
        /// 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// 
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// 
        /// </summary>
        private void InitializeComponent() {
            this.outputSettingsControl = new Selnevel.Jalletor.App.View.CustomControl.DAPSaveFileImageSizeControl();
            this.cancelButton = new System.Windows.Forms.Button();
            this.outputFolderGroupBox = new System.Windows.Forms.GroupBox();
            this.exampleTextBox = new System.Windows.Forms.TextBox();
            this.exampleTitleLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.selectFolderButton = new System.Windows.Forms.Button();
            this.outputFolderPathTextBox = new System.Windows.Forms.TextBox();
            this.outputFolderLabel = new System.Windows.Forms.Label();
            this.outputRangeGroupBox = new System.Windows.Forms.GroupBox();
            this.openSubDlgButton = new System.Windows.Forms.Button();
            this.notificationLabel = new System.Windows.Forms.Label();
            this.numberOfFramesLabel = new System.Windows.Forms.Label();
            this.numberOfFramesTextBox = new System.Windows.Forms.TextBox();
            this.executeButton = new System.Windows.Forms.Button();
            this.outputFolderGroupBox.SuspendLayout();
            this.outputRangeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputSettingsControl
            // 
            this.outputSettingsControl.FileType = Selnevel.Jalletor.App.Utility.DAPSaveFileType.ExifJPEG;
            this.outputSettingsControl.Location = new System.Drawing.Point(12, 170);
            this.outputSettingsControl.Name = "outputSettingsControl";
            this.outputSettingsControl.OriginalSize = new System.Drawing.Size(100, 100);
            this.outputSettingsControl.Size = new System.Drawing.Size(620, 229);
            this.outputSettingsControl.TabIndex = 4;
            this.outputSettingsControl.VisibleChangeImageSize = true;
            this.outputSettingsControl.VisibleFileTypeAndRecipe = true;
            this.outputSettingsControl.VisibleSaveExifInfoLevel = true;
            this.outputSettingsControl.VisibleUpscaling = Selnevel.Jalletor.App.View.CustomControl.DAPSaveFileImageSizeControl.UpscalingDispState.hide;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(532, 406);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "*cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // outputFolderGroupBox
            // 
            this.outputFolderGroupBox.Controls.Add(this.exampleTextBox);
            this.outputFolderGroupBox.Controls.Add(this.exampleTitleLabel);
            this.outputFolderGroupBox.Controls.Add(this.selectFolderButton);
            this.outputFolderGroupBox.Controls.Add(this.outputFolderPathTextBox);
            this.outputFolderGroupBox.Controls.Add(this.outputFolderLabel);
            this.outputFolderGroupBox.Location = new System.Drawing.Point(12, 88);
            this.outputFolderGroupBox.Name = "outputFolderGroupBox";
            this.outputFolderGroupBox.Size = new System.Drawing.Size(620, 76);
            this.outputFolderGroupBox.TabIndex = 3;
            this.outputFolderGroupBox.TabStop = false;
            this.outputFolderGroupBox.Text = "*outputFolderGroupBox";
            // 
            // exampleTextBox
            // 
            this.exampleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exampleTextBox.Location = new System.Drawing.Point(89, 46);
            this.exampleTextBox.Name = "exampleTextBox";
            this.exampleTextBox.ReadOnly = true;
            this.exampleTextBox.Size = new System.Drawing.Size(525, 12);
            this.exampleTextBox.TabIndex = 0;
            this.exampleTextBox.TabStop = false;
            this.exampleTextBox.Text = "*exampleText";
            // 
            // exampleTitleLabel
            // 
            this.exampleTitleLabel.AutoSize = true;
            this.exampleTitleLabel.LabelSize = new System.Drawing.Size(0, 0);
            this.exampleTitleLabel.Location = new System.Drawing.Point(23, 44);
            this.exampleTitleLabel.MaximumSize = new System.Drawing.Size(60, 17);
            this.exampleTitleLabel.MinimumSize = new System.Drawing.Size(60, 17);
            this.exampleTitleLabel.Name = "exampleTitleLabel";
            this.exampleTitleLabel.Size = new System.Drawing.Size(60, 17);
            this.exampleTitleLabel.TabIndex = 0;
            this.exampleTitleLabel.Text = "*exampleTitleLabel";
            this.exampleTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // selectFolderButton
            // 
            this.selectFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectFolderButton.Location = new System.Drawing.Point(514, 16);
            this.selectFolderButton.Name = "selectFolderButton";
            this.selectFolderButton.Size = new System.Drawing.Size(100, 23);
            this.selectFolderButton.TabIndex = 1;
            this.selectFolderButton.Text = "*selectFolderButton";
            this.selectFolderButton.UseVisualStyleBackColor = true;
            this.selectFolderButton.Click += new System.EventHandler(this.selectFolderButton_Click);
            // 
            // outputFolderPathTextBox
            // 
            this.outputFolderPathTextBox.Location = new System.Drawing.Point(200, 18);
            this.outputFolderPathTextBox.Name = "outputFolderPathTextBox";
            this.outputFolderPathTextBox.ReadOnly = true;
            this.outputFolderPathTextBox.Size = new System.Drawing.Size(308, 19);
            this.outputFolderPathTextBox.TabIndex = 0;
            // 
            // outputFolderLabel
            // 
            this.outputFolderLabel.AutoSize = true;
            this.outputFolderLabel.Location = new System.Drawing.Point(6, 21);
            this.outputFolderLabel.Name = "outputFolderLabel";
            this.outputFolderLabel.Size = new System.Drawing.Size(102, 12);
            this.outputFolderLabel.TabIndex = 0;
            this.outputFolderLabel.Text = "*outputFolderLabel";
            // 
            // outputRangeGroupBox
            // 
            this.outputRangeGroupBox.Controls.Add(this.openSubDlgButton);
            this.outputRangeGroupBox.Controls.Add(this.notificationLabel);
            this.outputRangeGroupBox.Controls.Add(this.numberOfFramesLabel);
            this.outputRangeGroupBox.Controls.Add(this.numberOfFramesTextBox);
            this.outputRangeGroupBox.Location = new System.Drawing.Point(12, 12);
            this.outputRangeGroupBox.Name = "outputRangeGroupBox";
            this.outputRangeGroupBox.Size = new System.Drawing.Size(620, 70);
            this.outputRangeGroupBox.TabIndex = 2;
            this.outputRangeGroupBox.TabStop = false;
            this.outputRangeGroupBox.Text = "*outputRangeGroupBox";
            // 
            // openSubDlgButton
            // 
            this.openSubDlgButton.Location = new System.Drawing.Point(200, 16);
            this.openSubDlgButton.Name = "openSubDlgButton";
            this.openSubDlgButton.Size = new System.Drawing.Size(100, 23);
            this.openSubDlgButton.TabIndex = 1;
            this.openSubDlgButton.Text = "*openSubDlgButton";
            this.openSubDlgButton.UseVisualStyleBackColor = true;
            this.openSubDlgButton.Click += new System.EventHandler(this.openSubDlgButton_Click);
            // 
            // notificationLabel
            // 
            this.notificationLabel.AutoSize = true;
            this.notificationLabel.Location = new System.Drawing.Point(6, 40);
            this.notificationLabel.Name = "notificationLabel";
            this.notificationLabel.Size = new System.Drawing.Size(95, 12);
            this.notificationLabel.TabIndex = 0;
            this.notificationLabel.Text = "*notificationLabel";
            // 
            // numberOfFramesLabel
            // 
            this.numberOfFramesLabel.AutoSize = true;
            this.numberOfFramesLabel.Location = new System.Drawing.Point(114, 21);
            this.numberOfFramesLabel.Name = "numberOfFramesLabel";
            this.numberOfFramesLabel.Size = new System.Drawing.Size(125, 12);
            this.numberOfFramesLabel.TabIndex = 0;
            this.numberOfFramesLabel.Text = "*numberOfFramesLabel";
            // 
            // numberOfFramesTextBox
            // 
            this.numberOfFramesTextBox.Location = new System.Drawing.Point(8, 18);
            this.numberOfFramesTextBox.Name = "numberOfFramesTextBox";
            this.numberOfFramesTextBox.ReadOnly = true;
            this.numberOfFramesTextBox.Size = new System.Drawing.Size(100, 19);
            this.numberOfFramesTextBox.TabIndex = 0;
            this.numberOfFramesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // executeButton
            // 
            this.executeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.executeButton.Location = new System.Drawing.Point(426, 406);
            this.executeButton.Name = "executeButton";
            this.executeButton.Size = new System.Drawing.Size(100, 23);
            this.executeButton.TabIndex = 0;
            this.executeButton.Text = "*executeButton";
            this.executeButton.UseVisualStyleBackColor = true;
            this.executeButton.Click += new System.EventHandler(this.executeButton_Click);
            // 
            // DAPSaveRawMovieSettingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(644, 441);
            this.Controls.Add(this.executeButton);
            this.Controls.Add(this.outputRangeGroupBox);
            this.Controls.Add(this.outputFolderGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.outputSettingsControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPSaveRawMovieSettingDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DAPSaveRawMovieSettingDlg";
            this.Load += new System.EventHandler(this.DAPSaveRawMovieSettingDlg_Load);
            this.outputFolderGroupBox.ResumeLayout(false);
            this.outputFolderGroupBox.PerformLayout();
            this.outputRangeGroupBox.ResumeLayout(false);
            this.outputRangeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Selnevel.Jalletor.App.View.CustomControl.DAPSaveFileImageSizeControl outputSettingsControl;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox outputFolderGroupBox;
        private System.Windows.Forms.Button selectFolderButton;
        private System.Windows.Forms.TextBox outputFolderPathTextBox;
        private System.Windows.Forms.Label outputFolderLabel;
        private System.Windows.Forms.GroupBox outputRangeGroupBox;
        private System.Windows.Forms.Button executeButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel exampleTitleLabel;
        private System.Windows.Forms.TextBox exampleTextBox;
        private System.Windows.Forms.Button openSubDlgButton;
        private System.Windows.Forms.Label notificationLabel;
        private System.Windows.Forms.Label numberOfFramesLabel;
        private System.Windows.Forms.TextBox numberOfFramesTextBox;
    }
}
