namespace Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl
{
    partial class DAPSaveFileImageSizeControl
    {
        
        private System.ComponentModel.IContainer components = null;

        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        
        private void InitializeComponent()
        {
            this.outputGroupBox = new System.Windows.Forms.GroupBox();
            this.exifInfoLevelComboBox = new System.Windows.Forms.ComboBox();
            this.exifInfoLevelLabel = new Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl.DAPRightAdjustLabel();
            this.fileTypeLabel = new Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl.DAPRightAdjustLabel();
            this.fileTypeComboBox = new System.Windows.Forms.ComboBox();
            this.qualityLabel = new Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl.DAPRightAdjustLabel();
            this.qualityTrackBar = new System.Windows.Forms.TrackBar();
            this.qualityValueLabel = new System.Windows.Forms.Label();
            this.resolutionLabel = new Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl.DAPRightAdjustLabel();
            this.resolutionTextBox = new Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl.DAPNumericTextBox();
            this.dpiLabel = new System.Windows.Forms.Label();
            this.imageSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.fixSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.widthTextBox = new Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl.DAPNumericTextBox();
            this.multiLabel = new System.Windows.Forms.Label();
            this.heightLabel = new System.Windows.Forms.Label();
            this.heightTextBox = new Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl.DAPNumericTextBox();
            this.pixelLabel = new System.Windows.Forms.Label();
            this.unitLabel = new Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl.DAPRightAdjustLabel();
            this.unitComboBox = new System.Windows.Forms.ComboBox();
            this.iccCheckBox = new System.Windows.Forms.CheckBox();
            this.recipeCheckBox = new System.Windows.Forms.CheckBox();
            this.recipeFilePathTextBox = new System.Windows.Forms.TextBox();
            this.showRecipeDetailButton = new System.Windows.Forms.Button();
            this.referButton = new System.Windows.Forms.Button();
            this.outputGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qualityTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // outputGroupBox
            // 
            this.outputGroupBox.Controls.Add(this.exifInfoLevelComboBox);
            this.outputGroupBox.Controls.Add(this.exifInfoLevelLabel);
            this.outputGroupBox.Controls.Add(this.fileTypeLabel);
            this.outputGroupBox.Controls.Add(this.fileTypeComboBox);
            this.outputGroupBox.Controls.Add(this.qualityLabel);
            this.outputGroupBox.Controls.Add(this.qualityTrackBar);
            this.outputGroupBox.Controls.Add(this.qualityValueLabel);
            this.outputGroupBox.Controls.Add(this.resolutionLabel);
            this.outputGroupBox.Controls.Add(this.resolutionTextBox);
            this.outputGroupBox.Controls.Add(this.dpiLabel);
            this.outputGroupBox.Controls.Add(this.imageSizeCheckBox);
            this.outputGroupBox.Controls.Add(this.fixSizeCheckBox);
            this.outputGroupBox.Controls.Add(this.widthLabel);
            this.outputGroupBox.Controls.Add(this.widthTextBox);
            this.outputGroupBox.Controls.Add(this.multiLabel);
            this.outputGroupBox.Controls.Add(this.heightLabel);
            this.outputGroupBox.Controls.Add(this.heightTextBox);
            this.outputGroupBox.Controls.Add(this.pixelLabel);
            this.outputGroupBox.Controls.Add(this.unitLabel);
            this.outputGroupBox.Controls.Add(this.unitComboBox);
            this.outputGroupBox.Controls.Add(this.iccCheckBox);
            this.outputGroupBox.Controls.Add(this.recipeCheckBox);
            this.outputGroupBox.Controls.Add(this.recipeFilePathTextBox);
            this.outputGroupBox.Controls.Add(this.showRecipeDetailButton);
            this.outputGroupBox.Controls.Add(this.referButton);
            this.outputGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputGroupBox.Location = new System.Drawing.Point(0, 0);
            this.outputGroupBox.Name = "outputGroupBox";
            this.outputGroupBox.Size = new System.Drawing.Size(840, 381);
            this.outputGroupBox.TabIndex = 0;
            this.outputGroupBox.TabStop = false;
            this.outputGroupBox.Text = "*SaveOutputSetting";
            // 
            // exifInfoLevelComboBox
            // 
            this.exifInfoLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.exifInfoLevelComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exifInfoLevelComboBox.FormattingEnabled = true;
            this.exifInfoLevelComboBox.Location = new System.Drawing.Point(211, 176);
            this.exifInfoLevelComboBox.Name = "exifInfoLevelComboBox";
            this.exifInfoLevelComboBox.Size = new System.Drawing.Size(397, 26);
            this.exifInfoLevelComboBox.TabIndex = 24;
            // 
            // exifInfoLevelLabel
            // 
            this.exifInfoLevelLabel.AutoSize = true;
            this.exifInfoLevelLabel.LabelSize = new System.Drawing.Size(195, 17);
            this.exifInfoLevelLabel.Location = new System.Drawing.Point(10, 177);
            this.exifInfoLevelLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.exifInfoLevelLabel.MaximumSize = new System.Drawing.Size(195, 17);
            this.exifInfoLevelLabel.MinimumSize = new System.Drawing.Size(195, 17);
            this.exifInfoLevelLabel.Name = "exifInfoLevelLabel";
            this.exifInfoLevelLabel.Size = new System.Drawing.Size(195, 17);
            this.exifInfoLevelLabel.TabIndex = 23;
            this.exifInfoLevelLabel.Text = "*SaveExifInfoLevel";
            this.exifInfoLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fileTypeLabel
            // 
            this.fileTypeLabel.AutoSize = true;
            this.fileTypeLabel.LabelSize = new System.Drawing.Size(100, 17);
            this.fileTypeLabel.Location = new System.Drawing.Point(10, 20);
            this.fileTypeLabel.Margin = new System.Windows.Forms.Padding(3);
            this.fileTypeLabel.MaximumSize = new System.Drawing.Size(100, 17);
            this.fileTypeLabel.MinimumSize = new System.Drawing.Size(100, 17);
            this.fileTypeLabel.Name = "fileTypeLabel";
            this.fileTypeLabel.Size = new System.Drawing.Size(100, 17);
            this.fileTypeLabel.TabIndex = 0;
            this.fileTypeLabel.Text = "*SaveBatchFileType";
            this.fileTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fileTypeComboBox
            // 
            this.fileTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fileTypeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fileTypeComboBox.FormattingEnabled = true;
            this.fileTypeComboBox.Location = new System.Drawing.Point(116, 17);
            this.fileTypeComboBox.Name = "fileTypeComboBox";
            this.fileTypeComboBox.Size = new System.Drawing.Size(265, 26);
            this.fileTypeComboBox.TabIndex = 1;
            // 
            // qualityLabel
            // 
            this.qualityLabel.AutoSize = true;
            this.qualityLabel.LabelSize = new System.Drawing.Size(134, 17);
            this.qualityLabel.Location = new System.Drawing.Point(383, 20);
            this.qualityLabel.MaximumSize = new System.Drawing.Size(134, 17);
            this.qualityLabel.MinimumSize = new System.Drawing.Size(134, 17);
            this.qualityLabel.Name = "qualityLabel";
            this.qualityLabel.Size = new System.Drawing.Size(134, 17);
            this.qualityLabel.TabIndex = 2;
            this.qualityLabel.Text = "*SaveImageQuality";
            this.qualityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qualityTrackBar
            // 
            this.qualityTrackBar.AutoSize = false;
            this.qualityTrackBar.LargeChange = 1;
            this.qualityTrackBar.Location = new System.Drawing.Point(515, 20);
            this.qualityTrackBar.Minimum = 1;
            this.qualityTrackBar.Name = "qualityTrackBar";
            this.qualityTrackBar.Size = new System.Drawing.Size(71, 20);
            this.qualityTrackBar.TabIndex = 3;
            this.qualityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.qualityTrackBar.Value = 10;
            this.qualityTrackBar.Scroll += new System.EventHandler(this.qualityTrackBar_Scroll);
            // 
            // qualityValueLabel
            // 
            this.qualityValueLabel.AutoSize = true;
            this.qualityValueLabel.Location = new System.Drawing.Point(592, 22);
            this.qualityValueLabel.Name = "qualityValueLabel";
            this.qualityValueLabel.Size = new System.Drawing.Size(26, 18);
            this.qualityValueLabel.TabIndex = 4;
            this.qualityValueLabel.Text = "10";
            // 
            // resolutionLabel
            // 
            this.resolutionLabel.AutoSize = true;
            this.resolutionLabel.LabelSize = new System.Drawing.Size(140, 17);
            this.resolutionLabel.Location = new System.Drawing.Point(10, 46);
            this.resolutionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.resolutionLabel.MaximumSize = new System.Drawing.Size(140, 17);
            this.resolutionLabel.MinimumSize = new System.Drawing.Size(140, 17);
            this.resolutionLabel.Name = "resolutionLabel";
            this.resolutionLabel.Size = new System.Drawing.Size(140, 17);
            this.resolutionLabel.TabIndex = 5;
            this.resolutionLabel.Text = "*SaveOutputResolution";
            this.resolutionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resolutionTextBox
            // 
            this.resolutionTextBox.AdjustDigitsFunc = null;
            this.resolutionTextBox.FormatString = null;
            this.resolutionTextBox.IsDecimal = false;
            this.resolutionTextBox.IsText = false;
            this.resolutionTextBox.Location = new System.Drawing.Point(156, 45);
            this.resolutionTextBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.resolutionTextBox.Maximum = 60000D;
            this.resolutionTextBox.Minimum = 1D;
            this.resolutionTextBox.Name = "resolutionTextBox";
            this.resolutionTextBox.Size = new System.Drawing.Size(69, 25);
            this.resolutionTextBox.TabIndex = 6;
            this.resolutionTextBox.Text = "350";
            this.resolutionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dpiLabel
            // 
            this.dpiLabel.AutoSize = true;
            this.dpiLabel.Location = new System.Drawing.Point(231, 48);
            this.dpiLabel.Name = "dpiLabel";
            this.dpiLabel.Size = new System.Drawing.Size(80, 18);
            this.dpiLabel.TabIndex = 7;
            this.dpiLabel.Text = "*SaveDpi";
            this.dpiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageSizeCheckBox
            // 
            this.imageSizeCheckBox.AutoSize = true;
            this.imageSizeCheckBox.Location = new System.Drawing.Point(10, 78);
            this.imageSizeCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.imageSizeCheckBox.Name = "imageSizeCheckBox";
            this.imageSizeCheckBox.Size = new System.Drawing.Size(130, 22);
            this.imageSizeCheckBox.TabIndex = 8;
            this.imageSizeCheckBox.Text = "*SaveResize";
            this.imageSizeCheckBox.UseVisualStyleBackColor = true;
            this.imageSizeCheckBox.CheckedChanged += new System.EventHandler(this.imageSizeCheckBox_CheckedChanged);
            // 
            // fixSizeCheckBox
            // 
            this.fixSizeCheckBox.AutoSize = true;
            this.fixSizeCheckBox.Checked = true;
            this.fixSizeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fixSizeCheckBox.Enabled = false;
            this.fixSizeCheckBox.Location = new System.Drawing.Point(249, 80);
            this.fixSizeCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.fixSizeCheckBox.Name = "fixSizeCheckBox";
            this.fixSizeCheckBox.Size = new System.Drawing.Size(208, 22);
            this.fixSizeCheckBox.TabIndex = 9;
            this.fixSizeCheckBox.Text = "*SaveLockAspectRatio";
            this.fixSizeCheckBox.UseVisualStyleBackColor = true;
            this.fixSizeCheckBox.CheckedChanged += new System.EventHandler(this.fixSizeCheckBox_CheckedChanged);
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(23, 100);
            this.widthLabel.Margin = new System.Windows.Forms.Padding(3);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(90, 18);
            this.widthLabel.TabIndex = 10;
            this.widthLabel.Text = "*SizeWidth";
            this.widthLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // widthTextBox
            // 
            this.widthTextBox.AdjustDigitsFunc = null;
            this.widthTextBox.Enabled = false;
            this.widthTextBox.FormatString = null;
            this.widthTextBox.IsDecimal = false;
            this.widthTextBox.IsText = false;
            this.widthTextBox.Location = new System.Drawing.Point(25, 118);
            this.widthTextBox.Maximum = 9999D;
            this.widthTextBox.Minimum = 8D;
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.Size = new System.Drawing.Size(67, 25);
            this.widthTextBox.TabIndex = 11;
            this.widthTextBox.Text = "8";
            this.widthTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // multiLabel
            // 
            this.multiLabel.AutoSize = true;
            this.multiLabel.Location = new System.Drawing.Point(102, 121);
            this.multiLabel.Name = "multiLabel";
            this.multiLabel.Size = new System.Drawing.Size(16, 18);
            this.multiLabel.TabIndex = 12;
            this.multiLabel.Text = "x";
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(120, 100);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(97, 18);
            this.heightLabel.TabIndex = 13;
            this.heightLabel.Text = "*SizeHeight";
            this.heightLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // heightTextBox
            // 
            this.heightTextBox.AdjustDigitsFunc = null;
            this.heightTextBox.Enabled = false;
            this.heightTextBox.FormatString = null;
            this.heightTextBox.IsDecimal = false;
            this.heightTextBox.IsText = false;
            this.heightTextBox.Location = new System.Drawing.Point(123, 118);
            this.heightTextBox.Maximum = 9999D;
            this.heightTextBox.Minimum = 8D;
            this.heightTextBox.Name = "heightTextBox";
            this.heightTextBox.Size = new System.Drawing.Size(67, 25);
            this.heightTextBox.TabIndex = 14;
            this.heightTextBox.Text = "8";
            this.heightTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pixelLabel
            // 
            this.pixelLabel.AutoSize = true;
            this.pixelLabel.Location = new System.Drawing.Point(196, 121);
            this.pixelLabel.Name = "pixelLabel";
            this.pixelLabel.Size = new System.Drawing.Size(172, 18);
            this.pixelLabel.TabIndex = 15;
            this.pixelLabel.Text = "( 8 pixel ) × ( 8 pixel )";
            this.pixelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.LabelSize = new System.Drawing.Size(134, 17);
            this.unitLabel.Location = new System.Drawing.Point(383, 119);
            this.unitLabel.Margin = new System.Windows.Forms.Padding(3);
            this.unitLabel.MaximumSize = new System.Drawing.Size(134, 17);
            this.unitLabel.MinimumSize = new System.Drawing.Size(134, 17);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(134, 17);
            this.unitLabel.TabIndex = 16;
            this.unitLabel.Text = "*SaveUnit";
            this.unitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // unitComboBox
            // 
            this.unitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitComboBox.Enabled = false;
            this.unitComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.unitComboBox.FormattingEnabled = true;
            this.unitComboBox.Location = new System.Drawing.Point(523, 118);
            this.unitComboBox.Name = "unitComboBox";
            this.unitComboBox.Size = new System.Drawing.Size(85, 26);
            this.unitComboBox.TabIndex = 17;
            // 
            // iccCheckBox
            // 
            this.iccCheckBox.AutoSize = true;
            this.iccCheckBox.Checked = true;
            this.iccCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.iccCheckBox.Location = new System.Drawing.Point(10, 150);
            this.iccCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.iccCheckBox.Name = "iccCheckBox";
            this.iccCheckBox.Size = new System.Drawing.Size(201, 22);
            this.iccCheckBox.TabIndex = 18;
            this.iccCheckBox.Text = "*SaveEmbedIccProfile";
            this.iccCheckBox.UseVisualStyleBackColor = true;
            // 
            // recipeCheckBox
            // 
            this.recipeCheckBox.AutoSize = true;
            this.recipeCheckBox.Enabled = false;
            this.recipeCheckBox.Location = new System.Drawing.Point(460, 150);
            this.recipeCheckBox.Name = "recipeCheckBox";
            this.recipeCheckBox.Size = new System.Drawing.Size(218, 22);
            this.recipeCheckBox.TabIndex = 19;
            this.recipeCheckBox.Text = "*SaveBatchApplyRecipe";
            this.recipeCheckBox.UseVisualStyleBackColor = true;
            this.recipeCheckBox.Visible = false;
            this.recipeCheckBox.CheckedChanged += new System.EventHandler(this.recipeCheckBox_CheckedChanged);
            // 
            // recipeFilePathTextBox
            // 
            this.recipeFilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recipeFilePathTextBox.Enabled = false;
            this.recipeFilePathTextBox.Location = new System.Drawing.Point(18, 177);
            this.recipeFilePathTextBox.Name = "recipeFilePathTextBox";
            this.recipeFilePathTextBox.ReadOnly = true;
            this.recipeFilePathTextBox.Size = new System.Drawing.Size(671, 25);
            this.recipeFilePathTextBox.TabIndex = 20;
            this.recipeFilePathTextBox.TabStop = false;
            this.recipeFilePathTextBox.Visible = false;
            // 
            // showRecipeDetailButton
            // 
            this.showRecipeDetailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showRecipeDetailButton.AutoSize = true;
            this.showRecipeDetailButton.Enabled = false;
            this.showRecipeDetailButton.Location = new System.Drawing.Point(540, 172);
            this.showRecipeDetailButton.Name = "showRecipeDetailButton";
            this.showRecipeDetailButton.Size = new System.Drawing.Size(150, 28);
            this.showRecipeDetailButton.TabIndex = 21;
            this.showRecipeDetailButton.Text = "*SaveBatchShow";
            this.showRecipeDetailButton.UseVisualStyleBackColor = true;
            this.showRecipeDetailButton.Visible = false;
            this.showRecipeDetailButton.Click += new System.EventHandler(this.showRecipeDetailButton_Click);
            // 
            // referButton
            // 
            this.referButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.referButton.Enabled = false;
            this.referButton.Location = new System.Drawing.Point(695, 175);
            this.referButton.Name = "referButton";
            this.referButton.Size = new System.Drawing.Size(133, 23);
            this.referButton.TabIndex = 22;
            this.referButton.Text = "*ButtonBrowse";
            this.referButton.UseVisualStyleBackColor = true;
            this.referButton.Visible = false;
            this.referButton.Click += new System.EventHandler(this.referButton_Click);
            // 
            // DAPSaveFileImageSizeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.outputGroupBox);
            this.Name = "DAPSaveFileImageSizeControl";
            this.Size = new System.Drawing.Size(840, 381);
            this.outputGroupBox.ResumeLayout(false);
            this.outputGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qualityTrackBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox outputGroupBox;
        private System.Windows.Forms.CheckBox iccCheckBox;
        private System.Windows.Forms.Label dpiLabel;
        private DAPRightAdjustLabel resolutionLabel;
        private System.Windows.Forms.ComboBox unitComboBox;
        private System.Windows.Forms.CheckBox fixSizeCheckBox;
        private System.Windows.Forms.CheckBox imageSizeCheckBox;
        private DAPRightAdjustLabel unitLabel;
        private System.Windows.Forms.Label heightLabel;
        private System.Windows.Forms.Label multiLabel;
        private System.Windows.Forms.Label widthLabel;
        private System.Windows.Forms.Label pixelLabel;
        private System.Windows.Forms.Button referButton;
        private System.Windows.Forms.TextBox recipeFilePathTextBox;
        private System.Windows.Forms.TrackBar qualityTrackBar;
        private System.Windows.Forms.ComboBox fileTypeComboBox;
        private System.Windows.Forms.CheckBox recipeCheckBox;
        private System.Windows.Forms.Label qualityValueLabel;
        private DAPRightAdjustLabel qualityLabel;
        private DAPRightAdjustLabel fileTypeLabel;
        private DAPNumericTextBox resolutionTextBox;
        private DAPNumericTextBox widthTextBox;
        private DAPNumericTextBox heightTextBox;
        private System.Windows.Forms.Button showRecipeDetailButton;
        private DAPRightAdjustLabel exifInfoLevelLabel;
        private System.Windows.Forms.ComboBox exifInfoLevelComboBox;
    }
}
