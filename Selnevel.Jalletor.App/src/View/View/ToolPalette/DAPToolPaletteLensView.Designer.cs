namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
	partial class DAPToolPaletteLensView
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				RemoveNotifyEventHadler();
				if(components != null)
				{
					components.Dispose();
				}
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
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.smallWindowAccordionPanel = new System.Windows.Forms.Panel();
            this.smallWindowAccordionControl = new Selnevel.Jalletor.App.View.CustomControl.DAPAccordionControl();
            this.sharpnessSeparator = new System.Windows.Forms.GroupBox();
            this.distortionEffectLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.sharpnessPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPSharpnessPanel();
            this.effectSeparator = new System.Windows.Forms.GroupBox();
            this.digitalLensOptimizerHasLensDataLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.chromaticAberrationSeparator = new System.Windows.Forms.GroupBox();
            this.peripheralIlluminationSeparator = new System.Windows.Forms.GroupBox();
            this.shootingDistanceSeparator = new System.Windows.Forms.GroupBox();
            this.digitalLensOptimizerMaxScaleLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.digitalLensOptimizerMinScaleLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.shootingDistanceNearLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.shootingDistanceFarLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.updateDigitalLensOptimizerButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.clearDistortionButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.clearChromaticAberrationButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.clearPeripheralIlluminationButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.clearDigitalLensOptimizerButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.clearShootingDistanceButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.digitalLensOptimizerNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.digitalLensOptimizerCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.distortionEffectAdjustNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.distortionEffectAdjustLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.distortionEffectAdjustTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.distortionNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.chromaticAberrationAdjustBNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.chromaticAberrationAdjustRNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.chromaticAberrationNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.peripheralIlluminationNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.digitalLensOptimizerTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.distortionEffectComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.distortionTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.distortionCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.colorBlurCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.chromaticAberrationAdjustBLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.chromaticAberrationAdjustBTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.chromaticAberrationAdjustRLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.chromaticAberrationAdjustRTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.chromaticAberrationTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.chromaticAberrationCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.peripheralIlluminationTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.peripheralIlluminationCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.shootingDistanceTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.shootingDistanceLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.dapLabelExtenderWarning = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.comboBoxExtender = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.dapLabelExtender = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.recipeCopyPastePanel = new Selnevel.Jalletor.App.View.CustomControl.DAPRecipeCopyPastePanel();
            this.controlsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.shootingDistancePanel = new System.Windows.Forms.Panel();
            this.digitalLensOptimizerPanel = new System.Windows.Forms.Panel();
            this.digitalLensOptimizerSeparator = new System.Windows.Forms.GroupBox();
            this.diffractionPanel = new System.Windows.Forms.Panel();
            this.diffractionCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.clearDiffractionButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.diffractionSeparator = new System.Windows.Forms.GroupBox();
            this.chromaticAberrationPanel = new System.Windows.Forms.Panel();
            this.atCapturedLensChromaticAberrationButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.colorBlurPanel = new System.Windows.Forms.Panel();
            this.clearColorBlurButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.colorBlurSeparator = new System.Windows.Forms.GroupBox();
            this.peripheralIlluminationPanel = new System.Windows.Forms.Panel();
            this.atCapturedLensPeripheralIlluminationButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.distortionPanel = new System.Windows.Forms.Panel();
            this.focusBreathingCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.digitalLensOptimizerNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distortionEffectAdjustNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distortionEffectAdjustTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distortionNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationAdjustBNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationAdjustRNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peripheralIlluminationNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalLensOptimizerTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distortionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationAdjustBTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationAdjustRTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peripheralIlluminationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shootingDistanceTrackBar)).BeginInit();
            this.controlsPanel.SuspendLayout();
            this.shootingDistancePanel.SuspendLayout();
            this.digitalLensOptimizerPanel.SuspendLayout();
            this.diffractionPanel.SuspendLayout();
            this.chromaticAberrationPanel.SuspendLayout();
            this.colorBlurPanel.SuspendLayout();
            this.peripheralIlluminationPanel.SuspendLayout();
            this.distortionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.Red;
            this.bottomPanel.Location = new System.Drawing.Point(0, 975);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(298, 10);
            this.bottomPanel.TabIndex = 0;
            this.bottomPanel.Visible = false;
            // 
            // smallWindowAccordionPanel
            // 
            this.smallWindowAccordionPanel.Location = new System.Drawing.Point(0, 24);
            this.smallWindowAccordionPanel.Name = "smallWindowAccordionPanel";
            this.smallWindowAccordionPanel.Size = new System.Drawing.Size(298, 212);
            this.smallWindowAccordionPanel.TabIndex = 1;
            // 
            // smallWindowAccordionControl
            // 
            this.smallWindowAccordionControl.ForeColor = System.Drawing.Color.White;
            this.smallWindowAccordionControl.Location = new System.Drawing.Point(0, 0);
            this.smallWindowAccordionControl.MinimumSize = new System.Drawing.Size(22, 22);
            this.smallWindowAccordionControl.Name = "smallWindowAccordionControl";
            this.smallWindowAccordionControl.Size = new System.Drawing.Size(298, 26);
            this.smallWindowAccordionControl.TabIndex = 0;
            this.smallWindowAccordionControl.TitleBackground = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // 
            // sharpnessSeparator
            // 
            this.sharpnessSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sharpnessSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.sharpnessSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sharpnessSeparator.Location = new System.Drawing.Point(3, 978);
            this.sharpnessSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.sharpnessSeparator.Name = "sharpnessSeparator";
            this.sharpnessSeparator.Size = new System.Drawing.Size(292, 2);
            this.sharpnessSeparator.TabIndex = 0;
            this.sharpnessSeparator.TabStop = false;
            // 
            // distortionEffectLabel
            // 
            this.distortionEffectLabel.AutoSize = true;
            this.distortionEffectLabel.Enabled = false;
            this.distortionEffectLabel.ForeColor = System.Drawing.Color.White;
            this.distortionEffectLabel.Location = new System.Drawing.Point(8, 86);
            this.distortionEffectLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.distortionEffectLabel.Name = "distortionEffectLabel";
            this.distortionEffectLabel.Size = new System.Drawing.Size(116, 12);
            this.distortionEffectLabel.TabIndex = 0;
            this.distortionEffectLabel.Text = "*LensDistortionEffect";
            // 
            // sharpnessPanel
            // 
            this.sharpnessPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sharpnessPanel.Enabled = false;
            this.sharpnessPanel.Location = new System.Drawing.Point(0, 596);
            this.sharpnessPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sharpnessPanel.Name = "sharpnessPanel";
            this.sharpnessPanel.Size = new System.Drawing.Size(298, 135);
            this.sharpnessPanel.TabIndex = 7;
            // 
            // effectSeparator
            // 
            this.effectSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.effectSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.effectSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.effectSeparator.Location = new System.Drawing.Point(3, 593);
            this.effectSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.effectSeparator.Name = "effectSeparator";
            this.effectSeparator.Size = new System.Drawing.Size(292, 2);
            this.effectSeparator.TabIndex = 0;
            this.effectSeparator.TabStop = false;
            // 
            // digitalLensOptimizerHasLensDataLabel
            // 
            this.digitalLensOptimizerHasLensDataLabel.AutoEllipsis = true;
            this.digitalLensOptimizerHasLensDataLabel.AutoSize = true;
            this.digitalLensOptimizerHasLensDataLabel.ForeColor = System.Drawing.Color.White;
            this.digitalLensOptimizerHasLensDataLabel.Location = new System.Drawing.Point(75, 9);
            this.digitalLensOptimizerHasLensDataLabel.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.digitalLensOptimizerHasLensDataLabel.Name = "digitalLensOptimizerHasLensDataLabel";
            this.digitalLensOptimizerHasLensDataLabel.Size = new System.Drawing.Size(83, 12);
            this.digitalLensOptimizerHasLensDataLabel.TabIndex = 0;
            this.digitalLensOptimizerHasLensDataLabel.Text = "*LensLensData";
            // 
            // chromaticAberrationSeparator
            // 
            this.chromaticAberrationSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chromaticAberrationSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.chromaticAberrationSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chromaticAberrationSeparator.Location = new System.Drawing.Point(3, 339);
            this.chromaticAberrationSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.chromaticAberrationSeparator.Name = "chromaticAberrationSeparator";
            this.chromaticAberrationSeparator.Size = new System.Drawing.Size(292, 2);
            this.chromaticAberrationSeparator.TabIndex = 0;
            this.chromaticAberrationSeparator.TabStop = false;
            // 
            // peripheralIlluminationSeparator
            // 
            this.peripheralIlluminationSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.peripheralIlluminationSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.peripheralIlluminationSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.peripheralIlluminationSeparator.Location = new System.Drawing.Point(3, 429);
            this.peripheralIlluminationSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.peripheralIlluminationSeparator.Name = "peripheralIlluminationSeparator";
            this.peripheralIlluminationSeparator.Size = new System.Drawing.Size(292, 2);
            this.peripheralIlluminationSeparator.TabIndex = 0;
            this.peripheralIlluminationSeparator.TabStop = false;
            // 
            // shootingDistanceSeparator
            // 
            this.shootingDistanceSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shootingDistanceSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.shootingDistanceSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.shootingDistanceSeparator.Location = new System.Drawing.Point(3, 103);
            this.shootingDistanceSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.shootingDistanceSeparator.Name = "shootingDistanceSeparator";
            this.shootingDistanceSeparator.Size = new System.Drawing.Size(292, 2);
            this.shootingDistanceSeparator.TabIndex = 0;
            this.shootingDistanceSeparator.TabStop = false;
            // 
            // digitalLensOptimizerMaxScaleLabel
            // 
            this.digitalLensOptimizerMaxScaleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.digitalLensOptimizerMaxScaleLabel.AutoSize = true;
            this.digitalLensOptimizerMaxScaleLabel.Enabled = false;
            this.digitalLensOptimizerMaxScaleLabel.ForeColor = System.Drawing.Color.White;
            this.digitalLensOptimizerMaxScaleLabel.Location = new System.Drawing.Point(201, 76);
            this.digitalLensOptimizerMaxScaleLabel.Name = "digitalLensOptimizerMaxScaleLabel";
            this.digitalLensOptimizerMaxScaleLabel.Size = new System.Drawing.Size(23, 12);
            this.digitalLensOptimizerMaxScaleLabel.TabIndex = 0;
            this.digitalLensOptimizerMaxScaleLabel.Text = "100";
            // 
            // digitalLensOptimizerMinScaleLabel
            // 
            this.digitalLensOptimizerMinScaleLabel.AutoSize = true;
            this.digitalLensOptimizerMinScaleLabel.Enabled = false;
            this.digitalLensOptimizerMinScaleLabel.ForeColor = System.Drawing.Color.White;
            this.digitalLensOptimizerMinScaleLabel.Location = new System.Drawing.Point(6, 76);
            this.digitalLensOptimizerMinScaleLabel.Name = "digitalLensOptimizerMinScaleLabel";
            this.digitalLensOptimizerMinScaleLabel.Size = new System.Drawing.Size(11, 12);
            this.digitalLensOptimizerMinScaleLabel.TabIndex = 0;
            this.digitalLensOptimizerMinScaleLabel.Text = "0";
            // 
            // shootingDistanceNearLabel
            // 
            this.shootingDistanceNearLabel.AutoEllipsis = true;
            this.shootingDistanceNearLabel.Enabled = false;
            this.shootingDistanceNearLabel.ForeColor = System.Drawing.Color.White;
            this.shootingDistanceNearLabel.Location = new System.Drawing.Point(6, 64);
            this.shootingDistanceNearLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 0);
            this.shootingDistanceNearLabel.Name = "shootingDistanceNearLabel";
            this.shootingDistanceNearLabel.Size = new System.Drawing.Size(110, 12);
            this.shootingDistanceNearLabel.TabIndex = 0;
            this.shootingDistanceNearLabel.Text = "Near";
            // 
            // shootingDistanceFarLabel
            // 
            this.shootingDistanceFarLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.shootingDistanceFarLabel.AutoEllipsis = true;
            this.shootingDistanceFarLabel.Enabled = false;
            this.shootingDistanceFarLabel.ForeColor = System.Drawing.Color.White;
            this.shootingDistanceFarLabel.Location = new System.Drawing.Point(114, 64);
            this.shootingDistanceFarLabel.Name = "shootingDistanceFarLabel";
            this.shootingDistanceFarLabel.Size = new System.Drawing.Size(110, 12);
            this.shootingDistanceFarLabel.TabIndex = 0;
            this.shootingDistanceFarLabel.Text = "Far";
            this.shootingDistanceFarLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // updateDigitalLensOptimizerButton
            // 
            this.updateDigitalLensOptimizerButton.BorderColor = System.Drawing.Color.Empty;
            this.updateDigitalLensOptimizerButton.Down = false;
            this.updateDigitalLensOptimizerButton.DrawBorder = false;
            this.updateDigitalLensOptimizerButton.IconDisable = null;
            this.updateDigitalLensOptimizerButton.IconDown = null;
            this.updateDigitalLensOptimizerButton.IconHover = null;
            this.updateDigitalLensOptimizerButton.IconNormal = null;
            this.updateDigitalLensOptimizerButton.IconOffest = -1;
            this.updateDigitalLensOptimizerButton.IconTextMargin = 0;
            this.updateDigitalLensOptimizerButton.IsChecked = false;
            this.updateDigitalLensOptimizerButton.IsValiableWidth = false;
            this.updateDigitalLensOptimizerButton.Location = new System.Drawing.Point(3, 5);
            this.updateDigitalLensOptimizerButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.updateDigitalLensOptimizerButton.Name = "updateDigitalLensOptimizerButton";
            this.updateDigitalLensOptimizerButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Lens_Reload_D;
            this.updateDigitalLensOptimizerButton.NormalDisableImageLeft = null;
            this.updateDigitalLensOptimizerButton.NormalDisableImageRight = null;
            this.updateDigitalLensOptimizerButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Lens_Reload_C;
            this.updateDigitalLensOptimizerButton.NormalDownImageLeft = null;
            this.updateDigitalLensOptimizerButton.NormalDownImageRight = null;
            this.updateDigitalLensOptimizerButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Lens_Reload_R;
            this.updateDigitalLensOptimizerButton.NormalHoverImageLeft = null;
            this.updateDigitalLensOptimizerButton.NormalHoverImageRight = null;
            this.updateDigitalLensOptimizerButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Lens_Reload_N;
            this.updateDigitalLensOptimizerButton.NormalImageLeft = null;
            this.updateDigitalLensOptimizerButton.NormalImageRight = null;
            this.updateDigitalLensOptimizerButton.SelectDisableImage = null;
            this.updateDigitalLensOptimizerButton.SelectDisableImageLeft = null;
            this.updateDigitalLensOptimizerButton.SelectDisableImageRight = null;
            this.updateDigitalLensOptimizerButton.SelectDownImage = null;
            this.updateDigitalLensOptimizerButton.SelectDownImageLeft = null;
            this.updateDigitalLensOptimizerButton.SelectDownImageRight = null;
            this.updateDigitalLensOptimizerButton.Selected = false;
            this.updateDigitalLensOptimizerButton.SelectHoverImage = null;
            this.updateDigitalLensOptimizerButton.SelectHoverImageLeft = null;
            this.updateDigitalLensOptimizerButton.SelectHoverImageRight = null;
            this.updateDigitalLensOptimizerButton.SelectImage = null;
            this.updateDigitalLensOptimizerButton.SelectImageLeft = null;
            this.updateDigitalLensOptimizerButton.SelectImageRight = null;
            this.updateDigitalLensOptimizerButton.Size = new System.Drawing.Size(64, 20);
            this.updateDigitalLensOptimizerButton.TabIndex = 0;
            this.updateDigitalLensOptimizerButton.Text = "更新...";
            this.updateDigitalLensOptimizerButton.Toggle = false;
            this.updateDigitalLensOptimizerButton.UseVisualStyleBackColor = true;
            this.updateDigitalLensOptimizerButton.VisibleText = false;
            this.updateDigitalLensOptimizerButton.Click += new System.EventHandler(this.updateDigitalLensOptimizerButton_Click);
            // 
            // clearDistortionButton
            // 
            this.clearDistortionButton.BorderColor = System.Drawing.Color.Empty;
            this.clearDistortionButton.Down = false;
            this.clearDistortionButton.DrawBorder = false;
            this.clearDistortionButton.Enabled = false;
            this.clearDistortionButton.IconDisable = null;
            this.clearDistortionButton.IconDown = null;
            this.clearDistortionButton.IconHover = null;
            this.clearDistortionButton.IconNormal = null;
            this.clearDistortionButton.IconOffest = -1;
            this.clearDistortionButton.IconTextMargin = 0;
            this.clearDistortionButton.IsChecked = false;
            this.clearDistortionButton.IsValiableWidth = false;
            this.clearDistortionButton.Location = new System.Drawing.Point(231, 5);
            this.clearDistortionButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearDistortionButton.Name = "clearDistortionButton";
            this.clearDistortionButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearDistortionButton.NormalDisableImageLeft = null;
            this.clearDistortionButton.NormalDisableImageRight = null;
            this.clearDistortionButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearDistortionButton.NormalDownImageLeft = null;
            this.clearDistortionButton.NormalDownImageRight = null;
            this.clearDistortionButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearDistortionButton.NormalHoverImageLeft = null;
            this.clearDistortionButton.NormalHoverImageRight = null;
            this.clearDistortionButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearDistortionButton.NormalImageLeft = null;
            this.clearDistortionButton.NormalImageRight = null;
            this.clearDistortionButton.SelectDisableImage = null;
            this.clearDistortionButton.SelectDisableImageLeft = null;
            this.clearDistortionButton.SelectDisableImageRight = null;
            this.clearDistortionButton.SelectDownImage = null;
            this.clearDistortionButton.SelectDownImageLeft = null;
            this.clearDistortionButton.SelectDownImageRight = null;
            this.clearDistortionButton.Selected = false;
            this.clearDistortionButton.SelectHoverImage = null;
            this.clearDistortionButton.SelectHoverImageLeft = null;
            this.clearDistortionButton.SelectHoverImageRight = null;
            this.clearDistortionButton.SelectImage = null;
            this.clearDistortionButton.SelectImageLeft = null;
            this.clearDistortionButton.SelectImageRight = null;
            this.clearDistortionButton.Size = new System.Drawing.Size(64, 20);
            this.clearDistortionButton.TabIndex = 1;
            this.clearDistortionButton.Tag = "";
            this.clearDistortionButton.Toggle = false;
            this.clearDistortionButton.UseVisualStyleBackColor = true;
            this.clearDistortionButton.VisibleText = false;
            this.clearDistortionButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // clearChromaticAberrationButton
            // 
            this.clearChromaticAberrationButton.BorderColor = System.Drawing.Color.Empty;
            this.clearChromaticAberrationButton.Down = false;
            this.clearChromaticAberrationButton.DrawBorder = false;
            this.clearChromaticAberrationButton.Enabled = false;
            this.clearChromaticAberrationButton.IconDisable = null;
            this.clearChromaticAberrationButton.IconDown = null;
            this.clearChromaticAberrationButton.IconHover = null;
            this.clearChromaticAberrationButton.IconNormal = null;
            this.clearChromaticAberrationButton.IconOffest = -1;
            this.clearChromaticAberrationButton.IconTextMargin = 0;
            this.clearChromaticAberrationButton.IsChecked = false;
            this.clearChromaticAberrationButton.IsValiableWidth = false;
            this.clearChromaticAberrationButton.Location = new System.Drawing.Point(231, 5);
            this.clearChromaticAberrationButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearChromaticAberrationButton.Name = "clearChromaticAberrationButton";
            this.clearChromaticAberrationButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearChromaticAberrationButton.NormalDisableImageLeft = null;
            this.clearChromaticAberrationButton.NormalDisableImageRight = null;
            this.clearChromaticAberrationButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearChromaticAberrationButton.NormalDownImageLeft = null;
            this.clearChromaticAberrationButton.NormalDownImageRight = null;
            this.clearChromaticAberrationButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearChromaticAberrationButton.NormalHoverImageLeft = null;
            this.clearChromaticAberrationButton.NormalHoverImageRight = null;
            this.clearChromaticAberrationButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearChromaticAberrationButton.NormalImageLeft = null;
            this.clearChromaticAberrationButton.NormalImageRight = null;
            this.clearChromaticAberrationButton.SelectDisableImage = null;
            this.clearChromaticAberrationButton.SelectDisableImageLeft = null;
            this.clearChromaticAberrationButton.SelectDisableImageRight = null;
            this.clearChromaticAberrationButton.SelectDownImage = null;
            this.clearChromaticAberrationButton.SelectDownImageLeft = null;
            this.clearChromaticAberrationButton.SelectDownImageRight = null;
            this.clearChromaticAberrationButton.Selected = false;
            this.clearChromaticAberrationButton.SelectHoverImage = null;
            this.clearChromaticAberrationButton.SelectHoverImageLeft = null;
            this.clearChromaticAberrationButton.SelectHoverImageRight = null;
            this.clearChromaticAberrationButton.SelectImage = null;
            this.clearChromaticAberrationButton.SelectImageLeft = null;
            this.clearChromaticAberrationButton.SelectImageRight = null;
            this.clearChromaticAberrationButton.Size = new System.Drawing.Size(64, 20);
            this.clearChromaticAberrationButton.TabIndex = 2;
            this.clearChromaticAberrationButton.Tag = "";
            this.clearChromaticAberrationButton.Toggle = false;
            this.clearChromaticAberrationButton.UseVisualStyleBackColor = true;
            this.clearChromaticAberrationButton.VisibleText = false;
            this.clearChromaticAberrationButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // clearPeripheralIlluminationButton
            // 
            this.clearPeripheralIlluminationButton.BorderColor = System.Drawing.Color.Empty;
            this.clearPeripheralIlluminationButton.Down = false;
            this.clearPeripheralIlluminationButton.DrawBorder = false;
            this.clearPeripheralIlluminationButton.Enabled = false;
            this.clearPeripheralIlluminationButton.IconDisable = null;
            this.clearPeripheralIlluminationButton.IconDown = null;
            this.clearPeripheralIlluminationButton.IconHover = null;
            this.clearPeripheralIlluminationButton.IconNormal = null;
            this.clearPeripheralIlluminationButton.IconOffest = -1;
            this.clearPeripheralIlluminationButton.IconTextMargin = 0;
            this.clearPeripheralIlluminationButton.IsChecked = false;
            this.clearPeripheralIlluminationButton.IsValiableWidth = false;
            this.clearPeripheralIlluminationButton.Location = new System.Drawing.Point(231, 5);
            this.clearPeripheralIlluminationButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearPeripheralIlluminationButton.Name = "clearPeripheralIlluminationButton";
            this.clearPeripheralIlluminationButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearPeripheralIlluminationButton.NormalDisableImageLeft = null;
            this.clearPeripheralIlluminationButton.NormalDisableImageRight = null;
            this.clearPeripheralIlluminationButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearPeripheralIlluminationButton.NormalDownImageLeft = null;
            this.clearPeripheralIlluminationButton.NormalDownImageRight = null;
            this.clearPeripheralIlluminationButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearPeripheralIlluminationButton.NormalHoverImageLeft = null;
            this.clearPeripheralIlluminationButton.NormalHoverImageRight = null;
            this.clearPeripheralIlluminationButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearPeripheralIlluminationButton.NormalImageLeft = null;
            this.clearPeripheralIlluminationButton.NormalImageRight = null;
            this.clearPeripheralIlluminationButton.SelectDisableImage = null;
            this.clearPeripheralIlluminationButton.SelectDisableImageLeft = null;
            this.clearPeripheralIlluminationButton.SelectDisableImageRight = null;
            this.clearPeripheralIlluminationButton.SelectDownImage = null;
            this.clearPeripheralIlluminationButton.SelectDownImageLeft = null;
            this.clearPeripheralIlluminationButton.SelectDownImageRight = null;
            this.clearPeripheralIlluminationButton.Selected = false;
            this.clearPeripheralIlluminationButton.SelectHoverImage = null;
            this.clearPeripheralIlluminationButton.SelectHoverImageLeft = null;
            this.clearPeripheralIlluminationButton.SelectHoverImageRight = null;
            this.clearPeripheralIlluminationButton.SelectImage = null;
            this.clearPeripheralIlluminationButton.SelectImageLeft = null;
            this.clearPeripheralIlluminationButton.SelectImageRight = null;
            this.clearPeripheralIlluminationButton.Size = new System.Drawing.Size(64, 20);
            this.clearPeripheralIlluminationButton.TabIndex = 2;
            this.clearPeripheralIlluminationButton.Tag = "";
            this.clearPeripheralIlluminationButton.Toggle = false;
            this.clearPeripheralIlluminationButton.UseVisualStyleBackColor = true;
            this.clearPeripheralIlluminationButton.VisibleText = false;
            this.clearPeripheralIlluminationButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // clearDigitalLensOptimizerButton
            // 
            this.clearDigitalLensOptimizerButton.BorderColor = System.Drawing.Color.Empty;
            this.clearDigitalLensOptimizerButton.Down = false;
            this.clearDigitalLensOptimizerButton.DrawBorder = false;
            this.clearDigitalLensOptimizerButton.Enabled = false;
            this.clearDigitalLensOptimizerButton.IconDisable = null;
            this.clearDigitalLensOptimizerButton.IconDown = null;
            this.clearDigitalLensOptimizerButton.IconHover = null;
            this.clearDigitalLensOptimizerButton.IconNormal = null;
            this.clearDigitalLensOptimizerButton.IconOffest = -1;
            this.clearDigitalLensOptimizerButton.IconTextMargin = 0;
            this.clearDigitalLensOptimizerButton.IsChecked = false;
            this.clearDigitalLensOptimizerButton.IsValiableWidth = false;
            this.clearDigitalLensOptimizerButton.Location = new System.Drawing.Point(231, 28);
            this.clearDigitalLensOptimizerButton.Name = "clearDigitalLensOptimizerButton";
            this.clearDigitalLensOptimizerButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearDigitalLensOptimizerButton.NormalDisableImageLeft = null;
            this.clearDigitalLensOptimizerButton.NormalDisableImageRight = null;
            this.clearDigitalLensOptimizerButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearDigitalLensOptimizerButton.NormalDownImageLeft = null;
            this.clearDigitalLensOptimizerButton.NormalDownImageRight = null;
            this.clearDigitalLensOptimizerButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearDigitalLensOptimizerButton.NormalHoverImageLeft = null;
            this.clearDigitalLensOptimizerButton.NormalHoverImageRight = null;
            this.clearDigitalLensOptimizerButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearDigitalLensOptimizerButton.NormalImageLeft = null;
            this.clearDigitalLensOptimizerButton.NormalImageRight = null;
            this.clearDigitalLensOptimizerButton.SelectDisableImage = null;
            this.clearDigitalLensOptimizerButton.SelectDisableImageLeft = null;
            this.clearDigitalLensOptimizerButton.SelectDisableImageRight = null;
            this.clearDigitalLensOptimizerButton.SelectDownImage = null;
            this.clearDigitalLensOptimizerButton.SelectDownImageLeft = null;
            this.clearDigitalLensOptimizerButton.SelectDownImageRight = null;
            this.clearDigitalLensOptimizerButton.Selected = false;
            this.clearDigitalLensOptimizerButton.SelectHoverImage = null;
            this.clearDigitalLensOptimizerButton.SelectHoverImageLeft = null;
            this.clearDigitalLensOptimizerButton.SelectHoverImageRight = null;
            this.clearDigitalLensOptimizerButton.SelectImage = null;
            this.clearDigitalLensOptimizerButton.SelectImageLeft = null;
            this.clearDigitalLensOptimizerButton.SelectImageRight = null;
            this.clearDigitalLensOptimizerButton.Size = new System.Drawing.Size(64, 20);
            this.clearDigitalLensOptimizerButton.TabIndex = 1;
            this.clearDigitalLensOptimizerButton.Tag = "";
            this.clearDigitalLensOptimizerButton.Toggle = false;
            this.clearDigitalLensOptimizerButton.UseVisualStyleBackColor = true;
            this.clearDigitalLensOptimizerButton.VisibleText = false;
            this.clearDigitalLensOptimizerButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // clearShootingDistanceButton
            // 
            this.clearShootingDistanceButton.BorderColor = System.Drawing.Color.Empty;
            this.clearShootingDistanceButton.Down = false;
            this.clearShootingDistanceButton.DrawBorder = false;
            this.clearShootingDistanceButton.Enabled = false;
            this.clearShootingDistanceButton.IconDisable = null;
            this.clearShootingDistanceButton.IconDown = null;
            this.clearShootingDistanceButton.IconHover = null;
            this.clearShootingDistanceButton.IconNormal = null;
            this.clearShootingDistanceButton.IconOffest = -1;
            this.clearShootingDistanceButton.IconTextMargin = 0;
            this.clearShootingDistanceButton.IsChecked = false;
            this.clearShootingDistanceButton.IsValiableWidth = false;
            this.clearShootingDistanceButton.Location = new System.Drawing.Point(231, 79);
            this.clearShootingDistanceButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.clearShootingDistanceButton.Name = "clearShootingDistanceButton";
            this.clearShootingDistanceButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearShootingDistanceButton.NormalDisableImageLeft = null;
            this.clearShootingDistanceButton.NormalDisableImageRight = null;
            this.clearShootingDistanceButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearShootingDistanceButton.NormalDownImageLeft = null;
            this.clearShootingDistanceButton.NormalDownImageRight = null;
            this.clearShootingDistanceButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearShootingDistanceButton.NormalHoverImageLeft = null;
            this.clearShootingDistanceButton.NormalHoverImageRight = null;
            this.clearShootingDistanceButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearShootingDistanceButton.NormalImageLeft = null;
            this.clearShootingDistanceButton.NormalImageRight = null;
            this.clearShootingDistanceButton.SelectDisableImage = null;
            this.clearShootingDistanceButton.SelectDisableImageLeft = null;
            this.clearShootingDistanceButton.SelectDisableImageRight = null;
            this.clearShootingDistanceButton.SelectDownImage = null;
            this.clearShootingDistanceButton.SelectDownImageLeft = null;
            this.clearShootingDistanceButton.SelectDownImageRight = null;
            this.clearShootingDistanceButton.Selected = false;
            this.clearShootingDistanceButton.SelectHoverImage = null;
            this.clearShootingDistanceButton.SelectHoverImageLeft = null;
            this.clearShootingDistanceButton.SelectHoverImageRight = null;
            this.clearShootingDistanceButton.SelectImage = null;
            this.clearShootingDistanceButton.SelectImageLeft = null;
            this.clearShootingDistanceButton.SelectImageRight = null;
            this.clearShootingDistanceButton.Size = new System.Drawing.Size(64, 20);
            this.clearShootingDistanceButton.TabIndex = 2;
            this.clearShootingDistanceButton.Tag = "";
            this.clearShootingDistanceButton.Toggle = false;
            this.clearShootingDistanceButton.UseVisualStyleBackColor = true;
            this.clearShootingDistanceButton.VisibleText = false;
            this.clearShootingDistanceButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // digitalLensOptimizerNumeric
            // 
            this.digitalLensOptimizerNumeric.DecimalPlaces = 1;
            this.digitalLensOptimizerNumeric.Enabled = false;
            this.digitalLensOptimizerNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.digitalLensOptimizerNumeric.Location = new System.Drawing.Point(231, 54);
            this.digitalLensOptimizerNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.digitalLensOptimizerNumeric.Name = "digitalLensOptimizerNumeric";
            this.digitalLensOptimizerNumeric.Size = new System.Drawing.Size(64, 19);
            this.digitalLensOptimizerNumeric.TabIndex = 3;
            // 
            // digitalLensOptimizerCheckBox
            // 
            this.digitalLensOptimizerCheckBox.AutoSize = true;
            this.digitalLensOptimizerCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.digitalLensOptimizerCheckBox.Enabled = false;
            this.digitalLensOptimizerCheckBox.ForeColor = System.Drawing.Color.White;
            this.digitalLensOptimizerCheckBox.Location = new System.Drawing.Point(3, 31);
            this.digitalLensOptimizerCheckBox.Name = "digitalLensOptimizerCheckBox";
            this.digitalLensOptimizerCheckBox.Size = new System.Drawing.Size(159, 16);
            this.digitalLensOptimizerCheckBox.TabIndex = 0;
            this.digitalLensOptimizerCheckBox.Text = "*LensDigitalLensOptimizer";
            this.digitalLensOptimizerCheckBox.UseVisualStyleBackColor = false;
            // 
            // distortionEffectAdjustNumeric
            // 
            this.distortionEffectAdjustNumeric.DecimalPlaces = 1;
            this.distortionEffectAdjustNumeric.Enabled = false;
            this.distortionEffectAdjustNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.distortionEffectAdjustNumeric.Location = new System.Drawing.Point(231, 130);
            this.distortionEffectAdjustNumeric.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.distortionEffectAdjustNumeric.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.distortionEffectAdjustNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.distortionEffectAdjustNumeric.Name = "distortionEffectAdjustNumeric";
            this.distortionEffectAdjustNumeric.Size = new System.Drawing.Size(64, 19);
            this.distortionEffectAdjustNumeric.TabIndex = 6;
            // 
            // distortionEffectAdjustLabel
            // 
            this.distortionEffectAdjustLabel.AutoSize = true;
            this.distortionEffectAdjustLabel.Enabled = false;
            this.distortionEffectAdjustLabel.ForeColor = System.Drawing.Color.White;
            this.distortionEffectAdjustLabel.Location = new System.Drawing.Point(16, 133);
            this.distortionEffectAdjustLabel.Margin = new System.Windows.Forms.Padding(16, 0, 3, 0);
            this.distortionEffectAdjustLabel.Name = "distortionEffectAdjustLabel";
            this.distortionEffectAdjustLabel.Size = new System.Drawing.Size(85, 12);
            this.distortionEffectAdjustLabel.TabIndex = 0;
            this.distortionEffectAdjustLabel.Text = "*LensDistortion";
            // 
            // distortionEffectAdjustTrackBar
            // 
            this.distortionEffectAdjustTrackBar.AutoSize = false;
            this.distortionEffectAdjustTrackBar.Enabled = false;
            this.distortionEffectAdjustTrackBar.LargeChange = 1;
            this.distortionEffectAdjustTrackBar.Location = new System.Drawing.Point(132, 129);
            this.distortionEffectAdjustTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.distortionEffectAdjustTrackBar.Name = "distortionEffectAdjustTrackBar";
            this.distortionEffectAdjustTrackBar.Size = new System.Drawing.Size(92, 20);
            this.distortionEffectAdjustTrackBar.TabIndex = 5;
            this.distortionEffectAdjustTrackBar.Tag = "ShineNoiseDetente";
            this.distortionEffectAdjustTrackBar.TickFrequency = 2;
            this.distortionEffectAdjustTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // distortionNumeric
            // 
            this.distortionNumeric.DecimalPlaces = 1;
            this.distortionNumeric.Enabled = false;
            this.distortionNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.distortionNumeric.Location = new System.Drawing.Point(231, 31);
            this.distortionNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.distortionNumeric.Name = "distortionNumeric";
            this.distortionNumeric.Size = new System.Drawing.Size(64, 19);
            this.distortionNumeric.TabIndex = 3;
            // 
            // chromaticAberrationAdjustBNumeric
            // 
            this.chromaticAberrationAdjustBNumeric.DecimalPlaces = 1;
            this.chromaticAberrationAdjustBNumeric.Enabled = false;
            this.chromaticAberrationAdjustBNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.chromaticAberrationAdjustBNumeric.Location = new System.Drawing.Point(231, 81);
            this.chromaticAberrationAdjustBNumeric.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.chromaticAberrationAdjustBNumeric.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.chromaticAberrationAdjustBNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.chromaticAberrationAdjustBNumeric.Name = "chromaticAberrationAdjustBNumeric";
            this.chromaticAberrationAdjustBNumeric.Size = new System.Drawing.Size(64, 19);
            this.chromaticAberrationAdjustBNumeric.TabIndex = 8;
            // 
            // chromaticAberrationAdjustRNumeric
            // 
            this.chromaticAberrationAdjustRNumeric.DecimalPlaces = 1;
            this.chromaticAberrationAdjustRNumeric.Enabled = false;
            this.chromaticAberrationAdjustRNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.chromaticAberrationAdjustRNumeric.Location = new System.Drawing.Point(231, 56);
            this.chromaticAberrationAdjustRNumeric.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.chromaticAberrationAdjustRNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.chromaticAberrationAdjustRNumeric.Name = "chromaticAberrationAdjustRNumeric";
            this.chromaticAberrationAdjustRNumeric.Size = new System.Drawing.Size(64, 19);
            this.chromaticAberrationAdjustRNumeric.TabIndex = 6;
            // 
            // chromaticAberrationNumeric
            // 
            this.chromaticAberrationNumeric.DecimalPlaces = 1;
            this.chromaticAberrationNumeric.Enabled = false;
            this.chromaticAberrationNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.chromaticAberrationNumeric.Location = new System.Drawing.Point(231, 31);
            this.chromaticAberrationNumeric.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.chromaticAberrationNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chromaticAberrationNumeric.Name = "chromaticAberrationNumeric";
            this.chromaticAberrationNumeric.Size = new System.Drawing.Size(64, 19);
            this.chromaticAberrationNumeric.TabIndex = 4;
            // 
            // peripheralIlluminationNumeric
            // 
            this.peripheralIlluminationNumeric.DecimalPlaces = 1;
            this.peripheralIlluminationNumeric.Enabled = false;
            this.peripheralIlluminationNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.peripheralIlluminationNumeric.Location = new System.Drawing.Point(231, 31);
            this.peripheralIlluminationNumeric.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.peripheralIlluminationNumeric.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.peripheralIlluminationNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.peripheralIlluminationNumeric.Name = "peripheralIlluminationNumeric";
            this.peripheralIlluminationNumeric.Size = new System.Drawing.Size(64, 19);
            this.peripheralIlluminationNumeric.TabIndex = 4;
            // 
            // digitalLensOptimizerTrackBar
            // 
            this.digitalLensOptimizerTrackBar.AutoSize = false;
            this.digitalLensOptimizerTrackBar.Enabled = false;
            this.digitalLensOptimizerTrackBar.LargeChange = 20;
            this.digitalLensOptimizerTrackBar.Location = new System.Drawing.Point(0, 53);
            this.digitalLensOptimizerTrackBar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.digitalLensOptimizerTrackBar.Maximum = 100;
            this.digitalLensOptimizerTrackBar.Name = "digitalLensOptimizerTrackBar";
            this.digitalLensOptimizerTrackBar.Size = new System.Drawing.Size(224, 20);
            this.digitalLensOptimizerTrackBar.TabIndex = 2;
            this.digitalLensOptimizerTrackBar.Tag = "ShineNoiseDetente";
            this.digitalLensOptimizerTrackBar.TickFrequency = 2;
            this.digitalLensOptimizerTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // distortionEffectComboBox
            // 
            this.distortionEffectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.distortionEffectComboBox.Enabled = false;
            this.distortionEffectComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.distortionEffectComboBox.FormattingEnabled = true;
            this.distortionEffectComboBox.Location = new System.Drawing.Point(8, 104);
            this.distortionEffectComboBox.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.distortionEffectComboBox.Name = "distortionEffectComboBox";
            this.distortionEffectComboBox.Size = new System.Drawing.Size(216, 20);
            this.distortionEffectComboBox.TabIndex = 4;
            this.distortionEffectComboBox.Tag = "";
            // 
            // distortionTrackBar
            // 
            this.distortionTrackBar.AutoSize = false;
            this.distortionTrackBar.Enabled = false;
            this.distortionTrackBar.LargeChange = 20;
            this.distortionTrackBar.Location = new System.Drawing.Point(0, 30);
            this.distortionTrackBar.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.distortionTrackBar.Maximum = 100;
            this.distortionTrackBar.Name = "distortionTrackBar";
            this.distortionTrackBar.Size = new System.Drawing.Size(224, 20);
            this.distortionTrackBar.TabIndex = 2;
            this.distortionTrackBar.Tag = "ShineNoiseDetente";
            this.distortionTrackBar.TickFrequency = 2;
            this.distortionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // distortionCheckBox
            // 
            this.distortionCheckBox.AutoSize = true;
            this.distortionCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.distortionCheckBox.Enabled = false;
            this.distortionCheckBox.ForeColor = System.Drawing.Color.White;
            this.distortionCheckBox.Location = new System.Drawing.Point(3, 7);
            this.distortionCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.distortionCheckBox.Name = "distortionCheckBox";
            this.distortionCheckBox.Size = new System.Drawing.Size(104, 16);
            this.distortionCheckBox.TabIndex = 0;
            this.distortionCheckBox.Text = "*LensDistortion";
            this.distortionCheckBox.UseVisualStyleBackColor = false;
            // 
            // colorBlurCheckBox
            // 
            this.colorBlurCheckBox.AutoSize = true;
            this.colorBlurCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.colorBlurCheckBox.ForeColor = System.Drawing.Color.White;
            this.colorBlurCheckBox.Location = new System.Drawing.Point(3, 7);
            this.colorBlurCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.colorBlurCheckBox.Name = "colorBlurCheckBox";
            this.colorBlurCheckBox.Size = new System.Drawing.Size(102, 16);
            this.colorBlurCheckBox.TabIndex = 0;
            this.colorBlurCheckBox.Text = "*LensColorBlur";
            this.colorBlurCheckBox.UseVisualStyleBackColor = false;
            // 
            // chromaticAberrationAdjustBLabel
            // 
            this.chromaticAberrationAdjustBLabel.Enabled = false;
            this.chromaticAberrationAdjustBLabel.ForeColor = System.Drawing.Color.White;
            this.chromaticAberrationAdjustBLabel.Location = new System.Drawing.Point(3, 84);
            this.chromaticAberrationAdjustBLabel.Name = "chromaticAberrationAdjustBLabel";
            this.chromaticAberrationAdjustBLabel.Size = new System.Drawing.Size(46, 12);
            this.chromaticAberrationAdjustBLabel.TabIndex = 0;
            this.chromaticAberrationAdjustBLabel.Text = "*LensChromaticAberrationB";
            this.chromaticAberrationAdjustBLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chromaticAberrationAdjustBTrackBar
            // 
            this.chromaticAberrationAdjustBTrackBar.AutoSize = false;
            this.chromaticAberrationAdjustBTrackBar.Enabled = false;
            this.chromaticAberrationAdjustBTrackBar.LargeChange = 1;
            this.chromaticAberrationAdjustBTrackBar.Location = new System.Drawing.Point(52, 80);
            this.chromaticAberrationAdjustBTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.chromaticAberrationAdjustBTrackBar.Minimum = -10;
            this.chromaticAberrationAdjustBTrackBar.Name = "chromaticAberrationAdjustBTrackBar";
            this.chromaticAberrationAdjustBTrackBar.Size = new System.Drawing.Size(172, 20);
            this.chromaticAberrationAdjustBTrackBar.TabIndex = 7;
            this.chromaticAberrationAdjustBTrackBar.Tag = "ShineNoiseDetente";
            this.chromaticAberrationAdjustBTrackBar.TickFrequency = 10;
            this.chromaticAberrationAdjustBTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // chromaticAberrationAdjustRLabel
            // 
            this.chromaticAberrationAdjustRLabel.Enabled = false;
            this.chromaticAberrationAdjustRLabel.ForeColor = System.Drawing.Color.White;
            this.chromaticAberrationAdjustRLabel.Location = new System.Drawing.Point(3, 59);
            this.chromaticAberrationAdjustRLabel.Name = "chromaticAberrationAdjustRLabel";
            this.chromaticAberrationAdjustRLabel.Size = new System.Drawing.Size(46, 12);
            this.chromaticAberrationAdjustRLabel.TabIndex = 0;
            this.chromaticAberrationAdjustRLabel.Text = "*LensChromaticAberrationR";
            this.chromaticAberrationAdjustRLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chromaticAberrationAdjustRTrackBar
            // 
            this.chromaticAberrationAdjustRTrackBar.AutoSize = false;
            this.chromaticAberrationAdjustRTrackBar.Enabled = false;
            this.chromaticAberrationAdjustRTrackBar.LargeChange = 1;
            this.chromaticAberrationAdjustRTrackBar.Location = new System.Drawing.Point(52, 55);
            this.chromaticAberrationAdjustRTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.chromaticAberrationAdjustRTrackBar.Minimum = -10;
            this.chromaticAberrationAdjustRTrackBar.Name = "chromaticAberrationAdjustRTrackBar";
            this.chromaticAberrationAdjustRTrackBar.Size = new System.Drawing.Size(172, 20);
            this.chromaticAberrationAdjustRTrackBar.TabIndex = 5;
            this.chromaticAberrationAdjustRTrackBar.Tag = "ShineNoiseDetente";
            this.chromaticAberrationAdjustRTrackBar.TickFrequency = 10;
            this.chromaticAberrationAdjustRTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // chromaticAberrationTrackBar
            // 
            this.chromaticAberrationTrackBar.AutoSize = false;
            this.chromaticAberrationTrackBar.Enabled = false;
            this.chromaticAberrationTrackBar.LargeChange = 20;
            this.chromaticAberrationTrackBar.Location = new System.Drawing.Point(0, 30);
            this.chromaticAberrationTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.chromaticAberrationTrackBar.Maximum = 200;
            this.chromaticAberrationTrackBar.Name = "chromaticAberrationTrackBar";
            this.chromaticAberrationTrackBar.Size = new System.Drawing.Size(224, 20);
            this.chromaticAberrationTrackBar.TabIndex = 3;
            this.chromaticAberrationTrackBar.Tag = "ChromaticAberration";
            this.chromaticAberrationTrackBar.TickFrequency = 2;
            this.chromaticAberrationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // chromaticAberrationCheckBox
            // 
            this.chromaticAberrationCheckBox.AutoSize = true;
            this.chromaticAberrationCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.chromaticAberrationCheckBox.Enabled = false;
            this.chromaticAberrationCheckBox.ForeColor = System.Drawing.Color.White;
            this.chromaticAberrationCheckBox.Location = new System.Drawing.Point(3, 7);
            this.chromaticAberrationCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.chromaticAberrationCheckBox.Name = "chromaticAberrationCheckBox";
            this.chromaticAberrationCheckBox.Size = new System.Drawing.Size(159, 16);
            this.chromaticAberrationCheckBox.TabIndex = 0;
            this.chromaticAberrationCheckBox.Text = "*LensChromaticAberration";
            this.chromaticAberrationCheckBox.UseVisualStyleBackColor = false;
            // 
            // peripheralIlluminationTrackBar
            // 
            this.peripheralIlluminationTrackBar.AutoSize = false;
            this.peripheralIlluminationTrackBar.Enabled = false;
            this.peripheralIlluminationTrackBar.LargeChange = 20;
            this.peripheralIlluminationTrackBar.Location = new System.Drawing.Point(0, 30);
            this.peripheralIlluminationTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.peripheralIlluminationTrackBar.Maximum = 120;
            this.peripheralIlluminationTrackBar.Name = "peripheralIlluminationTrackBar";
            this.peripheralIlluminationTrackBar.Size = new System.Drawing.Size(224, 20);
            this.peripheralIlluminationTrackBar.TabIndex = 3;
            this.peripheralIlluminationTrackBar.Tag = "PeripheralIllumination";
            this.peripheralIlluminationTrackBar.TickFrequency = 2;
            this.peripheralIlluminationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // peripheralIlluminationCheckBox
            // 
            this.peripheralIlluminationCheckBox.AutoSize = true;
            this.peripheralIlluminationCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.peripheralIlluminationCheckBox.Enabled = false;
            this.peripheralIlluminationCheckBox.ForeColor = System.Drawing.Color.White;
            this.peripheralIlluminationCheckBox.Location = new System.Drawing.Point(3, 7);
            this.peripheralIlluminationCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.peripheralIlluminationCheckBox.Name = "peripheralIlluminationCheckBox";
            this.peripheralIlluminationCheckBox.Size = new System.Drawing.Size(163, 16);
            this.peripheralIlluminationCheckBox.TabIndex = 0;
            this.peripheralIlluminationCheckBox.Text = "*LensPeripheralIllumination";
            this.peripheralIlluminationCheckBox.UseVisualStyleBackColor = false;
            // 
            // shootingDistanceTrackBar
            // 
            this.shootingDistanceTrackBar.AutoSize = false;
            this.shootingDistanceTrackBar.Enabled = false;
            this.shootingDistanceTrackBar.LargeChange = 100;
            this.shootingDistanceTrackBar.Location = new System.Drawing.Point(0, 79);
            this.shootingDistanceTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.shootingDistanceTrackBar.Maximum = 1000;
            this.shootingDistanceTrackBar.Name = "shootingDistanceTrackBar";
            this.shootingDistanceTrackBar.Size = new System.Drawing.Size(224, 20);
            this.shootingDistanceTrackBar.TabIndex = 1;
            this.shootingDistanceTrackBar.Tag = "ShootingDistance";
            this.shootingDistanceTrackBar.TickFrequency = 2;
            this.shootingDistanceTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // shootingDistanceLabel
            // 
            this.shootingDistanceLabel.AutoSize = true;
            this.shootingDistanceLabel.Enabled = false;
            this.shootingDistanceLabel.ForeColor = System.Drawing.Color.White;
            this.shootingDistanceLabel.Location = new System.Drawing.Point(3, 49);
            this.shootingDistanceLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.shootingDistanceLabel.Name = "shootingDistanceLabel";
            this.shootingDistanceLabel.Size = new System.Drawing.Size(124, 12);
            this.shootingDistanceLabel.TabIndex = 0;
            this.shootingDistanceLabel.Text = "*LensShootingDistance";
            // 
            // dapLabelExtenderWarning
            // 
            this.dapLabelExtenderWarning.AutoSize = true;
            this.dapLabelExtenderWarning.ForeColor = System.Drawing.Color.White;
            this.dapLabelExtenderWarning.Location = new System.Drawing.Point(233, 26);
            this.dapLabelExtenderWarning.Name = "dapLabelExtenderWarning";
            this.dapLabelExtenderWarning.Size = new System.Drawing.Size(96, 12);
            this.dapLabelExtenderWarning.TabIndex = 0;
            this.dapLabelExtenderWarning.Text = "*ExtenderWarning";
            this.dapLabelExtenderWarning.Visible = false;
            // 
            // comboBoxExtender
            // 
            this.comboBoxExtender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExtender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxExtender.FormattingEnabled = true;
            this.comboBoxExtender.Location = new System.Drawing.Point(3, 23);
            this.comboBoxExtender.Name = "comboBoxExtender";
            this.comboBoxExtender.Size = new System.Drawing.Size(221, 20);
            this.comboBoxExtender.TabIndex = 0;
            this.comboBoxExtender.Tag = "";
            this.comboBoxExtender.Visible = false;
            // 
            // dapLabelExtender
            // 
            this.dapLabelExtender.AutoSize = true;
            this.dapLabelExtender.ForeColor = System.Drawing.Color.White;
            this.dapLabelExtender.Location = new System.Drawing.Point(3, 5);
            this.dapLabelExtender.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.dapLabelExtender.Name = "dapLabelExtender";
            this.dapLabelExtender.Size = new System.Drawing.Size(56, 12);
            this.dapLabelExtender.TabIndex = 0;
            this.dapLabelExtender.Text = "*Extender";
            this.dapLabelExtender.Visible = false;
            // 
            // recipeCopyPastePanel
            // 
            this.recipeCopyPastePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.recipeCopyPastePanel.CanCopy = false;
            this.recipeCopyPastePanel.CanPaste = false;
            this.recipeCopyPastePanel.Location = new System.Drawing.Point(129, 987);
            this.recipeCopyPastePanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.recipeCopyPastePanel.Name = "recipeCopyPastePanel";
            this.recipeCopyPastePanel.Size = new System.Drawing.Size(166, 30);
            this.recipeCopyPastePanel.TabIndex = 3;
            // 
            // controlsPanel
            // 
            this.controlsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.controlsPanel.Controls.Add(this.shootingDistancePanel);
            this.controlsPanel.Controls.Add(this.shootingDistanceSeparator);
            this.controlsPanel.Controls.Add(this.digitalLensOptimizerPanel);
            this.controlsPanel.Controls.Add(this.digitalLensOptimizerSeparator);
            this.controlsPanel.Controls.Add(this.diffractionPanel);
            this.controlsPanel.Controls.Add(this.diffractionSeparator);
            this.controlsPanel.Controls.Add(this.chromaticAberrationPanel);
            this.controlsPanel.Controls.Add(this.chromaticAberrationSeparator);
            this.controlsPanel.Controls.Add(this.colorBlurPanel);
            this.controlsPanel.Controls.Add(this.colorBlurSeparator);
            this.controlsPanel.Controls.Add(this.peripheralIlluminationPanel);
            this.controlsPanel.Controls.Add(this.peripheralIlluminationSeparator);
            this.controlsPanel.Controls.Add(this.distortionPanel);
            this.controlsPanel.Controls.Add(this.effectSeparator);
            this.controlsPanel.Controls.Add(this.sharpnessPanel);
            this.controlsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.controlsPanel.Location = new System.Drawing.Point(0, 238);
            this.controlsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Size = new System.Drawing.Size(298, 737);
            this.controlsPanel.TabIndex = 2;
            this.controlsPanel.WrapContents = false;
            // 
            // shootingDistancePanel
            // 
            this.shootingDistancePanel.Controls.Add(this.dapLabelExtender);
            this.shootingDistancePanel.Controls.Add(this.comboBoxExtender);
            this.shootingDistancePanel.Controls.Add(this.dapLabelExtenderWarning);
            this.shootingDistancePanel.Controls.Add(this.shootingDistanceLabel);
            this.shootingDistancePanel.Controls.Add(this.shootingDistanceNearLabel);
            this.shootingDistancePanel.Controls.Add(this.shootingDistanceFarLabel);
            this.shootingDistancePanel.Controls.Add(this.shootingDistanceTrackBar);
            this.shootingDistancePanel.Controls.Add(this.clearShootingDistanceButton);
            this.shootingDistancePanel.Location = new System.Drawing.Point(0, 0);
            this.shootingDistancePanel.Margin = new System.Windows.Forms.Padding(0);
            this.shootingDistancePanel.Name = "shootingDistancePanel";
            this.shootingDistancePanel.Size = new System.Drawing.Size(298, 101);
            this.shootingDistancePanel.TabIndex = 0;
            // 
            // digitalLensOptimizerPanel
            // 
            this.digitalLensOptimizerPanel.Controls.Add(this.updateDigitalLensOptimizerButton);
            this.digitalLensOptimizerPanel.Controls.Add(this.digitalLensOptimizerHasLensDataLabel);
            this.digitalLensOptimizerPanel.Controls.Add(this.digitalLensOptimizerCheckBox);
            this.digitalLensOptimizerPanel.Controls.Add(this.clearDigitalLensOptimizerButton);
            this.digitalLensOptimizerPanel.Controls.Add(this.digitalLensOptimizerTrackBar);
            this.digitalLensOptimizerPanel.Controls.Add(this.digitalLensOptimizerNumeric);
            this.digitalLensOptimizerPanel.Controls.Add(this.digitalLensOptimizerMinScaleLabel);
            this.digitalLensOptimizerPanel.Controls.Add(this.digitalLensOptimizerMaxScaleLabel);
            this.digitalLensOptimizerPanel.Location = new System.Drawing.Point(0, 106);
            this.digitalLensOptimizerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.digitalLensOptimizerPanel.Name = "digitalLensOptimizerPanel";
            this.digitalLensOptimizerPanel.Size = new System.Drawing.Size(298, 91);
            this.digitalLensOptimizerPanel.TabIndex = 1;
            // 
            // digitalLensOptimizerSeparator
            // 
            this.digitalLensOptimizerSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.digitalLensOptimizerSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.digitalLensOptimizerSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.digitalLensOptimizerSeparator.Location = new System.Drawing.Point(3, 199);
            this.digitalLensOptimizerSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.digitalLensOptimizerSeparator.Name = "digitalLensOptimizerSeparator";
            this.digitalLensOptimizerSeparator.Size = new System.Drawing.Size(292, 2);
            this.digitalLensOptimizerSeparator.TabIndex = 0;
            this.digitalLensOptimizerSeparator.TabStop = false;
            // 
            // diffractionPanel
            // 
            this.diffractionPanel.Controls.Add(this.diffractionCheckBox);
            this.diffractionPanel.Controls.Add(this.clearDiffractionButton);
            this.diffractionPanel.Location = new System.Drawing.Point(0, 202);
            this.diffractionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.diffractionPanel.Name = "diffractionPanel";
            this.diffractionPanel.Size = new System.Drawing.Size(298, 28);
            this.diffractionPanel.TabIndex = 2;
            // 
            // diffractionCheckBox
            // 
            this.diffractionCheckBox.AutoSize = true;
            this.diffractionCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.diffractionCheckBox.ForeColor = System.Drawing.Color.White;
            this.diffractionCheckBox.Location = new System.Drawing.Point(3, 7);
            this.diffractionCheckBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.diffractionCheckBox.Name = "diffractionCheckBox";
            this.diffractionCheckBox.Size = new System.Drawing.Size(108, 16);
            this.diffractionCheckBox.TabIndex = 0;
            this.diffractionCheckBox.Text = "*LensDiffraction";
            this.diffractionCheckBox.UseVisualStyleBackColor = false;
            // 
            // clearDiffractionButton
            // 
            this.clearDiffractionButton.BorderColor = System.Drawing.Color.Empty;
            this.clearDiffractionButton.Down = false;
            this.clearDiffractionButton.DrawBorder = false;
            this.clearDiffractionButton.IconDisable = null;
            this.clearDiffractionButton.IconDown = null;
            this.clearDiffractionButton.IconHover = null;
            this.clearDiffractionButton.IconNormal = null;
            this.clearDiffractionButton.IconOffest = -1;
            this.clearDiffractionButton.IconTextMargin = 0;
            this.clearDiffractionButton.IsChecked = false;
            this.clearDiffractionButton.IsValiableWidth = false;
            this.clearDiffractionButton.Location = new System.Drawing.Point(231, 5);
            this.clearDiffractionButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearDiffractionButton.Name = "clearDiffractionButton";
            this.clearDiffractionButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearDiffractionButton.NormalDisableImageLeft = null;
            this.clearDiffractionButton.NormalDisableImageRight = null;
            this.clearDiffractionButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearDiffractionButton.NormalDownImageLeft = null;
            this.clearDiffractionButton.NormalDownImageRight = null;
            this.clearDiffractionButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearDiffractionButton.NormalHoverImageLeft = null;
            this.clearDiffractionButton.NormalHoverImageRight = null;
            this.clearDiffractionButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearDiffractionButton.NormalImageLeft = null;
            this.clearDiffractionButton.NormalImageRight = null;
            this.clearDiffractionButton.SelectDisableImage = null;
            this.clearDiffractionButton.SelectDisableImageLeft = null;
            this.clearDiffractionButton.SelectDisableImageRight = null;
            this.clearDiffractionButton.SelectDownImage = null;
            this.clearDiffractionButton.SelectDownImageLeft = null;
            this.clearDiffractionButton.SelectDownImageRight = null;
            this.clearDiffractionButton.Selected = false;
            this.clearDiffractionButton.SelectHoverImage = null;
            this.clearDiffractionButton.SelectHoverImageLeft = null;
            this.clearDiffractionButton.SelectHoverImageRight = null;
            this.clearDiffractionButton.SelectImage = null;
            this.clearDiffractionButton.SelectImageLeft = null;
            this.clearDiffractionButton.SelectImageRight = null;
            this.clearDiffractionButton.Size = new System.Drawing.Size(64, 20);
            this.clearDiffractionButton.TabIndex = 1;
            this.clearDiffractionButton.Tag = "";
            this.clearDiffractionButton.Toggle = false;
            this.clearDiffractionButton.UseVisualStyleBackColor = true;
            this.clearDiffractionButton.VisibleText = false;
            this.clearDiffractionButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // diffractionSeparator
            // 
            this.diffractionSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.diffractionSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.diffractionSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.diffractionSeparator.Location = new System.Drawing.Point(3, 232);
            this.diffractionSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.diffractionSeparator.Name = "diffractionSeparator";
            this.diffractionSeparator.Size = new System.Drawing.Size(292, 2);
            this.diffractionSeparator.TabIndex = 0;
            this.diffractionSeparator.TabStop = false;
            // 
            // chromaticAberrationPanel
            // 
            this.chromaticAberrationPanel.Controls.Add(this.atCapturedLensChromaticAberrationButton);
            this.chromaticAberrationPanel.Controls.Add(this.chromaticAberrationCheckBox);
            this.chromaticAberrationPanel.Controls.Add(this.clearChromaticAberrationButton);
            this.chromaticAberrationPanel.Controls.Add(this.chromaticAberrationTrackBar);
            this.chromaticAberrationPanel.Controls.Add(this.chromaticAberrationNumeric);
            this.chromaticAberrationPanel.Controls.Add(this.chromaticAberrationAdjustRLabel);
            this.chromaticAberrationPanel.Controls.Add(this.chromaticAberrationAdjustRTrackBar);
            this.chromaticAberrationPanel.Controls.Add(this.chromaticAberrationAdjustRNumeric);
            this.chromaticAberrationPanel.Controls.Add(this.chromaticAberrationAdjustBLabel);
            this.chromaticAberrationPanel.Controls.Add(this.chromaticAberrationAdjustBTrackBar);
            this.chromaticAberrationPanel.Controls.Add(this.chromaticAberrationAdjustBNumeric);
            this.chromaticAberrationPanel.Location = new System.Drawing.Point(0, 235);
            this.chromaticAberrationPanel.Margin = new System.Windows.Forms.Padding(0);
            this.chromaticAberrationPanel.Name = "chromaticAberrationPanel";
            this.chromaticAberrationPanel.Size = new System.Drawing.Size(298, 102);
            this.chromaticAberrationPanel.TabIndex = 3;
            // 
            // atCapturedLensChromaticAberrationButton
            // 
            this.atCapturedLensChromaticAberrationButton.BorderColor = System.Drawing.Color.Empty;
            this.atCapturedLensChromaticAberrationButton.Down = false;
            this.atCapturedLensChromaticAberrationButton.DrawBorder = false;
            this.atCapturedLensChromaticAberrationButton.Enabled = false;
            this.atCapturedLensChromaticAberrationButton.IconDisable = null;
            this.atCapturedLensChromaticAberrationButton.IconDown = null;
            this.atCapturedLensChromaticAberrationButton.IconHover = null;
            this.atCapturedLensChromaticAberrationButton.IconNormal = null;
            this.atCapturedLensChromaticAberrationButton.IconOffest = -1;
            this.atCapturedLensChromaticAberrationButton.IconTextMargin = 0;
            this.atCapturedLensChromaticAberrationButton.IsChecked = false;
            this.atCapturedLensChromaticAberrationButton.IsValiableWidth = false;
            this.atCapturedLensChromaticAberrationButton.Location = new System.Drawing.Point(161, 5);
            this.atCapturedLensChromaticAberrationButton.Name = "atCapturedLensChromaticAberrationButton";
            this.atCapturedLensChromaticAberrationButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_D;
            this.atCapturedLensChromaticAberrationButton.NormalDisableImageLeft = null;
            this.atCapturedLensChromaticAberrationButton.NormalDisableImageRight = null;
            this.atCapturedLensChromaticAberrationButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_C;
            this.atCapturedLensChromaticAberrationButton.NormalDownImageLeft = null;
            this.atCapturedLensChromaticAberrationButton.NormalDownImageRight = null;
            this.atCapturedLensChromaticAberrationButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_R;
            this.atCapturedLensChromaticAberrationButton.NormalHoverImageLeft = null;
            this.atCapturedLensChromaticAberrationButton.NormalHoverImageRight = null;
            this.atCapturedLensChromaticAberrationButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_N;
            this.atCapturedLensChromaticAberrationButton.NormalImageLeft = null;
            this.atCapturedLensChromaticAberrationButton.NormalImageRight = null;
            this.atCapturedLensChromaticAberrationButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_D;
            this.atCapturedLensChromaticAberrationButton.SelectDisableImageLeft = null;
            this.atCapturedLensChromaticAberrationButton.SelectDisableImageRight = null;
            this.atCapturedLensChromaticAberrationButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_C;
            this.atCapturedLensChromaticAberrationButton.SelectDownImageLeft = null;
            this.atCapturedLensChromaticAberrationButton.SelectDownImageRight = null;
            this.atCapturedLensChromaticAberrationButton.Selected = false;
            this.atCapturedLensChromaticAberrationButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_S;
            this.atCapturedLensChromaticAberrationButton.SelectHoverImageLeft = null;
            this.atCapturedLensChromaticAberrationButton.SelectHoverImageRight = null;
            this.atCapturedLensChromaticAberrationButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_S;
            this.atCapturedLensChromaticAberrationButton.SelectImageLeft = null;
            this.atCapturedLensChromaticAberrationButton.SelectImageRight = null;
            this.atCapturedLensChromaticAberrationButton.Size = new System.Drawing.Size(64, 20);
            this.atCapturedLensChromaticAberrationButton.TabIndex = 1;
            this.atCapturedLensChromaticAberrationButton.Text = "dapBitmapButton3";
            this.atCapturedLensChromaticAberrationButton.Toggle = true;
            this.atCapturedLensChromaticAberrationButton.UseVisualStyleBackColor = false;
            this.atCapturedLensChromaticAberrationButton.VisibleText = false;
            this.atCapturedLensChromaticAberrationButton.Click += new System.EventHandler(this.button_Click);
            // 
            // colorBlurPanel
            // 
            this.colorBlurPanel.Controls.Add(this.colorBlurCheckBox);
            this.colorBlurPanel.Controls.Add(this.clearColorBlurButton);
            this.colorBlurPanel.Location = new System.Drawing.Point(0, 342);
            this.colorBlurPanel.Margin = new System.Windows.Forms.Padding(0);
            this.colorBlurPanel.Name = "colorBlurPanel";
            this.colorBlurPanel.Size = new System.Drawing.Size(298, 28);
            this.colorBlurPanel.TabIndex = 4;
            // 
            // clearColorBlurButton
            // 
            this.clearColorBlurButton.BorderColor = System.Drawing.Color.Empty;
            this.clearColorBlurButton.Down = false;
            this.clearColorBlurButton.DrawBorder = false;
            this.clearColorBlurButton.IconDisable = null;
            this.clearColorBlurButton.IconDown = null;
            this.clearColorBlurButton.IconHover = null;
            this.clearColorBlurButton.IconNormal = null;
            this.clearColorBlurButton.IconOffest = -1;
            this.clearColorBlurButton.IconTextMargin = 0;
            this.clearColorBlurButton.IsChecked = false;
            this.clearColorBlurButton.IsValiableWidth = false;
            this.clearColorBlurButton.Location = new System.Drawing.Point(231, 5);
            this.clearColorBlurButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearColorBlurButton.Name = "clearColorBlurButton";
            this.clearColorBlurButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearColorBlurButton.NormalDisableImageLeft = null;
            this.clearColorBlurButton.NormalDisableImageRight = null;
            this.clearColorBlurButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearColorBlurButton.NormalDownImageLeft = null;
            this.clearColorBlurButton.NormalDownImageRight = null;
            this.clearColorBlurButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearColorBlurButton.NormalHoverImageLeft = null;
            this.clearColorBlurButton.NormalHoverImageRight = null;
            this.clearColorBlurButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearColorBlurButton.NormalImageLeft = null;
            this.clearColorBlurButton.NormalImageRight = null;
            this.clearColorBlurButton.SelectDisableImage = null;
            this.clearColorBlurButton.SelectDisableImageLeft = null;
            this.clearColorBlurButton.SelectDisableImageRight = null;
            this.clearColorBlurButton.SelectDownImage = null;
            this.clearColorBlurButton.SelectDownImageLeft = null;
            this.clearColorBlurButton.SelectDownImageRight = null;
            this.clearColorBlurButton.Selected = false;
            this.clearColorBlurButton.SelectHoverImage = null;
            this.clearColorBlurButton.SelectHoverImageLeft = null;
            this.clearColorBlurButton.SelectHoverImageRight = null;
            this.clearColorBlurButton.SelectImage = null;
            this.clearColorBlurButton.SelectImageLeft = null;
            this.clearColorBlurButton.SelectImageRight = null;
            this.clearColorBlurButton.Size = new System.Drawing.Size(64, 20);
            this.clearColorBlurButton.TabIndex = 1;
            this.clearColorBlurButton.Tag = "";
            this.clearColorBlurButton.Toggle = false;
            this.clearColorBlurButton.UseVisualStyleBackColor = true;
            this.clearColorBlurButton.VisibleText = false;
            this.clearColorBlurButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // colorBlurSeparator
            // 
            this.colorBlurSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorBlurSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.colorBlurSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.colorBlurSeparator.Location = new System.Drawing.Point(3, 372);
            this.colorBlurSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.colorBlurSeparator.Name = "colorBlurSeparator";
            this.colorBlurSeparator.Size = new System.Drawing.Size(292, 2);
            this.colorBlurSeparator.TabIndex = 0;
            this.colorBlurSeparator.TabStop = false;
            // 
            // peripheralIlluminationPanel
            // 
            this.peripheralIlluminationPanel.Controls.Add(this.atCapturedLensPeripheralIlluminationButton);
            this.peripheralIlluminationPanel.Controls.Add(this.peripheralIlluminationCheckBox);
            this.peripheralIlluminationPanel.Controls.Add(this.clearPeripheralIlluminationButton);
            this.peripheralIlluminationPanel.Controls.Add(this.peripheralIlluminationTrackBar);
            this.peripheralIlluminationPanel.Controls.Add(this.peripheralIlluminationNumeric);
            this.peripheralIlluminationPanel.Location = new System.Drawing.Point(0, 375);
            this.peripheralIlluminationPanel.Margin = new System.Windows.Forms.Padding(0);
            this.peripheralIlluminationPanel.Name = "peripheralIlluminationPanel";
            this.peripheralIlluminationPanel.Size = new System.Drawing.Size(298, 52);
            this.peripheralIlluminationPanel.TabIndex = 5;
            // 
            // atCapturedLensPeripheralIlluminationButton
            // 
            this.atCapturedLensPeripheralIlluminationButton.BorderColor = System.Drawing.Color.Empty;
            this.atCapturedLensPeripheralIlluminationButton.Down = false;
            this.atCapturedLensPeripheralIlluminationButton.DrawBorder = false;
            this.atCapturedLensPeripheralIlluminationButton.Enabled = false;
            this.atCapturedLensPeripheralIlluminationButton.IconDisable = null;
            this.atCapturedLensPeripheralIlluminationButton.IconDown = null;
            this.atCapturedLensPeripheralIlluminationButton.IconHover = null;
            this.atCapturedLensPeripheralIlluminationButton.IconNormal = null;
            this.atCapturedLensPeripheralIlluminationButton.IconOffest = -1;
            this.atCapturedLensPeripheralIlluminationButton.IconTextMargin = 0;
            this.atCapturedLensPeripheralIlluminationButton.IsChecked = false;
            this.atCapturedLensPeripheralIlluminationButton.IsValiableWidth = false;
            this.atCapturedLensPeripheralIlluminationButton.Location = new System.Drawing.Point(161, 5);
            this.atCapturedLensPeripheralIlluminationButton.Name = "atCapturedLensPeripheralIlluminationButton";
            this.atCapturedLensPeripheralIlluminationButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_D;
            this.atCapturedLensPeripheralIlluminationButton.NormalDisableImageLeft = null;
            this.atCapturedLensPeripheralIlluminationButton.NormalDisableImageRight = null;
            this.atCapturedLensPeripheralIlluminationButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_C;
            this.atCapturedLensPeripheralIlluminationButton.NormalDownImageLeft = null;
            this.atCapturedLensPeripheralIlluminationButton.NormalDownImageRight = null;
            this.atCapturedLensPeripheralIlluminationButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_R;
            this.atCapturedLensPeripheralIlluminationButton.NormalHoverImageLeft = null;
            this.atCapturedLensPeripheralIlluminationButton.NormalHoverImageRight = null;
            this.atCapturedLensPeripheralIlluminationButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_N;
            this.atCapturedLensPeripheralIlluminationButton.NormalImageLeft = null;
            this.atCapturedLensPeripheralIlluminationButton.NormalImageRight = null;
            this.atCapturedLensPeripheralIlluminationButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_D;
            this.atCapturedLensPeripheralIlluminationButton.SelectDisableImageLeft = null;
            this.atCapturedLensPeripheralIlluminationButton.SelectDisableImageRight = null;
            this.atCapturedLensPeripheralIlluminationButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_C;
            this.atCapturedLensPeripheralIlluminationButton.SelectDownImageLeft = null;
            this.atCapturedLensPeripheralIlluminationButton.SelectDownImageRight = null;
            this.atCapturedLensPeripheralIlluminationButton.Selected = false;
            this.atCapturedLensPeripheralIlluminationButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_S;
            this.atCapturedLensPeripheralIlluminationButton.SelectHoverImageLeft = null;
            this.atCapturedLensPeripheralIlluminationButton.SelectHoverImageRight = null;
            this.atCapturedLensPeripheralIlluminationButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_ShootSetting_S;
            this.atCapturedLensPeripheralIlluminationButton.SelectImageLeft = null;
            this.atCapturedLensPeripheralIlluminationButton.SelectImageRight = null;
            this.atCapturedLensPeripheralIlluminationButton.Size = new System.Drawing.Size(64, 20);
            this.atCapturedLensPeripheralIlluminationButton.TabIndex = 1;
            this.atCapturedLensPeripheralIlluminationButton.Text = "atCapturedLensDistortionButton";
            this.atCapturedLensPeripheralIlluminationButton.Toggle = true;
            this.atCapturedLensPeripheralIlluminationButton.UseVisualStyleBackColor = false;
            this.atCapturedLensPeripheralIlluminationButton.VisibleText = false;
            this.atCapturedLensPeripheralIlluminationButton.Click += new System.EventHandler(this.button_Click);
            // 
            // distortionPanel
            // 
            this.distortionPanel.Controls.Add(this.focusBreathingCheckBox);
            this.distortionPanel.Controls.Add(this.distortionCheckBox);
            this.distortionPanel.Controls.Add(this.clearDistortionButton);
            this.distortionPanel.Controls.Add(this.distortionTrackBar);
            this.distortionPanel.Controls.Add(this.distortionNumeric);
            this.distortionPanel.Controls.Add(this.distortionEffectLabel);
            this.distortionPanel.Controls.Add(this.distortionEffectComboBox);
            this.distortionPanel.Controls.Add(this.distortionEffectAdjustLabel);
            this.distortionPanel.Controls.Add(this.distortionEffectAdjustTrackBar);
            this.distortionPanel.Controls.Add(this.distortionEffectAdjustNumeric);
            this.distortionPanel.Location = new System.Drawing.Point(0, 432);
            this.distortionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.distortionPanel.Name = "distortionPanel";
            this.distortionPanel.Size = new System.Drawing.Size(298, 159);
            this.distortionPanel.TabIndex = 6;
            // 
            // focusBreathingCheckBox
            // 
            this.focusBreathingCheckBox.AutoSize = true;
            this.focusBreathingCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.focusBreathingCheckBox.Enabled = false;
            this.focusBreathingCheckBox.ForeColor = System.Drawing.Color.White;
            this.focusBreathingCheckBox.Location = new System.Drawing.Point(10, 60);
            this.focusBreathingCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.focusBreathingCheckBox.Name = "focusBreathingCheckBox";
            this.focusBreathingCheckBox.Size = new System.Drawing.Size(110, 16);
            this.focusBreathingCheckBox.TabIndex = 7;
            this.focusBreathingCheckBox.Text = "*FocusBreathing";
            this.focusBreathingCheckBox.UseVisualStyleBackColor = false;
            // 
            // DAPToolPaletteLensView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.Controls.Add(this.smallWindowAccordionControl);
            this.Controls.Add(this.smallWindowAccordionPanel);
            this.Controls.Add(this.controlsPanel);
            this.Controls.Add(this.sharpnessSeparator);
            this.Controls.Add(this.recipeCopyPastePanel);
            this.Controls.Add(this.bottomPanel);
            this.Name = "DAPToolPaletteLensView";
            this.Size = new System.Drawing.Size(298, 1013);
            this.Tag = "レンズ";
            ((System.ComponentModel.ISupportInitialize)(this.digitalLensOptimizerNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distortionEffectAdjustNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distortionEffectAdjustTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distortionNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationAdjustBNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationAdjustRNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peripheralIlluminationNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalLensOptimizerTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distortionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationAdjustBTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationAdjustRTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chromaticAberrationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peripheralIlluminationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shootingDistanceTrackBar)).EndInit();
            this.controlsPanel.ResumeLayout(false);
            this.shootingDistancePanel.ResumeLayout(false);
            this.shootingDistancePanel.PerformLayout();
            this.digitalLensOptimizerPanel.ResumeLayout(false);
            this.digitalLensOptimizerPanel.PerformLayout();
            this.diffractionPanel.ResumeLayout(false);
            this.diffractionPanel.PerformLayout();
            this.chromaticAberrationPanel.ResumeLayout(false);
            this.chromaticAberrationPanel.PerformLayout();
            this.colorBlurPanel.ResumeLayout(false);
            this.colorBlurPanel.PerformLayout();
            this.peripheralIlluminationPanel.ResumeLayout(false);
            this.peripheralIlluminationPanel.PerformLayout();
            this.distortionPanel.ResumeLayout(false);
            this.distortionPanel.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Panel smallWindowAccordionPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPAccordionControl smallWindowAccordionControl;
		private System.Windows.Forms.GroupBox chromaticAberrationSeparator;
		private System.Windows.Forms.GroupBox peripheralIlluminationSeparator;
		private System.Windows.Forms.GroupBox shootingDistanceSeparator;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel digitalLensOptimizerMaxScaleLabel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel digitalLensOptimizerMinScaleLabel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel shootingDistanceFarLabel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton updateDigitalLensOptimizerButton;
		private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton clearDistortionButton;
		private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton clearChromaticAberrationButton;
		private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton clearPeripheralIlluminationButton;
		private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton clearDigitalLensOptimizerButton;
		private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton clearShootingDistanceButton;
		private Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown digitalLensOptimizerNumeric;
		private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox digitalLensOptimizerCheckBox;
		private Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown distortionEffectAdjustNumeric;
		private Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar distortionEffectAdjustTrackBar;
		private Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown distortionNumeric;
		private Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown chromaticAberrationAdjustBNumeric;
		private Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown chromaticAberrationAdjustRNumeric;
		private Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown chromaticAberrationNumeric;
		private Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown peripheralIlluminationNumeric;
		private Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar digitalLensOptimizerTrackBar;
		private Selnevel.Jalletor.App.View.CustomControl.DAPComboBox distortionEffectComboBox;
		private Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar distortionTrackBar;
		private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox distortionCheckBox;
		private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox colorBlurCheckBox;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel chromaticAberrationAdjustBLabel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar chromaticAberrationAdjustBTrackBar;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel chromaticAberrationAdjustRLabel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar chromaticAberrationAdjustRTrackBar;
		private Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar chromaticAberrationTrackBar;
		private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox chromaticAberrationCheckBox;
		private Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar peripheralIlluminationTrackBar;
		private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox peripheralIlluminationCheckBox;
		private Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar shootingDistanceTrackBar;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel shootingDistanceLabel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel digitalLensOptimizerHasLensDataLabel;
		private System.Windows.Forms.GroupBox effectSeparator;
		private Selnevel.Jalletor.App.View.CustomControl.DAPRecipeCopyPastePanel recipeCopyPastePanel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPSharpnessPanel sharpnessPanel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel distortionEffectLabel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel shootingDistanceNearLabel;
		private System.Windows.Forms.GroupBox sharpnessSeparator;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel distortionEffectAdjustLabel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel dapLabelExtender;
		private Selnevel.Jalletor.App.View.CustomControl.DAPComboBox comboBoxExtender;
		private Selnevel.Jalletor.App.View.CustomControl.DAPLabel dapLabelExtenderWarning;
		private System.Windows.Forms.FlowLayoutPanel controlsPanel;
		private System.Windows.Forms.Panel shootingDistancePanel;
		private System.Windows.Forms.Panel digitalLensOptimizerPanel;
		private System.Windows.Forms.Panel peripheralIlluminationPanel;
		private System.Windows.Forms.Panel distortionPanel;
		private System.Windows.Forms.Panel chromaticAberrationPanel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox diffractionCheckBox;
		private System.Windows.Forms.GroupBox digitalLensOptimizerSeparator;
		private System.Windows.Forms.GroupBox diffractionSeparator;
		private System.Windows.Forms.GroupBox colorBlurSeparator;
		private System.Windows.Forms.Panel diffractionPanel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton clearDiffractionButton;
		private System.Windows.Forms.Panel colorBlurPanel;
		private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton clearColorBlurButton;
		private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton atCapturedLensChromaticAberrationButton;
		private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton atCapturedLensPeripheralIlluminationButton;
		private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox focusBreathingCheckBox;

		protected override bool IsEditing
		{
			get
			{
				return peripheralIlluminationNumeric.Focused ||
					chromaticAberrationNumeric.Focused ||
					chromaticAberrationAdjustRNumeric.Focused ||
					chromaticAberrationAdjustBNumeric.Focused ||
					distortionNumeric.Focused ||
					distortionEffectAdjustNumeric.Focused ||
					digitalLensOptimizerNumeric.Focused ||
					sharpnessPanel.IsEditing;
			}
		}

		private bool isValidFocusBreathing = true;

		public bool IsValidFocusBreathing
		{
			get { return isValidFocusBreathing; }
			set
			{
				if(isValidFocusBreathing != value)
				{
					isValidFocusBreathing = value;
					focusBreathingCheckBox.Visible = value;
					reshape(focusBreathingCheckBox, value, (focusBreathingCheckBox.Size.Height * 3 / 2));
				}
			}
		}

		private void reshape(System.Windows.Forms.Control control, bool show, int offset)
		{
			int baseTop = control.Location.Y;
			System.Windows.Forms.Control parent = control.Parent;

			foreach(System.Windows.Forms.Control c in parent.Controls)
			{
				System.Drawing.Point p = c.Location;
				if(show)
				{
					if(p.Y > baseTop)
					{
						c.Location = new System.Drawing.Point(p.X, p.Y + offset);
					}
				}
				else
				{
					if(p.Y - offset >= baseTop)
					{
						c.Location = new System.Drawing.Point(p.X, p.Y - offset);
					}
				}
			}
			int parentControlHeight = parent.Size.Height;
			if(show)
			{
				parentControlHeight += offset;
			}
			else
			{
				parentControlHeight -= offset;
			}
			parent.Size = new System.Drawing.Size(parent.Size.Width, parentControlHeight);
			if(parent != this)
			{
				reshape(parent, show, offset);
			}
		}
	}
}
