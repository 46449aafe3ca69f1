namespace Selnevel.Jalletor.App.View.CustomControl
{
    partial class DAPSaveFileImageSizeControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.outputGroupBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.fileTypeLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.dpiLabel = new System.Windows.Forms.Label();
            this.fileTypeComboBox = new System.Windows.Forms.ComboBox();
            this.resolutionTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericTextBox();
            this.qualityLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.resolutionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.qualityTrackBar = new System.Windows.Forms.TrackBar();
            this.qualityValueLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelUpscalingDescript = new System.Windows.Forms.Label();
            this.upscalingCheckBox = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imageSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.exifInfoLevelComboBox = new System.Windows.Forms.ComboBox();
            this.referButton = new System.Windows.Forms.Button();
            this.exifInfoLevelLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.showRecipeDetailButton = new System.Windows.Forms.Button();
            this.recipeFilePathTextBox = new System.Windows.Forms.TextBox();
            this.recipeCheckBox = new System.Windows.Forms.CheckBox();
            this.iccCheckBox = new System.Windows.Forms.CheckBox();
            this.unitComboBox = new System.Windows.Forms.ComboBox();
            this.unitLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.pixelLabel = new System.Windows.Forms.Label();
            this.heightTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericTextBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.multiLabel = new System.Windows.Forms.Label();
            this.fixSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.widthTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericTextBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.outputGroupBox.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qualityTrackBar)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputGroupBox
            // 
            this.outputGroupBox.Controls.Add(this.flowLayoutPanel1);
            this.outputGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputGroupBox.Location = new System.Drawing.Point(0, 0);
            this.outputGroupBox.Name = "outputGroupBox";
            this.outputGroupBox.Size = new System.Drawing.Size(647, 285);
            this.outputGroupBox.TabIndex = 0;
            this.outputGroupBox.TabStop = false;
            this.outputGroupBox.Text = "*SaveOutputSetting";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 15);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(641, 267);
            this.flowLayoutPanel1.TabIndex = 26;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.fileTypeLabel);
            this.panel3.Controls.Add(this.dpiLabel);
            this.panel3.Controls.Add(this.fileTypeComboBox);
            this.panel3.Controls.Add(this.resolutionTextBox);
            this.panel3.Controls.Add(this.qualityLabel);
            this.panel3.Controls.Add(this.resolutionLabel);
            this.panel3.Controls.Add(this.qualityTrackBar);
            this.panel3.Controls.Add(this.qualityValueLabel);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(635, 50);
            this.panel3.TabIndex = 27;
            // 
            // fileTypeLabel
            // 
            this.fileTypeLabel.AutoSize = true;
            this.fileTypeLabel.LabelSize = new System.Drawing.Size(100, 17);
            this.fileTypeLabel.Location = new System.Drawing.Point(3, 3);
            this.fileTypeLabel.Margin = new System.Windows.Forms.Padding(3);
            this.fileTypeLabel.MaximumSize = new System.Drawing.Size(100, 17);
            this.fileTypeLabel.MinimumSize = new System.Drawing.Size(100, 17);
            this.fileTypeLabel.Name = "fileTypeLabel";
            this.fileTypeLabel.Size = new System.Drawing.Size(100, 17);
            this.fileTypeLabel.TabIndex = 0;
            this.fileTypeLabel.Text = "*SaveBatchFileType";
            this.fileTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpiLabel
            // 
            this.dpiLabel.AutoSize = true;
            this.dpiLabel.Location = new System.Drawing.Point(224, 31);
            this.dpiLabel.Name = "dpiLabel";
            this.dpiLabel.Size = new System.Drawing.Size(53, 12);
            this.dpiLabel.TabIndex = 7;
            this.dpiLabel.Text = "*SaveDpi";
            this.dpiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fileTypeComboBox
            // 
            this.fileTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fileTypeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fileTypeComboBox.FormattingEnabled = true;
            this.fileTypeComboBox.Location = new System.Drawing.Point(109, 0);
            this.fileTypeComboBox.Name = "fileTypeComboBox";
            this.fileTypeComboBox.Size = new System.Drawing.Size(265, 20);
            this.fileTypeComboBox.TabIndex = 1;
            // 
            // resolutionTextBox
            // 
            this.resolutionTextBox.AdjustDigitsFunc = null;
            this.resolutionTextBox.FormatString = null;
            this.resolutionTextBox.IsDecimal = false;
            this.resolutionTextBox.IsText = false;
            this.resolutionTextBox.Location = new System.Drawing.Point(149, 28);
            this.resolutionTextBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.resolutionTextBox.Maximum = 60000D;
            this.resolutionTextBox.Minimum = 1D;
            this.resolutionTextBox.Name = "resolutionTextBox";
            this.resolutionTextBox.Size = new System.Drawing.Size(69, 19);
            this.resolutionTextBox.TabIndex = 6;
            this.resolutionTextBox.Text = "350";
            this.resolutionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // qualityLabel
            // 
            this.qualityLabel.AutoSize = true;
            this.qualityLabel.LabelSize = new System.Drawing.Size(134, 17);
            this.qualityLabel.Location = new System.Drawing.Point(376, 3);
            this.qualityLabel.MaximumSize = new System.Drawing.Size(134, 17);
            this.qualityLabel.MinimumSize = new System.Drawing.Size(134, 17);
            this.qualityLabel.Name = "qualityLabel";
            this.qualityLabel.Size = new System.Drawing.Size(134, 17);
            this.qualityLabel.TabIndex = 2;
            this.qualityLabel.Text = "*SaveImageQuality";
            this.qualityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resolutionLabel
            // 
            this.resolutionLabel.AutoSize = true;
            this.resolutionLabel.LabelSize = new System.Drawing.Size(140, 17);
            this.resolutionLabel.Location = new System.Drawing.Point(3, 29);
            this.resolutionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.resolutionLabel.MaximumSize = new System.Drawing.Size(140, 17);
            this.resolutionLabel.MinimumSize = new System.Drawing.Size(140, 17);
            this.resolutionLabel.Name = "resolutionLabel";
            this.resolutionLabel.Size = new System.Drawing.Size(140, 17);
            this.resolutionLabel.TabIndex = 5;
            this.resolutionLabel.Text = "*SaveOutputResolution";
            this.resolutionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qualityTrackBar
            // 
            this.qualityTrackBar.AutoSize = false;
            this.qualityTrackBar.LargeChange = 1;
            this.qualityTrackBar.Location = new System.Drawing.Point(508, 3);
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
            this.qualityValueLabel.Location = new System.Drawing.Point(585, 5);
            this.qualityValueLabel.Name = "qualityValueLabel";
            this.qualityValueLabel.Size = new System.Drawing.Size(17, 12);
            this.qualityValueLabel.TabIndex = 4;
            this.qualityValueLabel.Text = "10";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelUpscalingDescript);
            this.panel1.Controls.Add(this.upscalingCheckBox);
            this.panel1.Location = new System.Drawing.Point(3, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 41);
            this.panel1.TabIndex = 0;
            // 
            // labelUpscalingDescript
            // 
            this.labelUpscalingDescript.AutoSize = true;
            this.labelUpscalingDescript.Location = new System.Drawing.Point(24, 24);
            this.labelUpscalingDescript.Name = "labelUpscalingDescript";
            this.labelUpscalingDescript.Size = new System.Drawing.Size(119, 12);
            this.labelUpscalingDescript.TabIndex = 26;
            this.labelUpscalingDescript.Text = "*UpscalingDescription";
            // 
            // upscalingCheckBox
            // 
            this.upscalingCheckBox.AutoSize = true;
            this.upscalingCheckBox.Location = new System.Drawing.Point(11, 4);
            this.upscalingCheckBox.Name = "upscalingCheckBox";
            this.upscalingCheckBox.Size = new System.Drawing.Size(80, 16);
            this.upscalingCheckBox.TabIndex = 25;
            this.upscalingCheckBox.Text = "*Upscaling";
            this.upscalingCheckBox.UseVisualStyleBackColor = true;
            this.upscalingCheckBox.CheckedChanged += new System.EventHandler(this.upscalingCheckBox_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.imageSizeCheckBox);
            this.panel2.Controls.Add(this.exifInfoLevelComboBox);
            this.panel2.Controls.Add(this.referButton);
            this.panel2.Controls.Add(this.exifInfoLevelLabel);
            this.panel2.Controls.Add(this.showRecipeDetailButton);
            this.panel2.Controls.Add(this.recipeFilePathTextBox);
            this.panel2.Controls.Add(this.recipeCheckBox);
            this.panel2.Controls.Add(this.iccCheckBox);
            this.panel2.Controls.Add(this.unitComboBox);
            this.panel2.Controls.Add(this.unitLabel);
            this.panel2.Controls.Add(this.pixelLabel);
            this.panel2.Controls.Add(this.heightTextBox);
            this.panel2.Controls.Add(this.heightLabel);
            this.panel2.Controls.Add(this.multiLabel);
            this.panel2.Controls.Add(this.fixSizeCheckBox);
            this.panel2.Controls.Add(this.widthTextBox);
            this.panel2.Controls.Add(this.widthLabel);
            this.panel2.Location = new System.Drawing.Point(3, 106);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(635, 159);
            this.panel2.TabIndex = 1;
            // 
            // imageSizeCheckBox
            // 
            this.imageSizeCheckBox.AutoSize = true;
            this.imageSizeCheckBox.Location = new System.Drawing.Point(10, 5);
            this.imageSizeCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.imageSizeCheckBox.Name = "imageSizeCheckBox";
            this.imageSizeCheckBox.Size = new System.Drawing.Size(89, 16);
            this.imageSizeCheckBox.TabIndex = 8;
            this.imageSizeCheckBox.Text = "*SaveResize";
            this.imageSizeCheckBox.UseVisualStyleBackColor = true;
            this.imageSizeCheckBox.CheckedChanged += new System.EventHandler(this.imageSizeCheckBox_CheckedChanged);
            // 
            // exifInfoLevelComboBox
            // 
            this.exifInfoLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.exifInfoLevelComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exifInfoLevelComboBox.FormattingEnabled = true;
            this.exifInfoLevelComboBox.Location = new System.Drawing.Point(211, 103);
            this.exifInfoLevelComboBox.Name = "exifInfoLevelComboBox";
            this.exifInfoLevelComboBox.Size = new System.Drawing.Size(397, 20);
            this.exifInfoLevelComboBox.TabIndex = 24;
            // 
            // referButton
            // 
            this.referButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.referButton.Enabled = false;
            this.referButton.Location = new System.Drawing.Point(1103, 102);
            this.referButton.Name = "referButton";
            this.referButton.Size = new System.Drawing.Size(133, 23);
            this.referButton.TabIndex = 22;
            this.referButton.Text = "*ButtonBrowse";
            this.referButton.UseVisualStyleBackColor = true;
            this.referButton.Visible = false;
            this.referButton.Click += new System.EventHandler(this.referButton_Click);
            // 
            // exifInfoLevelLabel
            // 
            this.exifInfoLevelLabel.AutoSize = true;
            this.exifInfoLevelLabel.LabelSize = new System.Drawing.Size(195, 17);
            this.exifInfoLevelLabel.Location = new System.Drawing.Point(10, 104);
            this.exifInfoLevelLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.exifInfoLevelLabel.MaximumSize = new System.Drawing.Size(195, 17);
            this.exifInfoLevelLabel.MinimumSize = new System.Drawing.Size(195, 17);
            this.exifInfoLevelLabel.Name = "exifInfoLevelLabel";
            this.exifInfoLevelLabel.Size = new System.Drawing.Size(195, 17);
            this.exifInfoLevelLabel.TabIndex = 23;
            this.exifInfoLevelLabel.Text = "*SaveExifInfoLevel";
            this.exifInfoLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // showRecipeDetailButton
            // 
            this.showRecipeDetailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showRecipeDetailButton.AutoSize = true;
            this.showRecipeDetailButton.Enabled = false;
            this.showRecipeDetailButton.Location = new System.Drawing.Point(460, 103);
            this.showRecipeDetailButton.Name = "showRecipeDetailButton";
            this.showRecipeDetailButton.Size = new System.Drawing.Size(150, 28);
            this.showRecipeDetailButton.TabIndex = 21;
            this.showRecipeDetailButton.Text = "*SaveBatchShow";
            this.showRecipeDetailButton.UseVisualStyleBackColor = true;
            this.showRecipeDetailButton.Visible = false;
            this.showRecipeDetailButton.Click += new System.EventHandler(this.showRecipeDetailButton_Click);
            // 
            // recipeFilePathTextBox
            // 
            this.recipeFilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.recipeFilePathTextBox.Enabled = false;
            this.recipeFilePathTextBox.Location = new System.Drawing.Point(18, 104);
            this.recipeFilePathTextBox.Name = "recipeFilePathTextBox";
            this.recipeFilePathTextBox.ReadOnly = true;
            this.recipeFilePathTextBox.Size = new System.Drawing.Size(590, 19);
            this.recipeFilePathTextBox.TabIndex = 20;
            this.recipeFilePathTextBox.TabStop = false;
            this.recipeFilePathTextBox.Visible = false;
            // 
            // recipeCheckBox
            // 
            this.recipeCheckBox.AutoSize = true;
            this.recipeCheckBox.Enabled = false;
            this.recipeCheckBox.Location = new System.Drawing.Point(460, 77);
            this.recipeCheckBox.Name = "recipeCheckBox";
            this.recipeCheckBox.Size = new System.Drawing.Size(149, 16);
            this.recipeCheckBox.TabIndex = 19;
            this.recipeCheckBox.Text = "*SaveBatchApplyRecipe";
            this.recipeCheckBox.UseVisualStyleBackColor = true;
            this.recipeCheckBox.Visible = false;
            this.recipeCheckBox.CheckedChanged += new System.EventHandler(this.recipeCheckBox_CheckedChanged);
            // 
            // iccCheckBox
            // 
            this.iccCheckBox.AutoSize = true;
            this.iccCheckBox.Checked = true;
            this.iccCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.iccCheckBox.Location = new System.Drawing.Point(10, 77);
            this.iccCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.iccCheckBox.Name = "iccCheckBox";
            this.iccCheckBox.Size = new System.Drawing.Size(137, 16);
            this.iccCheckBox.TabIndex = 18;
            this.iccCheckBox.Text = "*SaveEmbedIccProfile";
            this.iccCheckBox.UseVisualStyleBackColor = true;
            // 
            // unitComboBox
            // 
            this.unitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitComboBox.Enabled = false;
            this.unitComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.unitComboBox.FormattingEnabled = true;
            this.unitComboBox.Location = new System.Drawing.Point(523, 45);
            this.unitComboBox.Name = "unitComboBox";
            this.unitComboBox.Size = new System.Drawing.Size(85, 20);
            this.unitComboBox.TabIndex = 17;
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.LabelSize = new System.Drawing.Size(134, 17);
            this.unitLabel.Location = new System.Drawing.Point(383, 46);
            this.unitLabel.Margin = new System.Windows.Forms.Padding(3);
            this.unitLabel.MaximumSize = new System.Drawing.Size(134, 17);
            this.unitLabel.MinimumSize = new System.Drawing.Size(134, 17);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(134, 17);
            this.unitLabel.TabIndex = 16;
            this.unitLabel.Text = "*SaveUnit";
            this.unitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pixelLabel
            // 
            this.pixelLabel.AutoSize = true;
            this.pixelLabel.Location = new System.Drawing.Point(196, 48);
            this.pixelLabel.Name = "pixelLabel";
            this.pixelLabel.Size = new System.Drawing.Size(125, 12);
            this.pixelLabel.TabIndex = 15;
            this.pixelLabel.Text = "( 8 pixel ) × ( 8 pixel )";
            this.pixelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // heightTextBox
            // 
            this.heightTextBox.AdjustDigitsFunc = null;
            this.heightTextBox.Enabled = false;
            this.heightTextBox.FormatString = null;
            this.heightTextBox.IsDecimal = false;
            this.heightTextBox.IsText = false;
            this.heightTextBox.Location = new System.Drawing.Point(123, 45);
            this.heightTextBox.Maximum = 9999D;
            this.heightTextBox.Minimum = 8D;
            this.heightTextBox.Name = "heightTextBox";
            this.heightTextBox.Size = new System.Drawing.Size(67, 19);
            this.heightTextBox.TabIndex = 14;
            this.heightTextBox.Text = "8";
            this.heightTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(120, 27);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(65, 12);
            this.heightLabel.TabIndex = 13;
            this.heightLabel.Text = "*SizeHeight";
            this.heightLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // multiLabel
            // 
            this.multiLabel.AutoSize = true;
            this.multiLabel.Location = new System.Drawing.Point(102, 48);
            this.multiLabel.Name = "multiLabel";
            this.multiLabel.Size = new System.Drawing.Size(11, 12);
            this.multiLabel.TabIndex = 12;
            this.multiLabel.Text = "x";
            // 
            // fixSizeCheckBox
            // 
            this.fixSizeCheckBox.AutoSize = true;
            this.fixSizeCheckBox.Checked = true;
            this.fixSizeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fixSizeCheckBox.Enabled = false;
            this.fixSizeCheckBox.Location = new System.Drawing.Point(249, 7);
            this.fixSizeCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.fixSizeCheckBox.Name = "fixSizeCheckBox";
            this.fixSizeCheckBox.Size = new System.Drawing.Size(142, 16);
            this.fixSizeCheckBox.TabIndex = 9;
            this.fixSizeCheckBox.Text = "*SaveLockAspectRatio";
            this.fixSizeCheckBox.UseVisualStyleBackColor = true;
            this.fixSizeCheckBox.CheckedChanged += new System.EventHandler(this.fixSizeCheckBox_CheckedChanged);
            // 
            // widthTextBox
            // 
            this.widthTextBox.AdjustDigitsFunc = null;
            this.widthTextBox.Enabled = false;
            this.widthTextBox.FormatString = null;
            this.widthTextBox.IsDecimal = false;
            this.widthTextBox.IsText = false;
            this.widthTextBox.Location = new System.Drawing.Point(25, 45);
            this.widthTextBox.Maximum = 9999D;
            this.widthTextBox.Minimum = 8D;
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.Size = new System.Drawing.Size(67, 19);
            this.widthTextBox.TabIndex = 11;
            this.widthTextBox.Text = "8";
            this.widthTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(23, 27);
            this.widthLabel.Margin = new System.Windows.Forms.Padding(3);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(60, 12);
            this.widthLabel.TabIndex = 10;
            this.widthLabel.Text = "*SizeWidth";
            this.widthLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // DAPSaveFileImageSizeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.outputGroupBox);
            this.Name = "DAPSaveFileImageSizeControl";
            this.Size = new System.Drawing.Size(647, 285);
            this.outputGroupBox.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qualityTrackBar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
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
        private CustomControl.DAPNumericTextBox resolutionTextBox;
        private CustomControl.DAPNumericTextBox widthTextBox;
        private CustomControl.DAPNumericTextBox heightTextBox;
        private System.Windows.Forms.Button showRecipeDetailButton;
        private DAPRightAdjustLabel exifInfoLevelLabel;
        private System.Windows.Forms.ComboBox exifInfoLevelComboBox;
        private System.Windows.Forms.CheckBox upscalingCheckBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelUpscalingDescript;
    }
}
