using Selnevel.Jalletor.App.View.CustomControl;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
    public partial class DAPToolPaletteSettingView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorSpaceLabel = new DAPLabel();
            this.colorSpaceComboBox = new DAPComboBox();
            this.clearColorSpaceButton = new DAPBitmapButton();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.softProofSeparator = new System.Windows.Forms.GroupBox();
            this.enableSoftProofCheckBox = new DAPCheckBox();
            this.profileLabel = new DAPLabel();
            this.usePrinterProfileRadioButton = new DAPRadioButton();
            this.useCMYKProfileRadioButton = new DAPRadioButton();
            this.profileTextBox = new System.Windows.Forms.TextBox();
            this.colorProfileSettingButton = new DAPBitmapButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cRAWLabel = new DAPLabel();
            this.cRAWComboBox = new DAPComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.processingModeLabel = new DAPLabel();
            this.processingModePanel = new System.Windows.Forms.Panel();
            this.sdrRadioButton = new DAPRadioButton();
            this.hdrRadioButton = new DAPRadioButton();
            this.markedFrameNoGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.speedFirstModePanel = new System.Windows.Forms.Panel();
            this.qualityFirstRadioButton = new DAPRadioButton();
            this.speedFirstRadioButton = new DAPRadioButton();
            this.speedFirstModeLabel = new DAPLabel();
            this.frameNoPanel = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.frameNoLabel = new DAPLabel();
            this.moveToNextFrameButton = new DAPBitmapButton();
            this.moveToPreviousFrameButton = new DAPBitmapButton();
            this.markedFrameNoTrackBar = new DAPTrackBarEx();
            this.markedFrameNoLabel = new DAPLabel();
            this.groupBox1.SuspendLayout();
            this.processingModePanel.SuspendLayout();
            this.markedFrameNoGroupBox.SuspendLayout();
            this.speedFirstModePanel.SuspendLayout();
            this.frameNoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.markedFrameNoTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // colorSpaceLabel
            // 
            this.colorSpaceLabel.AutoSize = true;
            this.colorSpaceLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.colorSpaceLabel.ForeColor = System.Drawing.Color.White;
            this.colorSpaceLabel.Location = new System.Drawing.Point(3, 61);
            this.colorSpaceLabel.Name = "colorSpaceLabel";
            this.colorSpaceLabel.Size = new System.Drawing.Size(94, 12);
            this.colorSpaceLabel.TabIndex = 0;
            this.colorSpaceLabel.Text = "*WorkColorSpace";
            // 
            // colorSpaceComboBox
            // 
            this.colorSpaceComboBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.colorSpaceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorSpaceComboBox.Enabled = false;
            this.colorSpaceComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorSpaceComboBox.FormattingEnabled = true;
            this.colorSpaceComboBox.Location = new System.Drawing.Point(3, 83);
            this.colorSpaceComboBox.Name = "colorSpaceComboBox";
            this.colorSpaceComboBox.Size = new System.Drawing.Size(292, 20);
            this.colorSpaceComboBox.TabIndex = 2;
            this.colorSpaceComboBox.Tag = "";
            // 
            // clearColorSpaceButton
            // 
            this.clearColorSpaceButton.BorderColor = System.Drawing.Color.Empty;
            this.clearColorSpaceButton.Down = false;
            this.clearColorSpaceButton.DrawBorder = false;
            this.clearColorSpaceButton.Enabled = false;
            this.clearColorSpaceButton.IconDisable = null;
            this.clearColorSpaceButton.IconDown = null;
            this.clearColorSpaceButton.IconHover = null;
            this.clearColorSpaceButton.IconNormal = null;
            this.clearColorSpaceButton.IconOffest = -1;
            this.clearColorSpaceButton.IconTextMargin = 0;
            this.clearColorSpaceButton.IsChecked = false;
            this.clearColorSpaceButton.IsValiableWidth = false;
            this.clearColorSpaceButton.Location = new System.Drawing.Point(231, 57);
            this.clearColorSpaceButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearColorSpaceButton.Name = "clearColorSpaceButton";
            this.clearColorSpaceButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearColorSpaceButton.NormalDisableImageLeft = null;
            this.clearColorSpaceButton.NormalDisableImageRight = null;
            this.clearColorSpaceButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearColorSpaceButton.NormalDownImageLeft = null;
            this.clearColorSpaceButton.NormalDownImageRight = null;
            this.clearColorSpaceButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearColorSpaceButton.NormalHoverImageLeft = null;
            this.clearColorSpaceButton.NormalHoverImageRight = null;
            this.clearColorSpaceButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearColorSpaceButton.NormalImageLeft = null;
            this.clearColorSpaceButton.NormalImageRight = null;
            this.clearColorSpaceButton.SelectDisableImage = null;
            this.clearColorSpaceButton.SelectDisableImageLeft = null;
            this.clearColorSpaceButton.SelectDisableImageRight = null;
            this.clearColorSpaceButton.SelectDownImage = null;
            this.clearColorSpaceButton.SelectDownImageLeft = null;
            this.clearColorSpaceButton.SelectDownImageRight = null;
            this.clearColorSpaceButton.Selected = false;
            this.clearColorSpaceButton.SelectHoverImage = null;
            this.clearColorSpaceButton.SelectHoverImageLeft = null;
            this.clearColorSpaceButton.SelectHoverImageRight = null;
            this.clearColorSpaceButton.SelectImage = null;
            this.clearColorSpaceButton.SelectImageLeft = null;
            this.clearColorSpaceButton.SelectImageRight = null;
            this.clearColorSpaceButton.Size = new System.Drawing.Size(64, 20);
            this.clearColorSpaceButton.TabIndex = 1;
            this.clearColorSpaceButton.Tag = "ClearDigitalExposure";
            this.clearColorSpaceButton.Toggle = false;
            this.clearColorSpaceButton.UseVisualStyleBackColor = true;
            this.clearColorSpaceButton.VisibleText = false;
            this.clearColorSpaceButton.Click += new System.EventHandler(this.ClearColorSpace_Click);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.Red;
            this.bottomPanel.Location = new System.Drawing.Point(0, 465);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(298, 10);
            this.bottomPanel.TabIndex = 0;
            this.bottomPanel.Visible = false;
            // 
            // softProofSeparator
            // 
            this.softProofSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.softProofSeparator.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.softProofSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.softProofSeparator.Location = new System.Drawing.Point(3, 109);
            this.softProofSeparator.Name = "softProofSeparator";
            this.softProofSeparator.Size = new System.Drawing.Size(292, 2);
            this.softProofSeparator.TabIndex = 0;
            this.softProofSeparator.TabStop = false;
            // 
            // enableSoftProofCheckBox
            // 
            this.enableSoftProofCheckBox.AutoSize = true;
            this.enableSoftProofCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.enableSoftProofCheckBox.Checked = true;
            this.enableSoftProofCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableSoftProofCheckBox.ForeColor = System.Drawing.Color.White;
            this.enableSoftProofCheckBox.Location = new System.Drawing.Point(3, 117);
            this.enableSoftProofCheckBox.Name = "enableSoftProofCheckBox";
            this.enableSoftProofCheckBox.Size = new System.Drawing.Size(112, 16);
            this.enableSoftProofCheckBox.TabIndex = 3;
            this.enableSoftProofCheckBox.Text = "*EnableSoftProof";
            this.enableSoftProofCheckBox.UseVisualStyleBackColor = false;
            // 
            // profileLabel
            // 
            this.profileLabel.AutoSize = true;
            this.profileLabel.ForeColor = System.Drawing.Color.White;
            this.profileLabel.Location = new System.Drawing.Point(3, 143);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Size = new System.Drawing.Size(44, 12);
            this.profileLabel.TabIndex = 0;
            this.profileLabel.Text = "*Profile";
            // 
            // usePrinterProfileRadioButton
            // 
            this.usePrinterProfileRadioButton.AutoSize = true;
            this.usePrinterProfileRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.usePrinterProfileRadioButton.Checked = true;
            this.usePrinterProfileRadioButton.ForeColor = System.Drawing.Color.White;
            this.usePrinterProfileRadioButton.Location = new System.Drawing.Point(8, 190);
            this.usePrinterProfileRadioButton.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.usePrinterProfileRadioButton.Name = "usePrinterProfileRadioButton";
            this.usePrinterProfileRadioButton.Size = new System.Drawing.Size(116, 16);
            this.usePrinterProfileRadioButton.TabIndex = 5;
            this.usePrinterProfileRadioButton.TabStop = true;
            this.usePrinterProfileRadioButton.Text = "*UsePrinterProfile";
            this.usePrinterProfileRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.usePrinterProfileRadioButton.UseVisualStyleBackColor = false;
            // 
            // useCMYKProfileRadioButton
            // 
            this.useCMYKProfileRadioButton.AutoSize = true;
            this.useCMYKProfileRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.useCMYKProfileRadioButton.ForeColor = System.Drawing.Color.White;
            this.useCMYKProfileRadioButton.Location = new System.Drawing.Point(8, 212);
            this.useCMYKProfileRadioButton.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.useCMYKProfileRadioButton.Name = "useCMYKProfileRadioButton";
            this.useCMYKProfileRadioButton.Size = new System.Drawing.Size(113, 16);
            this.useCMYKProfileRadioButton.TabIndex = 6;
            this.useCMYKProfileRadioButton.Text = "*UseCMYKProfile";
            this.useCMYKProfileRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.useCMYKProfileRadioButton.UseVisualStyleBackColor = false;
            // 
            // profileTextBox
            // 
            this.profileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.profileTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.profileTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profileTextBox.Location = new System.Drawing.Point(3, 165);
            this.profileTextBox.Name = "profileTextBox";
            this.profileTextBox.ReadOnly = true;
            this.profileTextBox.Size = new System.Drawing.Size(292, 19);
            this.profileTextBox.TabIndex = 0;
            this.profileTextBox.TabStop = false;
            this.profileTextBox.Text = "*ProfileName";
            // 
            // colorProfileSettingButton
            // 
            this.colorProfileSettingButton.BorderColor = System.Drawing.Color.Empty;
            this.colorProfileSettingButton.Down = false;
            this.colorProfileSettingButton.DrawBorder = false;
            this.colorProfileSettingButton.IconDisable = null;
            this.colorProfileSettingButton.IconDown = null;
            this.colorProfileSettingButton.IconHover = null;
            this.colorProfileSettingButton.IconNormal = null;
            this.colorProfileSettingButton.IconOffest = -1;
            this.colorProfileSettingButton.IconTextMargin = 0;
            this.colorProfileSettingButton.IsChecked = false;
            this.colorProfileSettingButton.IsValiableWidth = false;
            this.colorProfileSettingButton.Location = new System.Drawing.Point(211, 139);
            this.colorProfileSettingButton.Name = "colorProfileSettingButton";
            this.colorProfileSettingButton.NormalDisableImage = null;
            this.colorProfileSettingButton.NormalDisableImageLeft = null;
            this.colorProfileSettingButton.NormalDisableImageRight = null;
            this.colorProfileSettingButton.NormalDownImage = null;
            this.colorProfileSettingButton.NormalDownImageLeft = null;
            this.colorProfileSettingButton.NormalDownImageRight = null;
            this.colorProfileSettingButton.NormalHoverImage = null;
            this.colorProfileSettingButton.NormalHoverImageLeft = null;
            this.colorProfileSettingButton.NormalHoverImageRight = null;
            this.colorProfileSettingButton.NormalImage = null;
            this.colorProfileSettingButton.NormalImageLeft = null;
            this.colorProfileSettingButton.NormalImageRight = null;
            this.colorProfileSettingButton.SelectDisableImage = null;
            this.colorProfileSettingButton.SelectDisableImageLeft = null;
            this.colorProfileSettingButton.SelectDisableImageRight = null;
            this.colorProfileSettingButton.SelectDownImage = null;
            this.colorProfileSettingButton.SelectDownImageLeft = null;
            this.colorProfileSettingButton.SelectDownImageRight = null;
            this.colorProfileSettingButton.Selected = false;
            this.colorProfileSettingButton.SelectHoverImage = null;
            this.colorProfileSettingButton.SelectHoverImageLeft = null;
            this.colorProfileSettingButton.SelectHoverImageRight = null;
            this.colorProfileSettingButton.SelectImage = null;
            this.colorProfileSettingButton.SelectImageLeft = null;
            this.colorProfileSettingButton.SelectImageRight = null;
            this.colorProfileSettingButton.Size = new System.Drawing.Size(84, 20);
            this.colorProfileSettingButton.TabIndex = 4;
            this.colorProfileSettingButton.Text = "*ColorProfileSetting";
            this.colorProfileSettingButton.Toggle = false;
            this.colorProfileSettingButton.UseVisualStyleBackColor = true;
            this.colorProfileSettingButton.VisibleText = true;
            this.colorProfileSettingButton.Click += new System.EventHandler(this.colorProfileSettingButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(3, 238);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(292, 2);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(0, -189);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(292, 2);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // cRAWLabel
            // 
            this.cRAWLabel.AutoSize = true;
            this.cRAWLabel.ForeColor = System.Drawing.Color.White;
            this.cRAWLabel.Location = new System.Drawing.Point(6, 253);
            this.cRAWLabel.Name = "cRAWLabel";
            this.cRAWLabel.Size = new System.Drawing.Size(44, 12);
            this.cRAWLabel.TabIndex = 0;
            this.cRAWLabel.Text = "*CRAW";
            // 
            // cRAWComboBox
            // 
            this.cRAWComboBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.cRAWComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cRAWComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cRAWComboBox.FormattingEnabled = true;
            this.cRAWComboBox.Location = new System.Drawing.Point(3, 272);
            this.cRAWComboBox.Name = "cRAWComboBox";
            this.cRAWComboBox.Size = new System.Drawing.Size(292, 20);
            this.cRAWComboBox.TabIndex = 7;
            this.cRAWComboBox.Tag = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Location = new System.Drawing.Point(3, 50);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(292, 2);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // processingModeLabel
            // 
            this.processingModeLabel.AutoSize = true;
            this.processingModeLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.processingModeLabel.ForeColor = System.Drawing.Color.White;
            this.processingModeLabel.Location = new System.Drawing.Point(3, 9);
            this.processingModeLabel.Name = "processingModeLabel";
            this.processingModeLabel.Size = new System.Drawing.Size(94, 12);
            this.processingModeLabel.TabIndex = 0;
            this.processingModeLabel.Text = "*ProcessingMode";
            // 
            // processingModePanel
            // 
            this.processingModePanel.Controls.Add(this.sdrRadioButton);
            this.processingModePanel.Controls.Add(this.hdrRadioButton);
            this.processingModePanel.Location = new System.Drawing.Point(5, 29);
            this.processingModePanel.Margin = new System.Windows.Forms.Padding(0);
            this.processingModePanel.Name = "processingModePanel";
            this.processingModePanel.Size = new System.Drawing.Size(290, 18);
            this.processingModePanel.TabIndex = 0;
            // 
            // sdrRadioButton
            // 
            this.sdrRadioButton.AutoSize = true;
            this.sdrRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.sdrRadioButton.Checked = true;
            this.sdrRadioButton.ForeColor = System.Drawing.Color.White;
            this.sdrRadioButton.Location = new System.Drawing.Point(6, 0);
            this.sdrRadioButton.Name = "sdrRadioButton";
            this.sdrRadioButton.Size = new System.Drawing.Size(52, 16);
            this.sdrRadioButton.TabIndex = 0;
            this.sdrRadioButton.TabStop = true;
            this.sdrRadioButton.Text = "*SDR";
            this.sdrRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.sdrRadioButton.UseVisualStyleBackColor = false;
            // 
            // hdrRadioButton
            // 
            this.hdrRadioButton.AutoSize = true;
            this.hdrRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.hdrRadioButton.ForeColor = System.Drawing.Color.White;
            this.hdrRadioButton.Location = new System.Drawing.Point(99, 0);
            this.hdrRadioButton.Name = "hdrRadioButton";
            this.hdrRadioButton.Size = new System.Drawing.Size(53, 16);
            this.hdrRadioButton.TabIndex = 1;
            this.hdrRadioButton.Text = "*HDR";
            this.hdrRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.hdrRadioButton.UseVisualStyleBackColor = false;
            // 
            // markedFrameNoGroupBox
            // 
            this.markedFrameNoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.markedFrameNoGroupBox.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.markedFrameNoGroupBox.Controls.Add(this.groupBox5);
            this.markedFrameNoGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.markedFrameNoGroupBox.Location = new System.Drawing.Point(3, 306);
            this.markedFrameNoGroupBox.Name = "markedFrameNoGroupBox";
            this.markedFrameNoGroupBox.Size = new System.Drawing.Size(292, 2);
            this.markedFrameNoGroupBox.TabIndex = 0;
            this.markedFrameNoGroupBox.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox5.Location = new System.Drawing.Point(0, -189);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(292, 2);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // speedFirstModePanel
            // 
            this.speedFirstModePanel.Controls.Add(this.qualityFirstRadioButton);
            this.speedFirstModePanel.Controls.Add(this.speedFirstRadioButton);
            this.speedFirstModePanel.Controls.Add(this.speedFirstModeLabel);
            this.speedFirstModePanel.Location = new System.Drawing.Point(0, 400);
            this.speedFirstModePanel.Name = "speedFirstModePanel";
            this.speedFirstModePanel.Size = new System.Drawing.Size(298, 60);
            this.speedFirstModePanel.TabIndex = 9;
            // 
            // qualityFirstRadioButton
            // 
            this.qualityFirstRadioButton.AutoSize = true;
            this.qualityFirstRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.qualityFirstRadioButton.Checked = true;
            this.qualityFirstRadioButton.ForeColor = System.Drawing.Color.White;
            this.qualityFirstRadioButton.Location = new System.Drawing.Point(8, 18);
            this.qualityFirstRadioButton.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.qualityFirstRadioButton.Name = "qualityFirstRadioButton";
            this.qualityFirstRadioButton.Size = new System.Drawing.Size(89, 16);
            this.qualityFirstRadioButton.TabIndex = 0;
            this.qualityFirstRadioButton.TabStop = true;
            this.qualityFirstRadioButton.Text = "*QualityFirst";
            this.qualityFirstRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.qualityFirstRadioButton.UseVisualStyleBackColor = false;
            // 
            // speedFirstRadioButton
            // 
            this.speedFirstRadioButton.AutoSize = true;
            this.speedFirstRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.speedFirstRadioButton.ForeColor = System.Drawing.Color.White;
            this.speedFirstRadioButton.Location = new System.Drawing.Point(8, 40);
            this.speedFirstRadioButton.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.speedFirstRadioButton.Name = "speedFirstRadioButton";
            this.speedFirstRadioButton.Size = new System.Drawing.Size(84, 16);
            this.speedFirstRadioButton.TabIndex = 1;
            this.speedFirstRadioButton.Text = "*SpeedFirst";
            this.speedFirstRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.speedFirstRadioButton.UseVisualStyleBackColor = false;
            // 
            // speedFirstModeLabel
            // 
            this.speedFirstModeLabel.AutoSize = true;
            this.speedFirstModeLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.speedFirstModeLabel.ForeColor = System.Drawing.Color.White;
            this.speedFirstModeLabel.Location = new System.Drawing.Point(6, 0);
            this.speedFirstModeLabel.Name = "speedFirstModeLabel";
            this.speedFirstModeLabel.Size = new System.Drawing.Size(93, 12);
            this.speedFirstModeLabel.TabIndex = 0;
            this.speedFirstModeLabel.Text = "*SpeedFirstMode";
            // 
            // frameNoPanel
            // 
            this.frameNoPanel.Controls.Add(this.groupBox4);
            this.frameNoPanel.Controls.Add(this.frameNoLabel);
            this.frameNoPanel.Controls.Add(this.moveToNextFrameButton);
            this.frameNoPanel.Controls.Add(this.moveToPreviousFrameButton);
            this.frameNoPanel.Controls.Add(this.markedFrameNoTrackBar);
            this.frameNoPanel.Controls.Add(this.markedFrameNoLabel);
            this.frameNoPanel.Location = new System.Drawing.Point(0, 315);
            this.frameNoPanel.Name = "frameNoPanel";
            this.frameNoPanel.Size = new System.Drawing.Size(298, 82);
            this.frameNoPanel.TabIndex = 8;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Location = new System.Drawing.Point(3, 75);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(292, 2);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // frameNoLabel
            // 
            this.frameNoLabel.Location = new System.Drawing.Point(50, 45);
            this.frameNoLabel.Name = "frameNoLabel";
            this.frameNoLabel.Size = new System.Drawing.Size(200, 20);
            this.frameNoLabel.TabIndex = 0;
            this.frameNoLabel.Text = "*frameNoLabel";
            this.frameNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // moveToNextFrameButton
            // 
            this.moveToNextFrameButton.BorderColor = System.Drawing.Color.Empty;
            this.moveToNextFrameButton.Down = false;
            this.moveToNextFrameButton.DrawBorder = false;
            this.moveToNextFrameButton.IconDisable = null;
            this.moveToNextFrameButton.IconDown = null;
            this.moveToNextFrameButton.IconHover = null;
            this.moveToNextFrameButton.IconNormal = null;
            this.moveToNextFrameButton.IconOffest = -1;
            this.moveToNextFrameButton.IconTextMargin = 0;
            this.moveToNextFrameButton.IsChecked = false;
            this.moveToNextFrameButton.IsValiableWidth = false;
            this.moveToNextFrameButton.Location = new System.Drawing.Point(259, 40);
            this.moveToNextFrameButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.moveToNextFrameButton.Name = "moveToNextFrameButton";
            this.moveToNextFrameButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Forward_D;
            this.moveToNextFrameButton.NormalDisableImageLeft = null;
            this.moveToNextFrameButton.NormalDisableImageRight = null;
            this.moveToNextFrameButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Forward_C;
            this.moveToNextFrameButton.NormalDownImageLeft = null;
            this.moveToNextFrameButton.NormalDownImageRight = null;
            this.moveToNextFrameButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Forward_R;
            this.moveToNextFrameButton.NormalHoverImageLeft = null;
            this.moveToNextFrameButton.NormalHoverImageRight = null;
            this.moveToNextFrameButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Forward_N;
            this.moveToNextFrameButton.NormalImageLeft = null;
            this.moveToNextFrameButton.NormalImageRight = null;
            this.moveToNextFrameButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Forward_D;
            this.moveToNextFrameButton.SelectDisableImageLeft = null;
            this.moveToNextFrameButton.SelectDisableImageRight = null;
            this.moveToNextFrameButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Forward_C;
            this.moveToNextFrameButton.SelectDownImageLeft = null;
            this.moveToNextFrameButton.SelectDownImageRight = null;
            this.moveToNextFrameButton.Selected = false;
            this.moveToNextFrameButton.SelectHoverImage = null;
            this.moveToNextFrameButton.SelectHoverImageLeft = null;
            this.moveToNextFrameButton.SelectHoverImageRight = null;
            this.moveToNextFrameButton.SelectImage = null;
            this.moveToNextFrameButton.SelectImageLeft = null;
            this.moveToNextFrameButton.SelectImageRight = null;
            this.moveToNextFrameButton.Size = new System.Drawing.Size(32, 28);
            this.moveToNextFrameButton.TabIndex = 2;
            this.moveToNextFrameButton.Tag = "moveToNextFrame";
            this.moveToNextFrameButton.Toggle = false;
            this.moveToNextFrameButton.UseVisualStyleBackColor = true;
            this.moveToNextFrameButton.VisibleText = false;
            this.moveToNextFrameButton.Click += new System.EventHandler(this.moveToNextFrameButton_Click);
            // 
            // moveToPreviousFrameButton
            // 
            this.moveToPreviousFrameButton.BorderColor = System.Drawing.Color.Empty;
            this.moveToPreviousFrameButton.Down = false;
            this.moveToPreviousFrameButton.DrawBorder = false;
            this.moveToPreviousFrameButton.IconDisable = null;
            this.moveToPreviousFrameButton.IconDown = null;
            this.moveToPreviousFrameButton.IconHover = null;
            this.moveToPreviousFrameButton.IconNormal = null;
            this.moveToPreviousFrameButton.IconOffest = -1;
            this.moveToPreviousFrameButton.IconTextMargin = 0;
            this.moveToPreviousFrameButton.IsChecked = false;
            this.moveToPreviousFrameButton.IsValiableWidth = false;
            this.moveToPreviousFrameButton.Location = new System.Drawing.Point(6, 40);
            this.moveToPreviousFrameButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.moveToPreviousFrameButton.Name = "moveToPreviousFrameButton";
            this.moveToPreviousFrameButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Backward_D;
            this.moveToPreviousFrameButton.NormalDisableImageLeft = null;
            this.moveToPreviousFrameButton.NormalDisableImageRight = null;
            this.moveToPreviousFrameButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Backward_C;
            this.moveToPreviousFrameButton.NormalDownImageLeft = null;
            this.moveToPreviousFrameButton.NormalDownImageRight = null;
            this.moveToPreviousFrameButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Backward_R;
            this.moveToPreviousFrameButton.NormalHoverImageLeft = null;
            this.moveToPreviousFrameButton.NormalHoverImageRight = null;
            this.moveToPreviousFrameButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Backward_N;
            this.moveToPreviousFrameButton.NormalImageLeft = null;
            this.moveToPreviousFrameButton.NormalImageRight = null;
            this.moveToPreviousFrameButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Backward_D;
            this.moveToPreviousFrameButton.SelectDisableImageLeft = null;
            this.moveToPreviousFrameButton.SelectDisableImageRight = null;
            this.moveToPreviousFrameButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.RAWMovie_Backward_C;
            this.moveToPreviousFrameButton.SelectDownImageLeft = null;
            this.moveToPreviousFrameButton.SelectDownImageRight = null;
            this.moveToPreviousFrameButton.Selected = false;
            this.moveToPreviousFrameButton.SelectHoverImage = null;
            this.moveToPreviousFrameButton.SelectHoverImageLeft = null;
            this.moveToPreviousFrameButton.SelectHoverImageRight = null;
            this.moveToPreviousFrameButton.SelectImage = null;
            this.moveToPreviousFrameButton.SelectImageLeft = null;
            this.moveToPreviousFrameButton.SelectImageRight = null;
            this.moveToPreviousFrameButton.Size = new System.Drawing.Size(32, 28);
            this.moveToPreviousFrameButton.TabIndex = 1;
            this.moveToPreviousFrameButton.Tag = "moveToPreviousFrame";
            this.moveToPreviousFrameButton.Toggle = false;
            this.moveToPreviousFrameButton.UseVisualStyleBackColor = true;
            this.moveToPreviousFrameButton.VisibleText = false;
            this.moveToPreviousFrameButton.Click += new System.EventHandler(this.moveToPreviousFrameButton_Click);
            // 
            // markedFrameNoTrackBar
            // 
            this.markedFrameNoTrackBar.AutoSize = false;
            this.markedFrameNoTrackBar.LargeChange = 1;
            this.markedFrameNoTrackBar.Location = new System.Drawing.Point(3, 15);
            this.markedFrameNoTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.markedFrameNoTrackBar.Maximum = 100;
            this.markedFrameNoTrackBar.Name = "markedFrameNoTrackBar";
            this.markedFrameNoTrackBar.Size = new System.Drawing.Size(292, 20);
            this.markedFrameNoTrackBar.TabIndex = 0;
            this.markedFrameNoTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // markedFrameNoLabel
            // 
            this.markedFrameNoLabel.AutoSize = true;
            this.markedFrameNoLabel.Location = new System.Drawing.Point(6, 0);
            this.markedFrameNoLabel.Name = "markedFrameNoLabel";
            this.markedFrameNoLabel.Size = new System.Drawing.Size(121, 12);
            this.markedFrameNoLabel.TabIndex = 0;
            this.markedFrameNoLabel.Text = "*markedFrameNoLabel";
            // 
            // DAPToolPaletteSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.frameNoPanel);
            this.Controls.Add(this.speedFirstModePanel);
            this.Controls.Add(this.markedFrameNoGroupBox);
            this.Controls.Add(this.processingModePanel);
            this.Controls.Add(this.processingModeLabel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cRAWComboBox);
            this.Controls.Add(this.cRAWLabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.colorSpaceLabel);
            this.Controls.Add(this.clearColorSpaceButton);
            this.Controls.Add(this.colorSpaceComboBox);
            this.Controls.Add(this.softProofSeparator);
            this.Controls.Add(this.enableSoftProofCheckBox);
            this.Controls.Add(this.profileLabel);
            this.Controls.Add(this.colorProfileSettingButton);
            this.Controls.Add(this.profileTextBox);
            this.Controls.Add(this.usePrinterProfileRadioButton);
            this.Controls.Add(this.useCMYKProfileRadioButton);
            this.Controls.Add(this.bottomPanel);
            this.Name = "DAPToolPaletteSettingView";
            this.Size = new System.Drawing.Size(298, 475);
            this.groupBox1.ResumeLayout(false);
            this.processingModePanel.ResumeLayout(false);
            this.processingModePanel.PerformLayout();
            this.markedFrameNoGroupBox.ResumeLayout(false);
            this.speedFirstModePanel.ResumeLayout(false);
            this.speedFirstModePanel.PerformLayout();
            this.frameNoPanel.ResumeLayout(false);
            this.frameNoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.markedFrameNoTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DAPLabel colorSpaceLabel;
        private DAPComboBox colorSpaceComboBox;
        private DAPBitmapButton clearColorSpaceButton;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.GroupBox softProofSeparator;
        private DAPCheckBox enableSoftProofCheckBox;
        private DAPLabel profileLabel;
        private DAPRadioButton usePrinterProfileRadioButton;
        private DAPRadioButton useCMYKProfileRadioButton;
        private System.Windows.Forms.TextBox profileTextBox;
        private DAPBitmapButton colorProfileSettingButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private DAPLabel cRAWLabel;
        private DAPComboBox cRAWComboBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private DAPLabel processingModeLabel;
        private System.Windows.Forms.Panel processingModePanel;
        private DAPRadioButton sdrRadioButton;
        private DAPRadioButton hdrRadioButton;
        private System.Windows.Forms.GroupBox markedFrameNoGroupBox;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel speedFirstModePanel;
        private DAPLabel speedFirstModeLabel;
        private System.Windows.Forms.Panel frameNoPanel;
        private System.Windows.Forms.GroupBox groupBox4;
        private DAPLabel frameNoLabel;
        private DAPBitmapButton moveToNextFrameButton;
        private DAPBitmapButton moveToPreviousFrameButton;
        private DAPTrackBarEx markedFrameNoTrackBar;
        private DAPLabel markedFrameNoLabel;
        private DAPRadioButton qualityFirstRadioButton;
        private DAPRadioButton speedFirstRadioButton;
    }
}
