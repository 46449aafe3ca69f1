namespace Selnevel.Jalletor.App.View.Dialog
{
    partial class DAPSaveRawMovieSettingSubDlg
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
            this.backwardRangeLabel = new System.Windows.Forms.Label();
            this.forwardRangeLabel = new System.Windows.Forms.Label();
            this.numberOfFramesTextBox = new System.Windows.Forms.TextBox();
            this.numberOfFramesLabel = new System.Windows.Forms.Label();
            this.notificationLabel = new System.Windows.Forms.Label();
            this.saveByRangeRadioButton = new System.Windows.Forms.RadioButton();
            this.saveByRawMovieInfoRadioButton = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.forwardRangeTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericTextBox();
            this.backwardRangeTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericTextBox();
            this.SuspendLayout();
            // 
            // backwardRangeLabel
            // 
            this.backwardRangeLabel.AutoSize = true;
            this.backwardRangeLabel.Location = new System.Drawing.Point(32, 37);
            this.backwardRangeLabel.Name = "backwardRangeLabel";
            this.backwardRangeLabel.Size = new System.Drawing.Size(118, 12);
            this.backwardRangeLabel.TabIndex = 0;
            this.backwardRangeLabel.Text = "*backwardRangeLabel";
            // 
            // forwardRangeLabel
            // 
            this.forwardRangeLabel.AutoSize = true;
            this.forwardRangeLabel.Location = new System.Drawing.Point(32, 62);
            this.forwardRangeLabel.Name = "forwardRangeLabel";
            this.forwardRangeLabel.Size = new System.Drawing.Size(108, 12);
            this.forwardRangeLabel.TabIndex = 0;
            this.forwardRangeLabel.Text = "*forwardRangeLabel";
            // 
            // numberOfFramesTextBox
            // 
            this.numberOfFramesTextBox.Location = new System.Drawing.Point(300, 106);
            this.numberOfFramesTextBox.Name = "numberOfFramesTextBox";
            this.numberOfFramesTextBox.ReadOnly = true;
            this.numberOfFramesTextBox.Size = new System.Drawing.Size(100, 19);
            this.numberOfFramesTextBox.TabIndex = 6;
            this.numberOfFramesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numberOfFramesLabel
            // 
            this.numberOfFramesLabel.AutoSize = true;
            this.numberOfFramesLabel.Location = new System.Drawing.Point(32, 109);
            this.numberOfFramesLabel.Name = "numberOfFramesLabel";
            this.numberOfFramesLabel.Size = new System.Drawing.Size(125, 12);
            this.numberOfFramesLabel.TabIndex = 0;
            this.numberOfFramesLabel.Text = "*numberOfFramesLabel";
            // 
            // notificationLabel
            // 
            this.notificationLabel.AutoSize = true;
            this.notificationLabel.Location = new System.Drawing.Point(12, 137);
            this.notificationLabel.Name = "notificationLabel";
            this.notificationLabel.Size = new System.Drawing.Size(95, 12);
            this.notificationLabel.TabIndex = 0;
            this.notificationLabel.Text = "*notificationLabel";
            // 
            // saveByRangeRadioButton
            // 
            this.saveByRangeRadioButton.AutoSize = true;
            this.saveByRangeRadioButton.Checked = true;
            this.saveByRangeRadioButton.Location = new System.Drawing.Point(12, 12);
            this.saveByRangeRadioButton.Name = "saveByRangeRadioButton";
            this.saveByRangeRadioButton.Size = new System.Drawing.Size(162, 16);
            this.saveByRangeRadioButton.TabIndex = 2;
            this.saveByRangeRadioButton.TabStop = true;
            this.saveByRangeRadioButton.Text = "*saveByRangeRadioButton";
            this.saveByRangeRadioButton.UseVisualStyleBackColor = true;
            // 
            // saveByRawMovieInfoRadioButton
            // 
            this.saveByRawMovieInfoRadioButton.AutoSize = true;
            this.saveByRawMovieInfoRadioButton.Location = new System.Drawing.Point(12, 84);
            this.saveByRawMovieInfoRadioButton.Name = "saveByRawMovieInfoRadioButton";
            this.saveByRawMovieInfoRadioButton.Size = new System.Drawing.Size(201, 16);
            this.saveByRawMovieInfoRadioButton.TabIndex = 5;
            this.saveByRawMovieInfoRadioButton.TabStop = true;
            this.saveByRawMovieInfoRadioButton.Text = "*saveByRawMovieInfoRadioButton";
            this.saveByRawMovieInfoRadioButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(402, 156);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "*cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(296, 156);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "*okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // forwardRangeTextBox
            // 
            this.forwardRangeTextBox.AdjustDigitsFunc = null;
            this.forwardRangeTextBox.FormatString = null;
            this.forwardRangeTextBox.IsDecimal = false;
            this.forwardRangeTextBox.IsText = false;
            this.forwardRangeTextBox.Location = new System.Drawing.Point(300, 59);
            this.forwardRangeTextBox.Maximum = ((double)(10D));
            this.forwardRangeTextBox.Minimum = ((double)(0D));
            this.forwardRangeTextBox.Name = "forwardRangeTextBox";
            this.forwardRangeTextBox.Size = new System.Drawing.Size(100, 19);
            this.forwardRangeTextBox.TabIndex = 4;
            this.forwardRangeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.forwardRangeTextBox.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // backwardRangeTextBox
            // 
            this.backwardRangeTextBox.AdjustDigitsFunc = null;
            this.backwardRangeTextBox.FormatString = null;
            this.backwardRangeTextBox.IsDecimal = false;
            this.backwardRangeTextBox.IsText = false;
            this.backwardRangeTextBox.Location = new System.Drawing.Point(300, 34);
            this.backwardRangeTextBox.Maximum = ((double)(10D));
            this.backwardRangeTextBox.Minimum = ((double)(0D));
            this.backwardRangeTextBox.Name = "backwardRangeTextBox";
            this.backwardRangeTextBox.Size = new System.Drawing.Size(100, 19);
            this.backwardRangeTextBox.TabIndex = 3;
            this.backwardRangeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.backwardRangeTextBox.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // DAPSaveRawMovieSettingSubDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(514, 191);
            this.Controls.Add(this.forwardRangeTextBox);
            this.Controls.Add(this.backwardRangeTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveByRawMovieInfoRadioButton);
            this.Controls.Add(this.saveByRangeRadioButton);
            this.Controls.Add(this.notificationLabel);
            this.Controls.Add(this.numberOfFramesLabel);
            this.Controls.Add(this.numberOfFramesTextBox);
            this.Controls.Add(this.forwardRangeLabel);
            this.Controls.Add(this.backwardRangeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPSaveRawMovieSettingSubDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DAPSaveRawMovieSettingSubDlg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
 
        private System.Windows.Forms.Label backwardRangeLabel;
        private System.Windows.Forms.Label forwardRangeLabel;
        private System.Windows.Forms.TextBox numberOfFramesTextBox;
        private System.Windows.Forms.Label numberOfFramesLabel;
        private System.Windows.Forms.Label notificationLabel;
        private System.Windows.Forms.RadioButton saveByRangeRadioButton;
        private System.Windows.Forms.RadioButton saveByRawMovieInfoRadioButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private CustomControl.DAPNumericTextBox backwardRangeTextBox;
        private CustomControl.DAPNumericTextBox forwardRangeTextBox;
        #endregion
    }
}
