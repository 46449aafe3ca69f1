namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
	/// <summary>
	/// 特定部分調整ブラシビュー
	/// </summary>
	partial class DAPToolPaletteBrushView: DAPToolPaletteView
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAPToolPaletteBrushView));
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.brushRadiusNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
			this.brushApplyAllButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushRedoButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushUndoButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushRevertButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushRadiusTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
			this.brushRadiusLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.brushSeparator = new System.Windows.Forms.GroupBox();
			this.adjustmentSettingsSeparator = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.brushColorMoireReductionStrengthNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
			this.brushSaturationLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.brushSaturationTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
			this.brushSaturationNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
			this.brushToneLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.brushToneTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
			this.brushToneNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
			this.brushContrastLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.brushContrastTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
			this.brushContrastNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
			this.brushExposureLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.brushExposureTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
			this.brushExposureNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
			this.brushAdjustmentSettingsLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.brushFeatherLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.brushFeatherTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
			this.brushFeatherNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
			this.clearAdjustmentSettingsButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerIndicator1 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerIndicator2 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerIndicator3 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerIndicator4 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerIndicator5 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.brushLayerButton2 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerButton1 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerButton3 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerButton4 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerButton5 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushMaskSelectButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushLayerIndicatorForColorMoireReduction = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushColorMoireReductionButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushColorMoireReductionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.brushColorMoireReductionCheckBox = new System.Windows.Forms.CheckBox();
			this.clearAdjustmentSettingsButton2 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.brushColorMoireReductionStrengthTrackBar2 = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lowLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.standardLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.strongLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			((System.ComponentModel.ISupportInitialize)(this.brushRadiusNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushRadiusTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushColorMoireReductionStrengthNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushSaturationTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushSaturationNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushToneTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushToneNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushContrastTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushContrastNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushExposureTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushExposureNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushFeatherTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushFeatherNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushColorMoireReductionStrengthTrackBar2)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.BackColor = System.Drawing.Color.Red;
			this.bottomPanel.Location = new System.Drawing.Point(0, 445);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(298, 10);
			this.bottomPanel.TabIndex = 18;
			this.bottomPanel.Visible = false;
			// 
			// brushRadiusNumeric
			// 
			this.brushRadiusNumeric.Enabled = false;
			this.brushRadiusNumeric.Location = new System.Drawing.Point(231, 67);
			this.brushRadiusNumeric.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
			this.brushRadiusNumeric.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.brushRadiusNumeric.Name = "brushRadiusNumeric";
			this.brushRadiusNumeric.Size = new System.Drawing.Size(64, 19);
			this.brushRadiusNumeric.TabIndex = 4;
			this.brushRadiusNumeric.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
			// 
			// brushApplyAllButton
			// 
			this.brushApplyAllButton.BorderColor = System.Drawing.Color.Empty;
			this.brushApplyAllButton.Down = false;
			this.brushApplyAllButton.DrawBorder = false;
			this.brushApplyAllButton.Enabled = false;
			this.brushApplyAllButton.IconDisable = null;
			this.brushApplyAllButton.IconDown = null;
			this.brushApplyAllButton.IconHover = null;
			this.brushApplyAllButton.IconNormal = null;
			this.brushApplyAllButton.IconOffest = -1;
			this.brushApplyAllButton.IconTextMargin = 0;
			this.brushApplyAllButton.IsChecked = false;
			this.brushApplyAllButton.IsValiableWidth = false;
			this.brushApplyAllButton.Location = new System.Drawing.Point(227, 412);
			this.brushApplyAllButton.Name = "brushApplyAllButton";
			this.brushApplyAllButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_D;
			this.brushApplyAllButton.NormalDisableImageLeft = null;
			this.brushApplyAllButton.NormalDisableImageRight = null;
			this.brushApplyAllButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_C;
			this.brushApplyAllButton.NormalDownImageLeft = null;
			this.brushApplyAllButton.NormalDownImageRight = null;
			this.brushApplyAllButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_R;
			this.brushApplyAllButton.NormalHoverImageLeft = null;
			this.brushApplyAllButton.NormalHoverImageRight = null;
			this.brushApplyAllButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_N;
			this.brushApplyAllButton.NormalImageLeft = null;
			this.brushApplyAllButton.NormalImageRight = null;
			this.brushApplyAllButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_D;
			this.brushApplyAllButton.SelectDisableImageLeft = null;
			this.brushApplyAllButton.SelectDisableImageRight = null;
			this.brushApplyAllButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_C;
			this.brushApplyAllButton.SelectDownImageLeft = null;
			this.brushApplyAllButton.SelectDownImageRight = null;
			this.brushApplyAllButton.Selected = false;
			this.brushApplyAllButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_S;
			this.brushApplyAllButton.SelectHoverImageLeft = null;
			this.brushApplyAllButton.SelectHoverImageRight = null;
			this.brushApplyAllButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_RedoAll_S;
			this.brushApplyAllButton.SelectImageLeft = null;
			this.brushApplyAllButton.SelectImageRight = null;
			this.brushApplyAllButton.Size = new System.Drawing.Size(68, 20);
			this.brushApplyAllButton.TabIndex = 84;
			this.brushApplyAllButton.Text = "＞＞";
			this.brushApplyAllButton.Toggle = false;
			this.brushApplyAllButton.UseVisualStyleBackColor = true;
			this.brushApplyAllButton.VisibleText = false;
			this.brushApplyAllButton.Click += new System.EventHandler(this.brushApplyAllButton_Click);
			// 
			// brushRedoButton
			// 
			this.brushRedoButton.BorderColor = System.Drawing.Color.Empty;
			this.brushRedoButton.Down = false;
			this.brushRedoButton.DrawBorder = false;
			this.brushRedoButton.Enabled = false;
			this.brushRedoButton.IconDisable = null;
			this.brushRedoButton.IconDown = null;
			this.brushRedoButton.IconHover = null;
			this.brushRedoButton.IconNormal = null;
			this.brushRedoButton.IconOffest = -1;
			this.brushRedoButton.IconTextMargin = 0;
			this.brushRedoButton.IsChecked = false;
			this.brushRedoButton.IsValiableWidth = false;
			this.brushRedoButton.Location = new System.Drawing.Point(153, 412);
			this.brushRedoButton.Name = "brushRedoButton";
			this.brushRedoButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_D;
			this.brushRedoButton.NormalDisableImageLeft = null;
			this.brushRedoButton.NormalDisableImageRight = null;
			this.brushRedoButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_C;
			this.brushRedoButton.NormalDownImageLeft = null;
			this.brushRedoButton.NormalDownImageRight = null;
			this.brushRedoButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_R;
			this.brushRedoButton.NormalHoverImageLeft = null;
			this.brushRedoButton.NormalHoverImageRight = null;
			this.brushRedoButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_N;
			this.brushRedoButton.NormalImageLeft = null;
			this.brushRedoButton.NormalImageRight = null;
			this.brushRedoButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_D;
			this.brushRedoButton.SelectDisableImageLeft = null;
			this.brushRedoButton.SelectDisableImageRight = null;
			this.brushRedoButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_C;
			this.brushRedoButton.SelectDownImageLeft = null;
			this.brushRedoButton.SelectDownImageRight = null;
			this.brushRedoButton.Selected = false;
			this.brushRedoButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_S;
			this.brushRedoButton.SelectHoverImageLeft = null;
			this.brushRedoButton.SelectHoverImageRight = null;
			this.brushRedoButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Redo_S;
			this.brushRedoButton.SelectImageLeft = null;
			this.brushRedoButton.SelectImageRight = null;
			this.brushRedoButton.Size = new System.Drawing.Size(68, 20);
			this.brushRedoButton.TabIndex = 83;
			this.brushRedoButton.Text = "＞";
			this.brushRedoButton.Toggle = false;
			this.brushRedoButton.UseVisualStyleBackColor = true;
			this.brushRedoButton.VisibleText = false;
			this.brushRedoButton.Click += new System.EventHandler(this.brushRedoButton_Click);
			// 
			// brushUndoButton
			// 
			this.brushUndoButton.BorderColor = System.Drawing.Color.Empty;
			this.brushUndoButton.Down = false;
			this.brushUndoButton.DrawBorder = false;
			this.brushUndoButton.Enabled = false;
			this.brushUndoButton.IconDisable = null;
			this.brushUndoButton.IconDown = null;
			this.brushUndoButton.IconHover = null;
			this.brushUndoButton.IconNormal = null;
			this.brushUndoButton.IconOffest = -1;
			this.brushUndoButton.IconTextMargin = 0;
			this.brushUndoButton.IsChecked = false;
			this.brushUndoButton.IsValiableWidth = false;
			this.brushUndoButton.Location = new System.Drawing.Point(78, 412);
			this.brushUndoButton.Name = "brushUndoButton";
			this.brushUndoButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_D;
			this.brushUndoButton.NormalDisableImageLeft = null;
			this.brushUndoButton.NormalDisableImageRight = null;
			this.brushUndoButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_C;
			this.brushUndoButton.NormalDownImageLeft = null;
			this.brushUndoButton.NormalDownImageRight = null;
			this.brushUndoButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_R;
			this.brushUndoButton.NormalHoverImageLeft = null;
			this.brushUndoButton.NormalHoverImageRight = null;
			this.brushUndoButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_N;
			this.brushUndoButton.NormalImageLeft = null;
			this.brushUndoButton.NormalImageRight = null;
			this.brushUndoButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_D;
			this.brushUndoButton.SelectDisableImageLeft = null;
			this.brushUndoButton.SelectDisableImageRight = null;
			this.brushUndoButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_C;
			this.brushUndoButton.SelectDownImageLeft = null;
			this.brushUndoButton.SelectDownImageRight = null;
			this.brushUndoButton.Selected = false;
			this.brushUndoButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_S;
			this.brushUndoButton.SelectHoverImageLeft = null;
			this.brushUndoButton.SelectHoverImageRight = null;
			this.brushUndoButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_Undo_S;
			this.brushUndoButton.SelectImageLeft = null;
			this.brushUndoButton.SelectImageRight = null;
			this.brushUndoButton.Size = new System.Drawing.Size(68, 20);
			this.brushUndoButton.TabIndex = 82;
			this.brushUndoButton.Text = "＜";
			this.brushUndoButton.Toggle = false;
			this.brushUndoButton.UseVisualStyleBackColor = true;
			this.brushUndoButton.VisibleText = false;
			this.brushUndoButton.Click += new System.EventHandler(this.brushUndoButton_Click);
			// 
			// brushRevertButton
			// 
			this.brushRevertButton.BorderColor = System.Drawing.Color.Empty;
			this.brushRevertButton.Down = false;
			this.brushRevertButton.DrawBorder = false;
			this.brushRevertButton.Enabled = false;
			this.brushRevertButton.IconDisable = null;
			this.brushRevertButton.IconDown = null;
			this.brushRevertButton.IconHover = null;
			this.brushRevertButton.IconNormal = null;
			this.brushRevertButton.IconOffest = -1;
			this.brushRevertButton.IconTextMargin = 0;
			this.brushRevertButton.IsChecked = false;
			this.brushRevertButton.IsValiableWidth = false;
			this.brushRevertButton.Location = new System.Drawing.Point(3, 412);
			this.brushRevertButton.Name = "brushRevertButton";
			this.brushRevertButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_D;
			this.brushRevertButton.NormalDisableImageLeft = null;
			this.brushRevertButton.NormalDisableImageRight = null;
			this.brushRevertButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_C;
			this.brushRevertButton.NormalDownImageLeft = null;
			this.brushRevertButton.NormalDownImageRight = null;
			this.brushRevertButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_R;
			this.brushRevertButton.NormalHoverImageLeft = null;
			this.brushRevertButton.NormalHoverImageRight = null;
			this.brushRevertButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_N;
			this.brushRevertButton.NormalImageLeft = null;
			this.brushRevertButton.NormalImageRight = null;
			this.brushRevertButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_D;
			this.brushRevertButton.SelectDisableImageLeft = null;
			this.brushRevertButton.SelectDisableImageRight = null;
			this.brushRevertButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_C;
			this.brushRevertButton.SelectDownImageLeft = null;
			this.brushRevertButton.SelectDownImageRight = null;
			this.brushRevertButton.Selected = false;
			this.brushRevertButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_S;
			this.brushRevertButton.SelectHoverImageLeft = null;
			this.brushRevertButton.SelectHoverImageRight = null;
			this.brushRevertButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_stamp_UndoAll_S;
			this.brushRevertButton.SelectImageLeft = null;
			this.brushRevertButton.SelectImageRight = null;
			this.brushRevertButton.Size = new System.Drawing.Size(68, 20);
			this.brushRevertButton.TabIndex = 81;
			this.brushRevertButton.Text = "＜＜";
			this.brushRevertButton.Toggle = false;
			this.brushRevertButton.UseVisualStyleBackColor = true;
			this.brushRevertButton.VisibleText = false;
			this.brushRevertButton.Click += new System.EventHandler(this.brushRevertButton_Click);
			// 
			// brushRadiusTrackBar
			// 
			this.brushRadiusTrackBar.AutoSize = false;
			this.brushRadiusTrackBar.Enabled = false;
			this.brushRadiusTrackBar.Location = new System.Drawing.Point(10, 67);
			this.brushRadiusTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.brushRadiusTrackBar.Maximum = 800;
			this.brushRadiusTrackBar.Minimum = 5;
			this.brushRadiusTrackBar.Name = "brushRadiusTrackBar";
			this.brushRadiusTrackBar.Size = new System.Drawing.Size(214, 20);
			this.brushRadiusTrackBar.TabIndex = 3;
			this.brushRadiusTrackBar.Tag = "Orientation";
			this.brushRadiusTrackBar.TickFrequency = 0;
			this.brushRadiusTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.brushRadiusTrackBar.Value = 32;
			// 
			// brushRadiusLabel
			// 
			this.brushRadiusLabel.AutoSize = true;
			this.brushRadiusLabel.Enabled = false;
			this.brushRadiusLabel.ForeColor = System.Drawing.Color.White;
			this.brushRadiusLabel.Location = new System.Drawing.Point(13, 52);
			this.brushRadiusLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.brushRadiusLabel.Name = "brushRadiusLabel";
			this.brushRadiusLabel.Size = new System.Drawing.Size(74, 12);
			this.brushRadiusLabel.TabIndex = 101;
			this.brushRadiusLabel.Text = "*brushRadius";
			// 
			// brushSeparator
			// 
			this.brushSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.brushSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.brushSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.brushSeparator.Location = new System.Drawing.Point(6, 438);
			this.brushSeparator.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.brushSeparator.Name = "brushSeparator";
			this.brushSeparator.Size = new System.Drawing.Size(292, 2);
			this.brushSeparator.TabIndex = 16;
			this.brushSeparator.TabStop = false;
			// 
			// adjustmentSettingsSeparator
			// 
			this.adjustmentSettingsSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.adjustmentSettingsSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.adjustmentSettingsSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.adjustmentSettingsSeparator.Location = new System.Drawing.Point(3, 132);
			this.adjustmentSettingsSeparator.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.adjustmentSettingsSeparator.Name = "adjustmentSettingsSeparator";
			this.adjustmentSettingsSeparator.Size = new System.Drawing.Size(292, 2);
			this.adjustmentSettingsSeparator.TabIndex = 17;
			this.adjustmentSettingsSeparator.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, -233);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(292, 2);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			// 
			// brushColorMoireReductionStrengthNumeric
			// 
			this.brushColorMoireReductionStrengthNumeric.Enabled = false;
			this.brushColorMoireReductionStrengthNumeric.Location = new System.Drawing.Point(231, 253);
			this.brushColorMoireReductionStrengthNumeric.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.brushColorMoireReductionStrengthNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.brushColorMoireReductionStrengthNumeric.Name = "brushColorMoireReductionStrengthNumeric";
			this.brushColorMoireReductionStrengthNumeric.Size = new System.Drawing.Size(64, 19);
			this.brushColorMoireReductionStrengthNumeric.TabIndex = 29;
			this.brushColorMoireReductionStrengthNumeric.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// brushSaturationLabel
			// 
			this.brushSaturationLabel.AutoSize = true;
			this.brushSaturationLabel.Enabled = false;
			this.brushSaturationLabel.ForeColor = System.Drawing.Color.White;
			this.brushSaturationLabel.Location = new System.Drawing.Point(13, 357);
			this.brushSaturationLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.brushSaturationLabel.Name = "brushSaturationLabel";
			this.brushSaturationLabel.Size = new System.Drawing.Size(91, 12);
			this.brushSaturationLabel.TabIndex = 108;
			this.brushSaturationLabel.Text = "*brushSaturation";
			// 
			// brushSaturationTrackBar
			// 
			this.brushSaturationTrackBar.AutoSize = false;
			this.brushSaturationTrackBar.Enabled = false;
			this.brushSaturationTrackBar.LargeChange = 10;
			this.brushSaturationTrackBar.Location = new System.Drawing.Point(10, 372);
			this.brushSaturationTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.brushSaturationTrackBar.Maximum = 200;
			this.brushSaturationTrackBar.Name = "brushSaturationTrackBar";
			this.brushSaturationTrackBar.Size = new System.Drawing.Size(214, 20);
			this.brushSaturationTrackBar.TabIndex = 26;
			this.brushSaturationTrackBar.Tag = "Orientation";
			this.brushSaturationTrackBar.TickFrequency = 0;
			this.brushSaturationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.brushSaturationTrackBar.Value = 100;
			// 
			// brushSaturationNumeric
			// 
			this.brushSaturationNumeric.DecimalPlaces = 1;
			this.brushSaturationNumeric.Enabled = false;
			this.brushSaturationNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.brushSaturationNumeric.Location = new System.Drawing.Point(231, 372);
			this.brushSaturationNumeric.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.brushSaturationNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.brushSaturationNumeric.Name = "brushSaturationNumeric";
			this.brushSaturationNumeric.Size = new System.Drawing.Size(64, 19);
			this.brushSaturationNumeric.TabIndex = 27;
			this.brushSaturationNumeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// brushToneLabel
			// 
			this.brushToneLabel.AutoSize = true;
			this.brushToneLabel.Enabled = false;
			this.brushToneLabel.ForeColor = System.Drawing.Color.White;
			this.brushToneLabel.Location = new System.Drawing.Point(13, 317);
			this.brushToneLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.brushToneLabel.Name = "brushToneLabel";
			this.brushToneLabel.Size = new System.Drawing.Size(64, 12);
			this.brushToneLabel.TabIndex = 107;
			this.brushToneLabel.Text = "*brushTone";
			// 
			// brushToneTrackBar
			// 
			this.brushToneTrackBar.AutoSize = false;
			this.brushToneTrackBar.Enabled = false;
			this.brushToneTrackBar.LargeChange = 1;
			this.brushToneTrackBar.Location = new System.Drawing.Point(10, 332);
			this.brushToneTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.brushToneTrackBar.Maximum = 30;
			this.brushToneTrackBar.Minimum = -30;
			this.brushToneTrackBar.Name = "brushToneTrackBar";
			this.brushToneTrackBar.Size = new System.Drawing.Size(214, 20);
			this.brushToneTrackBar.TabIndex = 24;
			this.brushToneTrackBar.Tag = "Orientation";
			this.brushToneTrackBar.TickFrequency = 0;
			this.brushToneTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// brushToneNumeric
			// 
			this.brushToneNumeric.DecimalPlaces = 1;
			this.brushToneNumeric.Enabled = false;
			this.brushToneNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.brushToneNumeric.Location = new System.Drawing.Point(231, 332);
			this.brushToneNumeric.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.brushToneNumeric.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
			this.brushToneNumeric.Name = "brushToneNumeric";
			this.brushToneNumeric.Size = new System.Drawing.Size(64, 19);
			this.brushToneNumeric.TabIndex = 25;
			// 
			// brushContrastLabel
			// 
			this.brushContrastLabel.AutoSize = true;
			this.brushContrastLabel.Enabled = false;
			this.brushContrastLabel.ForeColor = System.Drawing.Color.White;
			this.brushContrastLabel.Location = new System.Drawing.Point(13, 277);
			this.brushContrastLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.brushContrastLabel.Name = "brushContrastLabel";
			this.brushContrastLabel.Size = new System.Drawing.Size(83, 12);
			this.brushContrastLabel.TabIndex = 30;
			this.brushContrastLabel.Text = "*brushContrast";
			// 
			// brushContrastTrackBar
			// 
			this.brushContrastTrackBar.AutoSize = false;
			this.brushContrastTrackBar.Enabled = false;
			this.brushContrastTrackBar.LargeChange = 1;
			this.brushContrastTrackBar.Location = new System.Drawing.Point(10, 292);
			this.brushContrastTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.brushContrastTrackBar.Maximum = 100;
			this.brushContrastTrackBar.Minimum = -100;
			this.brushContrastTrackBar.Name = "brushContrastTrackBar";
			this.brushContrastTrackBar.Size = new System.Drawing.Size(214, 20);
			this.brushContrastTrackBar.TabIndex = 22;
			this.brushContrastTrackBar.Tag = "Orientation";
			this.brushContrastTrackBar.TickFrequency = 0;
			this.brushContrastTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// brushContrastNumeric
			// 
			this.brushContrastNumeric.DecimalPlaces = 1;
			this.brushContrastNumeric.Enabled = false;
			this.brushContrastNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.brushContrastNumeric.Location = new System.Drawing.Point(231, 292);
			this.brushContrastNumeric.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.brushContrastNumeric.Name = "brushContrastNumeric";
			this.brushContrastNumeric.Size = new System.Drawing.Size(64, 19);
			this.brushContrastNumeric.TabIndex = 23;
			// 
			// brushExposureLabel
			// 
			this.brushExposureLabel.AutoSize = true;
			this.brushExposureLabel.Enabled = false;
			this.brushExposureLabel.ForeColor = System.Drawing.Color.White;
			this.brushExposureLabel.Location = new System.Drawing.Point(13, 237);
			this.brushExposureLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.brushExposureLabel.Name = "brushExposureLabel";
			this.brushExposureLabel.Size = new System.Drawing.Size(86, 12);
			this.brushExposureLabel.TabIndex = 33;
			this.brushExposureLabel.Text = "*brushExposure";
			// 
			// brushExposureTrackBar
			// 
			this.brushExposureTrackBar.AutoSize = false;
			this.brushExposureTrackBar.Enabled = false;
			this.brushExposureTrackBar.LargeChange = 1;
			this.brushExposureTrackBar.Location = new System.Drawing.Point(10, 252);
			this.brushExposureTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.brushExposureTrackBar.Maximum = 100;
			this.brushExposureTrackBar.Minimum = -100;
			this.brushExposureTrackBar.Name = "brushExposureTrackBar";
			this.brushExposureTrackBar.Size = new System.Drawing.Size(214, 20);
			this.brushExposureTrackBar.TabIndex = 20;
			this.brushExposureTrackBar.Tag = "Orientation";
			this.brushExposureTrackBar.TickFrequency = 0;
			this.brushExposureTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// brushExposureNumeric
			// 
			this.brushExposureNumeric.DecimalPlaces = 1;
			this.brushExposureNumeric.Enabled = false;
			this.brushExposureNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.brushExposureNumeric.Location = new System.Drawing.Point(231, 252);
			this.brushExposureNumeric.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.brushExposureNumeric.Name = "brushExposureNumeric";
			this.brushExposureNumeric.Size = new System.Drawing.Size(64, 19);
			this.brushExposureNumeric.TabIndex = 21;
			// 
			// brushAdjustmentSettingsLabel
			// 
			this.brushAdjustmentSettingsLabel.AutoSize = true;
			this.brushAdjustmentSettingsLabel.Enabled = false;
			this.brushAdjustmentSettingsLabel.ForeColor = System.Drawing.Color.White;
			this.brushAdjustmentSettingsLabel.Location = new System.Drawing.Point(3, 217);
			this.brushAdjustmentSettingsLabel.Margin = new System.Windows.Forms.Padding(3);
			this.brushAdjustmentSettingsLabel.Name = "brushAdjustmentSettingsLabel";
			this.brushAdjustmentSettingsLabel.Size = new System.Drawing.Size(139, 12);
			this.brushAdjustmentSettingsLabel.TabIndex = 104;
			this.brushAdjustmentSettingsLabel.Text = "*brushAdjustmentSettings";
			// 
			// brushFeatherLabel
			// 
			this.brushFeatherLabel.AutoSize = true;
			this.brushFeatherLabel.Enabled = false;
			this.brushFeatherLabel.ForeColor = System.Drawing.Color.White;
			this.brushFeatherLabel.Location = new System.Drawing.Point(13, 92);
			this.brushFeatherLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.brushFeatherLabel.Name = "brushFeatherLabel";
			this.brushFeatherLabel.Size = new System.Drawing.Size(78, 12);
			this.brushFeatherLabel.TabIndex = 102;
			this.brushFeatherLabel.Text = "*brushFeather";
			// 
			// brushFeatherTrackBar
			// 
			this.brushFeatherTrackBar.AutoSize = false;
			this.brushFeatherTrackBar.Enabled = false;
			this.brushFeatherTrackBar.Location = new System.Drawing.Point(10, 107);
			this.brushFeatherTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.brushFeatherTrackBar.Maximum = 200;
			this.brushFeatherTrackBar.Name = "brushFeatherTrackBar";
			this.brushFeatherTrackBar.Size = new System.Drawing.Size(214, 20);
			this.brushFeatherTrackBar.TabIndex = 5;
			this.brushFeatherTrackBar.Tag = "Orientation";
			this.brushFeatherTrackBar.TickFrequency = 0;
			this.brushFeatherTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.brushFeatherTrackBar.Value = 100;
			// 
			// brushFeatherNumeric
			// 
			this.brushFeatherNumeric.Enabled = false;
			this.brushFeatherNumeric.Location = new System.Drawing.Point(231, 107);
			this.brushFeatherNumeric.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.brushFeatherNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.brushFeatherNumeric.Name = "brushFeatherNumeric";
			this.brushFeatherNumeric.Size = new System.Drawing.Size(64, 19);
			this.brushFeatherNumeric.TabIndex = 6;
			this.brushFeatherNumeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// clearAdjustmentSettingsButton
			// 
			this.clearAdjustmentSettingsButton.BorderColor = System.Drawing.Color.Empty;
			this.clearAdjustmentSettingsButton.Down = false;
			this.clearAdjustmentSettingsButton.DrawBorder = false;
			this.clearAdjustmentSettingsButton.Enabled = false;
			this.clearAdjustmentSettingsButton.IconDisable = null;
			this.clearAdjustmentSettingsButton.IconDown = null;
			this.clearAdjustmentSettingsButton.IconHover = null;
			this.clearAdjustmentSettingsButton.IconNormal = null;
			this.clearAdjustmentSettingsButton.IconOffest = -1;
			this.clearAdjustmentSettingsButton.IconTextMargin = 0;
			this.clearAdjustmentSettingsButton.IsChecked = false;
			this.clearAdjustmentSettingsButton.IsValiableWidth = false;
			this.clearAdjustmentSettingsButton.Location = new System.Drawing.Point(231, 33);
			this.clearAdjustmentSettingsButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.clearAdjustmentSettingsButton.Name = "clearAdjustmentSettingsButton";
			this.clearAdjustmentSettingsButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
			this.clearAdjustmentSettingsButton.NormalDisableImageLeft = null;
			this.clearAdjustmentSettingsButton.NormalDisableImageRight = null;
			this.clearAdjustmentSettingsButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
			this.clearAdjustmentSettingsButton.NormalDownImageLeft = null;
			this.clearAdjustmentSettingsButton.NormalDownImageRight = null;
			this.clearAdjustmentSettingsButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
			this.clearAdjustmentSettingsButton.NormalHoverImageLeft = null;
			this.clearAdjustmentSettingsButton.NormalHoverImageRight = null;
			this.clearAdjustmentSettingsButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
			this.clearAdjustmentSettingsButton.NormalImageLeft = null;
			this.clearAdjustmentSettingsButton.NormalImageRight = null;
			this.clearAdjustmentSettingsButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
			this.clearAdjustmentSettingsButton.SelectDisableImageLeft = null;
			this.clearAdjustmentSettingsButton.SelectDisableImageRight = null;
			this.clearAdjustmentSettingsButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
			this.clearAdjustmentSettingsButton.SelectDownImageLeft = null;
			this.clearAdjustmentSettingsButton.SelectDownImageRight = null;
			this.clearAdjustmentSettingsButton.Selected = false;
			this.clearAdjustmentSettingsButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_S;
			this.clearAdjustmentSettingsButton.SelectHoverImageLeft = null;
			this.clearAdjustmentSettingsButton.SelectHoverImageRight = null;
			this.clearAdjustmentSettingsButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_S;
			this.clearAdjustmentSettingsButton.SelectImageLeft = null;
			this.clearAdjustmentSettingsButton.SelectImageRight = null;
			this.clearAdjustmentSettingsButton.Size = new System.Drawing.Size(64, 20);
			this.clearAdjustmentSettingsButton.TabIndex = 2;
			this.clearAdjustmentSettingsButton.Tag = "";
			this.clearAdjustmentSettingsButton.Toggle = false;
			this.clearAdjustmentSettingsButton.UseVisualStyleBackColor = true;
			this.clearAdjustmentSettingsButton.VisibleText = false;
			this.clearAdjustmentSettingsButton.Click += new System.EventHandler(this.clearAdjustmentSizeButton_Click);
			// 
			// brushLayerIndicator1
			// 
			this.brushLayerIndicator1.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerIndicator1.Down = false;
			this.brushLayerIndicator1.DrawBorder = false;
			this.brushLayerIndicator1.IconDisable = null;
			this.brushLayerIndicator1.IconDown = null;
			this.brushLayerIndicator1.IconHover = null;
			this.brushLayerIndicator1.IconNormal = null;
			this.brushLayerIndicator1.IconOffest = -1;
			this.brushLayerIndicator1.IconTextMargin = 0;
			this.brushLayerIndicator1.IsChecked = false;
			this.brushLayerIndicator1.IsValiableWidth = false;
			this.brushLayerIndicator1.Location = new System.Drawing.Point(4, 188);
			this.brushLayerIndicator1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
			this.brushLayerIndicator1.Name = "brushLayerIndicator1";
			this.brushLayerIndicator1.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator1.NormalDisableImage")));
			this.brushLayerIndicator1.NormalDisableImageLeft = null;
			this.brushLayerIndicator1.NormalDisableImageRight = null;
			this.brushLayerIndicator1.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator1.NormalDownImage")));
			this.brushLayerIndicator1.NormalDownImageLeft = null;
			this.brushLayerIndicator1.NormalDownImageRight = null;
			this.brushLayerIndicator1.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator1.NormalHoverImage")));
			this.brushLayerIndicator1.NormalHoverImageLeft = null;
			this.brushLayerIndicator1.NormalHoverImageRight = null;
			this.brushLayerIndicator1.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator1.NormalImage")));
			this.brushLayerIndicator1.NormalImageLeft = null;
			this.brushLayerIndicator1.NormalImageRight = null;
			this.brushLayerIndicator1.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator1.SelectDisableImage")));
			this.brushLayerIndicator1.SelectDisableImageLeft = null;
			this.brushLayerIndicator1.SelectDisableImageRight = null;
			this.brushLayerIndicator1.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator1.SelectDownImage")));
			this.brushLayerIndicator1.SelectDownImageLeft = null;
			this.brushLayerIndicator1.SelectDownImageRight = null;
			this.brushLayerIndicator1.Selected = false;
			this.brushLayerIndicator1.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator1.SelectHoverImage")));
			this.brushLayerIndicator1.SelectHoverImageLeft = null;
			this.brushLayerIndicator1.SelectHoverImageRight = null;
			this.brushLayerIndicator1.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator1.SelectImage")));
			this.brushLayerIndicator1.SelectImageLeft = null;
			this.brushLayerIndicator1.SelectImageRight = null;
			this.brushLayerIndicator1.Size = new System.Drawing.Size(20, 20);
			this.brushLayerIndicator1.TabIndex = 9;
			this.brushLayerIndicator1.Tag = "1";
			this.brushLayerIndicator1.Text = "*brushLayerIndicator1";
			this.brushLayerIndicator1.Toggle = true;
			this.brushLayerIndicator1.UseVisualStyleBackColor = true;
			this.brushLayerIndicator1.VisibleText = false;
			this.brushLayerIndicator1.Click += new System.EventHandler(this.brushLayerIndicator1_Click);
			// 
			// brushLayerIndicator2
			// 
			this.brushLayerIndicator2.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerIndicator2.Down = false;
			this.brushLayerIndicator2.DrawBorder = false;
			this.brushLayerIndicator2.IconDisable = null;
			this.brushLayerIndicator2.IconDown = null;
			this.brushLayerIndicator2.IconHover = null;
			this.brushLayerIndicator2.IconNormal = null;
			this.brushLayerIndicator2.IconOffest = -1;
			this.brushLayerIndicator2.IconTextMargin = 0;
			this.brushLayerIndicator2.IsChecked = false;
			this.brushLayerIndicator2.IsValiableWidth = false;
			this.brushLayerIndicator2.Location = new System.Drawing.Point(64, 188);
			this.brushLayerIndicator2.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
			this.brushLayerIndicator2.Name = "brushLayerIndicator2";
			this.brushLayerIndicator2.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator2.NormalDisableImage")));
			this.brushLayerIndicator2.NormalDisableImageLeft = null;
			this.brushLayerIndicator2.NormalDisableImageRight = null;
			this.brushLayerIndicator2.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator2.NormalDownImage")));
			this.brushLayerIndicator2.NormalDownImageLeft = null;
			this.brushLayerIndicator2.NormalDownImageRight = null;
			this.brushLayerIndicator2.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator2.NormalHoverImage")));
			this.brushLayerIndicator2.NormalHoverImageLeft = null;
			this.brushLayerIndicator2.NormalHoverImageRight = null;
			this.brushLayerIndicator2.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator2.NormalImage")));
			this.brushLayerIndicator2.NormalImageLeft = null;
			this.brushLayerIndicator2.NormalImageRight = null;
			this.brushLayerIndicator2.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator2.SelectDisableImage")));
			this.brushLayerIndicator2.SelectDisableImageLeft = null;
			this.brushLayerIndicator2.SelectDisableImageRight = null;
			this.brushLayerIndicator2.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator2.SelectDownImage")));
			this.brushLayerIndicator2.SelectDownImageLeft = null;
			this.brushLayerIndicator2.SelectDownImageRight = null;
			this.brushLayerIndicator2.Selected = false;
			this.brushLayerIndicator2.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator2.SelectHoverImage")));
			this.brushLayerIndicator2.SelectHoverImageLeft = null;
			this.brushLayerIndicator2.SelectHoverImageRight = null;
			this.brushLayerIndicator2.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator2.SelectImage")));
			this.brushLayerIndicator2.SelectImageLeft = null;
			this.brushLayerIndicator2.SelectImageRight = null;
			this.brushLayerIndicator2.Size = new System.Drawing.Size(20, 20);
			this.brushLayerIndicator2.TabIndex = 11;
			this.brushLayerIndicator2.Tag = "2";
			this.brushLayerIndicator2.Text = "*brushLayerIndicator2";
			this.brushLayerIndicator2.Toggle = true;
			this.brushLayerIndicator2.UseVisualStyleBackColor = true;
			this.brushLayerIndicator2.VisibleText = false;
			this.brushLayerIndicator2.Click += new System.EventHandler(this.brushLayerIndicator1_Click);
			// 
			// brushLayerIndicator3
			// 
			this.brushLayerIndicator3.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerIndicator3.Down = false;
			this.brushLayerIndicator3.DrawBorder = false;
			this.brushLayerIndicator3.IconDisable = null;
			this.brushLayerIndicator3.IconDown = null;
			this.brushLayerIndicator3.IconHover = null;
			this.brushLayerIndicator3.IconNormal = null;
			this.brushLayerIndicator3.IconOffest = -1;
			this.brushLayerIndicator3.IconTextMargin = 0;
			this.brushLayerIndicator3.IsChecked = false;
			this.brushLayerIndicator3.IsValiableWidth = false;
			this.brushLayerIndicator3.Location = new System.Drawing.Point(123, 188);
			this.brushLayerIndicator3.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
			this.brushLayerIndicator3.Name = "brushLayerIndicator3";
			this.brushLayerIndicator3.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator3.NormalDisableImage")));
			this.brushLayerIndicator3.NormalDisableImageLeft = null;
			this.brushLayerIndicator3.NormalDisableImageRight = null;
			this.brushLayerIndicator3.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator3.NormalDownImage")));
			this.brushLayerIndicator3.NormalDownImageLeft = null;
			this.brushLayerIndicator3.NormalDownImageRight = null;
			this.brushLayerIndicator3.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator3.NormalHoverImage")));
			this.brushLayerIndicator3.NormalHoverImageLeft = null;
			this.brushLayerIndicator3.NormalHoverImageRight = null;
			this.brushLayerIndicator3.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator3.NormalImage")));
			this.brushLayerIndicator3.NormalImageLeft = null;
			this.brushLayerIndicator3.NormalImageRight = null;
			this.brushLayerIndicator3.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator3.SelectDisableImage")));
			this.brushLayerIndicator3.SelectDisableImageLeft = null;
			this.brushLayerIndicator3.SelectDisableImageRight = null;
			this.brushLayerIndicator3.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator3.SelectDownImage")));
			this.brushLayerIndicator3.SelectDownImageLeft = null;
			this.brushLayerIndicator3.SelectDownImageRight = null;
			this.brushLayerIndicator3.Selected = false;
			this.brushLayerIndicator3.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator3.SelectHoverImage")));
			this.brushLayerIndicator3.SelectHoverImageLeft = null;
			this.brushLayerIndicator3.SelectHoverImageRight = null;
			this.brushLayerIndicator3.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator3.SelectImage")));
			this.brushLayerIndicator3.SelectImageLeft = null;
			this.brushLayerIndicator3.SelectImageRight = null;
			this.brushLayerIndicator3.Size = new System.Drawing.Size(20, 20);
			this.brushLayerIndicator3.TabIndex = 13;
			this.brushLayerIndicator3.Tag = "3";
			this.brushLayerIndicator3.Text = "*brushLayerIndicator3";
			this.brushLayerIndicator3.Toggle = true;
			this.brushLayerIndicator3.UseVisualStyleBackColor = true;
			this.brushLayerIndicator3.VisibleText = false;
			this.brushLayerIndicator3.Click += new System.EventHandler(this.brushLayerIndicator1_Click);
			// 
			// brushLayerIndicator4
			// 
			this.brushLayerIndicator4.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerIndicator4.Down = false;
			this.brushLayerIndicator4.DrawBorder = false;
			this.brushLayerIndicator4.IconDisable = null;
			this.brushLayerIndicator4.IconDown = null;
			this.brushLayerIndicator4.IconHover = null;
			this.brushLayerIndicator4.IconNormal = null;
			this.brushLayerIndicator4.IconOffest = -1;
			this.brushLayerIndicator4.IconTextMargin = 0;
			this.brushLayerIndicator4.IsChecked = false;
			this.brushLayerIndicator4.IsValiableWidth = false;
			this.brushLayerIndicator4.Location = new System.Drawing.Point(182, 188);
			this.brushLayerIndicator4.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
			this.brushLayerIndicator4.Name = "brushLayerIndicator4";
			this.brushLayerIndicator4.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator4.NormalDisableImage")));
			this.brushLayerIndicator4.NormalDisableImageLeft = null;
			this.brushLayerIndicator4.NormalDisableImageRight = null;
			this.brushLayerIndicator4.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator4.NormalDownImage")));
			this.brushLayerIndicator4.NormalDownImageLeft = null;
			this.brushLayerIndicator4.NormalDownImageRight = null;
			this.brushLayerIndicator4.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator4.NormalHoverImage")));
			this.brushLayerIndicator4.NormalHoverImageLeft = null;
			this.brushLayerIndicator4.NormalHoverImageRight = null;
			this.brushLayerIndicator4.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator4.NormalImage")));
			this.brushLayerIndicator4.NormalImageLeft = null;
			this.brushLayerIndicator4.NormalImageRight = null;
			this.brushLayerIndicator4.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator4.SelectDisableImage")));
			this.brushLayerIndicator4.SelectDisableImageLeft = null;
			this.brushLayerIndicator4.SelectDisableImageRight = null;
			this.brushLayerIndicator4.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator4.SelectDownImage")));
			this.brushLayerIndicator4.SelectDownImageLeft = null;
			this.brushLayerIndicator4.SelectDownImageRight = null;
			this.brushLayerIndicator4.Selected = false;
			this.brushLayerIndicator4.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator4.SelectHoverImage")));
			this.brushLayerIndicator4.SelectHoverImageLeft = null;
			this.brushLayerIndicator4.SelectHoverImageRight = null;
			this.brushLayerIndicator4.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator4.SelectImage")));
			this.brushLayerIndicator4.SelectImageLeft = null;
			this.brushLayerIndicator4.SelectImageRight = null;
			this.brushLayerIndicator4.Size = new System.Drawing.Size(20, 20);
			this.brushLayerIndicator4.TabIndex = 15;
			this.brushLayerIndicator4.Tag = "4";
			this.brushLayerIndicator4.Text = "*brushLayerIndicator4";
			this.brushLayerIndicator4.Toggle = true;
			this.brushLayerIndicator4.UseVisualStyleBackColor = true;
			this.brushLayerIndicator4.VisibleText = false;
			this.brushLayerIndicator4.Click += new System.EventHandler(this.brushLayerIndicator1_Click);
			// 
			// brushLayerIndicator5
			// 
			this.brushLayerIndicator5.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerIndicator5.Down = false;
			this.brushLayerIndicator5.DrawBorder = false;
			this.brushLayerIndicator5.IconDisable = null;
			this.brushLayerIndicator5.IconDown = null;
			this.brushLayerIndicator5.IconHover = null;
			this.brushLayerIndicator5.IconNormal = null;
			this.brushLayerIndicator5.IconOffest = -1;
			this.brushLayerIndicator5.IconTextMargin = 0;
			this.brushLayerIndicator5.IsChecked = false;
			this.brushLayerIndicator5.IsValiableWidth = false;
			this.brushLayerIndicator5.Location = new System.Drawing.Point(241, 188);
			this.brushLayerIndicator5.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
			this.brushLayerIndicator5.Name = "brushLayerIndicator5";
			this.brushLayerIndicator5.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator5.NormalDisableImage")));
			this.brushLayerIndicator5.NormalDisableImageLeft = null;
			this.brushLayerIndicator5.NormalDisableImageRight = null;
			this.brushLayerIndicator5.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator5.NormalDownImage")));
			this.brushLayerIndicator5.NormalDownImageLeft = null;
			this.brushLayerIndicator5.NormalDownImageRight = null;
			this.brushLayerIndicator5.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator5.NormalHoverImage")));
			this.brushLayerIndicator5.NormalHoverImageLeft = null;
			this.brushLayerIndicator5.NormalHoverImageRight = null;
			this.brushLayerIndicator5.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator5.NormalImage")));
			this.brushLayerIndicator5.NormalImageLeft = null;
			this.brushLayerIndicator5.NormalImageRight = null;
			this.brushLayerIndicator5.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator5.SelectDisableImage")));
			this.brushLayerIndicator5.SelectDisableImageLeft = null;
			this.brushLayerIndicator5.SelectDisableImageRight = null;
			this.brushLayerIndicator5.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator5.SelectDownImage")));
			this.brushLayerIndicator5.SelectDownImageLeft = null;
			this.brushLayerIndicator5.SelectDownImageRight = null;
			this.brushLayerIndicator5.Selected = false;
			this.brushLayerIndicator5.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator5.SelectHoverImage")));
			this.brushLayerIndicator5.SelectHoverImageLeft = null;
			this.brushLayerIndicator5.SelectHoverImageRight = null;
			this.brushLayerIndicator5.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicator5.SelectImage")));
			this.brushLayerIndicator5.SelectImageLeft = null;
			this.brushLayerIndicator5.SelectImageRight = null;
			this.brushLayerIndicator5.Size = new System.Drawing.Size(20, 20);
			this.brushLayerIndicator5.TabIndex = 17;
			this.brushLayerIndicator5.Tag = "5";
			this.brushLayerIndicator5.Text = "*brushLayerIndicator5";
			this.brushLayerIndicator5.Toggle = true;
			this.brushLayerIndicator5.UseVisualStyleBackColor = true;
			this.brushLayerIndicator5.VisibleText = false;
			this.brushLayerIndicator5.Click += new System.EventHandler(this.brushLayerIndicator1_Click);
			// 
			// brushLayerLabel
			// 
			this.brushLayerLabel.AutoSize = true;
			this.brushLayerLabel.Enabled = false;
			this.brushLayerLabel.ForeColor = System.Drawing.Color.White;
			this.brushLayerLabel.Location = new System.Drawing.Point(3, 143);
			this.brushLayerLabel.Margin = new System.Windows.Forms.Padding(3);
			this.brushLayerLabel.Name = "brushLayerLabel";
			this.brushLayerLabel.Size = new System.Drawing.Size(67, 12);
			this.brushLayerLabel.TabIndex = 103;
			this.brushLayerLabel.Text = "*brushLayer";
			// 
			// brushLayerButton2
			// 
			this.brushLayerButton2.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerButton2.Down = false;
			this.brushLayerButton2.DrawBorder = false;
			this.brushLayerButton2.IconDisable = null;
			this.brushLayerButton2.IconDown = null;
			this.brushLayerButton2.IconHover = null;
			this.brushLayerButton2.IconNormal = null;
			this.brushLayerButton2.IconOffest = -1;
			this.brushLayerButton2.IconTextMargin = 0;
			this.brushLayerButton2.IsChecked = false;
			this.brushLayerButton2.IsValiableWidth = false;
			this.brushLayerButton2.Location = new System.Drawing.Point(84, 188);
			this.brushLayerButton2.Name = "brushLayerButton2";
			this.brushLayerButton2.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton2.NormalDisableImage")));
			this.brushLayerButton2.NormalDisableImageLeft = null;
			this.brushLayerButton2.NormalDisableImageRight = null;
			this.brushLayerButton2.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton2.NormalDownImage")));
			this.brushLayerButton2.NormalDownImageLeft = null;
			this.brushLayerButton2.NormalDownImageRight = null;
			this.brushLayerButton2.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton2.NormalHoverImage")));
			this.brushLayerButton2.NormalHoverImageLeft = null;
			this.brushLayerButton2.NormalHoverImageRight = null;
			this.brushLayerButton2.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton2.NormalImage")));
			this.brushLayerButton2.NormalImageLeft = null;
			this.brushLayerButton2.NormalImageRight = null;
			this.brushLayerButton2.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton2.SelectDisableImage")));
			this.brushLayerButton2.SelectDisableImageLeft = null;
			this.brushLayerButton2.SelectDisableImageRight = null;
			this.brushLayerButton2.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton2.SelectDownImage")));
			this.brushLayerButton2.SelectDownImageLeft = null;
			this.brushLayerButton2.SelectDownImageRight = null;
			this.brushLayerButton2.Selected = false;
			this.brushLayerButton2.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton2.SelectHoverImage")));
			this.brushLayerButton2.SelectHoverImageLeft = null;
			this.brushLayerButton2.SelectHoverImageRight = null;
			this.brushLayerButton2.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton2.SelectImage")));
			this.brushLayerButton2.SelectImageLeft = null;
			this.brushLayerButton2.SelectImageRight = null;
			this.brushLayerButton2.Size = new System.Drawing.Size(35, 20);
			this.brushLayerButton2.TabIndex = 12;
			this.brushLayerButton2.Tag = "2";
			this.brushLayerButton2.Text = "2";
			this.brushLayerButton2.Toggle = true;
			this.brushLayerButton2.UseVisualStyleBackColor = true;
			this.brushLayerButton2.VisibleText = true;
			this.brushLayerButton2.Click += new System.EventHandler(this.brushLayerButton1_Click);
			// 
			// brushLayerButton1
			// 
			this.brushLayerButton1.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerButton1.Down = false;
			this.brushLayerButton1.DrawBorder = false;
			this.brushLayerButton1.IconDisable = null;
			this.brushLayerButton1.IconDown = null;
			this.brushLayerButton1.IconHover = null;
			this.brushLayerButton1.IconNormal = null;
			this.brushLayerButton1.IconOffest = -1;
			this.brushLayerButton1.IconTextMargin = 0;
			this.brushLayerButton1.IsChecked = true;
			this.brushLayerButton1.IsValiableWidth = false;
			this.brushLayerButton1.Location = new System.Drawing.Point(24, 188);
			this.brushLayerButton1.Name = "brushLayerButton1";
			this.brushLayerButton1.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton1.NormalDisableImage")));
			this.brushLayerButton1.NormalDisableImageLeft = null;
			this.brushLayerButton1.NormalDisableImageRight = null;
			this.brushLayerButton1.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton1.NormalDownImage")));
			this.brushLayerButton1.NormalDownImageLeft = null;
			this.brushLayerButton1.NormalDownImageRight = null;
			this.brushLayerButton1.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton1.NormalHoverImage")));
			this.brushLayerButton1.NormalHoverImageLeft = null;
			this.brushLayerButton1.NormalHoverImageRight = null;
			this.brushLayerButton1.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton1.NormalImage")));
			this.brushLayerButton1.NormalImageLeft = null;
			this.brushLayerButton1.NormalImageRight = null;
			this.brushLayerButton1.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton1.SelectDisableImage")));
			this.brushLayerButton1.SelectDisableImageLeft = null;
			this.brushLayerButton1.SelectDisableImageRight = null;
			this.brushLayerButton1.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton1.SelectDownImage")));
			this.brushLayerButton1.SelectDownImageLeft = null;
			this.brushLayerButton1.SelectDownImageRight = null;
			this.brushLayerButton1.Selected = true;
			this.brushLayerButton1.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton1.SelectHoverImage")));
			this.brushLayerButton1.SelectHoverImageLeft = null;
			this.brushLayerButton1.SelectHoverImageRight = null;
			this.brushLayerButton1.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton1.SelectImage")));
			this.brushLayerButton1.SelectImageLeft = null;
			this.brushLayerButton1.SelectImageRight = null;
			this.brushLayerButton1.Size = new System.Drawing.Size(36, 20);
			this.brushLayerButton1.TabIndex = 10;
			this.brushLayerButton1.Tag = "1";
			this.brushLayerButton1.Text = "1";
			this.brushLayerButton1.Toggle = true;
			this.brushLayerButton1.UseVisualStyleBackColor = true;
			this.brushLayerButton1.VisibleText = true;
			this.brushLayerButton1.Click += new System.EventHandler(this.brushLayerButton1_Click);
			// 
			// brushLayerButton3
			// 
			this.brushLayerButton3.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerButton3.Down = false;
			this.brushLayerButton3.DrawBorder = false;
			this.brushLayerButton3.IconDisable = null;
			this.brushLayerButton3.IconDown = null;
			this.brushLayerButton3.IconHover = null;
			this.brushLayerButton3.IconNormal = null;
			this.brushLayerButton3.IconOffest = -1;
			this.brushLayerButton3.IconTextMargin = 0;
			this.brushLayerButton3.IsChecked = false;
			this.brushLayerButton3.IsValiableWidth = false;
			this.brushLayerButton3.Location = new System.Drawing.Point(143, 188);
			this.brushLayerButton3.Name = "brushLayerButton3";
			this.brushLayerButton3.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton3.NormalDisableImage")));
			this.brushLayerButton3.NormalDisableImageLeft = null;
			this.brushLayerButton3.NormalDisableImageRight = null;
			this.brushLayerButton3.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton3.NormalDownImage")));
			this.brushLayerButton3.NormalDownImageLeft = null;
			this.brushLayerButton3.NormalDownImageRight = null;
			this.brushLayerButton3.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton3.NormalHoverImage")));
			this.brushLayerButton3.NormalHoverImageLeft = null;
			this.brushLayerButton3.NormalHoverImageRight = null;
			this.brushLayerButton3.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton3.NormalImage")));
			this.brushLayerButton3.NormalImageLeft = null;
			this.brushLayerButton3.NormalImageRight = null;
			this.brushLayerButton3.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton3.SelectDisableImage")));
			this.brushLayerButton3.SelectDisableImageLeft = null;
			this.brushLayerButton3.SelectDisableImageRight = null;
			this.brushLayerButton3.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton3.SelectDownImage")));
			this.brushLayerButton3.SelectDownImageLeft = null;
			this.brushLayerButton3.SelectDownImageRight = null;
			this.brushLayerButton3.Selected = false;
			this.brushLayerButton3.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton3.SelectHoverImage")));
			this.brushLayerButton3.SelectHoverImageLeft = null;
			this.brushLayerButton3.SelectHoverImageRight = null;
			this.brushLayerButton3.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton3.SelectImage")));
			this.brushLayerButton3.SelectImageLeft = null;
			this.brushLayerButton3.SelectImageRight = null;
			this.brushLayerButton3.Size = new System.Drawing.Size(35, 20);
			this.brushLayerButton3.TabIndex = 14;
			this.brushLayerButton3.Tag = "3";
			this.brushLayerButton3.Text = "3";
			this.brushLayerButton3.Toggle = true;
			this.brushLayerButton3.UseVisualStyleBackColor = true;
			this.brushLayerButton3.VisibleText = true;
			this.brushLayerButton3.Click += new System.EventHandler(this.brushLayerButton1_Click);
			// 
			// brushLayerButton4
			// 
			this.brushLayerButton4.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerButton4.Down = false;
			this.brushLayerButton4.DrawBorder = false;
			this.brushLayerButton4.IconDisable = null;
			this.brushLayerButton4.IconDown = null;
			this.brushLayerButton4.IconHover = null;
			this.brushLayerButton4.IconNormal = null;
			this.brushLayerButton4.IconOffest = -1;
			this.brushLayerButton4.IconTextMargin = 0;
			this.brushLayerButton4.IsChecked = false;
			this.brushLayerButton4.IsValiableWidth = false;
			this.brushLayerButton4.Location = new System.Drawing.Point(202, 188);
			this.brushLayerButton4.Name = "brushLayerButton4";
			this.brushLayerButton4.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton4.NormalDisableImage")));
			this.brushLayerButton4.NormalDisableImageLeft = null;
			this.brushLayerButton4.NormalDisableImageRight = null;
			this.brushLayerButton4.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton4.NormalDownImage")));
			this.brushLayerButton4.NormalDownImageLeft = null;
			this.brushLayerButton4.NormalDownImageRight = null;
			this.brushLayerButton4.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton4.NormalHoverImage")));
			this.brushLayerButton4.NormalHoverImageLeft = null;
			this.brushLayerButton4.NormalHoverImageRight = null;
			this.brushLayerButton4.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton4.NormalImage")));
			this.brushLayerButton4.NormalImageLeft = null;
			this.brushLayerButton4.NormalImageRight = null;
			this.brushLayerButton4.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton4.SelectDisableImage")));
			this.brushLayerButton4.SelectDisableImageLeft = null;
			this.brushLayerButton4.SelectDisableImageRight = null;
			this.brushLayerButton4.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton4.SelectDownImage")));
			this.brushLayerButton4.SelectDownImageLeft = null;
			this.brushLayerButton4.SelectDownImageRight = null;
			this.brushLayerButton4.Selected = false;
			this.brushLayerButton4.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton4.SelectHoverImage")));
			this.brushLayerButton4.SelectHoverImageLeft = null;
			this.brushLayerButton4.SelectHoverImageRight = null;
			this.brushLayerButton4.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton4.SelectImage")));
			this.brushLayerButton4.SelectImageLeft = null;
			this.brushLayerButton4.SelectImageRight = null;
			this.brushLayerButton4.Size = new System.Drawing.Size(35, 20);
			this.brushLayerButton4.TabIndex = 16;
			this.brushLayerButton4.Tag = "4";
			this.brushLayerButton4.Text = "4";
			this.brushLayerButton4.Toggle = true;
			this.brushLayerButton4.UseVisualStyleBackColor = true;
			this.brushLayerButton4.VisibleText = true;
			this.brushLayerButton4.Click += new System.EventHandler(this.brushLayerButton1_Click);
			// 
			// brushLayerButton5
			// 
			this.brushLayerButton5.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerButton5.Down = false;
			this.brushLayerButton5.DrawBorder = false;
			this.brushLayerButton5.IconDisable = null;
			this.brushLayerButton5.IconDown = null;
			this.brushLayerButton5.IconHover = null;
			this.brushLayerButton5.IconNormal = null;
			this.brushLayerButton5.IconOffest = -1;
			this.brushLayerButton5.IconTextMargin = 0;
			this.brushLayerButton5.IsChecked = false;
			this.brushLayerButton5.IsValiableWidth = false;
			this.brushLayerButton5.Location = new System.Drawing.Point(261, 188);
			this.brushLayerButton5.Name = "brushLayerButton5";
			this.brushLayerButton5.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton5.NormalDisableImage")));
			this.brushLayerButton5.NormalDisableImageLeft = null;
			this.brushLayerButton5.NormalDisableImageRight = null;
			this.brushLayerButton5.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton5.NormalDownImage")));
			this.brushLayerButton5.NormalDownImageLeft = null;
			this.brushLayerButton5.NormalDownImageRight = null;
			this.brushLayerButton5.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton5.NormalHoverImage")));
			this.brushLayerButton5.NormalHoverImageLeft = null;
			this.brushLayerButton5.NormalHoverImageRight = null;
			this.brushLayerButton5.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton5.NormalImage")));
			this.brushLayerButton5.NormalImageLeft = null;
			this.brushLayerButton5.NormalImageRight = null;
			this.brushLayerButton5.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton5.SelectDisableImage")));
			this.brushLayerButton5.SelectDisableImageLeft = null;
			this.brushLayerButton5.SelectDisableImageRight = null;
			this.brushLayerButton5.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton5.SelectDownImage")));
			this.brushLayerButton5.SelectDownImageLeft = null;
			this.brushLayerButton5.SelectDownImageRight = null;
			this.brushLayerButton5.Selected = false;
			this.brushLayerButton5.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton5.SelectHoverImage")));
			this.brushLayerButton5.SelectHoverImageLeft = null;
			this.brushLayerButton5.SelectHoverImageRight = null;
			this.brushLayerButton5.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerButton5.SelectImage")));
			this.brushLayerButton5.SelectImageLeft = null;
			this.brushLayerButton5.SelectImageRight = null;
			this.brushLayerButton5.Size = new System.Drawing.Size(35, 20);
			this.brushLayerButton5.TabIndex = 18;
			this.brushLayerButton5.Tag = "5";
			this.brushLayerButton5.Text = "5";
			this.brushLayerButton5.Toggle = true;
			this.brushLayerButton5.UseVisualStyleBackColor = true;
			this.brushLayerButton5.VisibleText = true;
			this.brushLayerButton5.Click += new System.EventHandler(this.brushLayerButton1_Click);
			// 
			// brushMaskSelectButton
			// 
			this.brushMaskSelectButton.BorderColor = System.Drawing.Color.Empty;
			this.brushMaskSelectButton.Down = false;
			this.brushMaskSelectButton.DrawBorder = false;
			this.brushMaskSelectButton.IconDisable = null;
			this.brushMaskSelectButton.IconDown = null;
			this.brushMaskSelectButton.IconHover = null;
			this.brushMaskSelectButton.IconNormal = null;
			this.brushMaskSelectButton.IconOffest = -1;
			this.brushMaskSelectButton.IconTextMargin = 0;
			this.brushMaskSelectButton.IsChecked = true;
			this.brushMaskSelectButton.IsValiableWidth = false;
			this.brushMaskSelectButton.Location = new System.Drawing.Point(5, 6);
			this.brushMaskSelectButton.Name = "brushMaskSelectButton";
			this.brushMaskSelectButton.NormalDisableImage = null;
			this.brushMaskSelectButton.NormalDisableImageLeft = null;
			this.brushMaskSelectButton.NormalDisableImageRight = null;
			this.brushMaskSelectButton.NormalDownImage = null;
			this.brushMaskSelectButton.NormalDownImageLeft = null;
			this.brushMaskSelectButton.NormalDownImageRight = null;
			this.brushMaskSelectButton.NormalHoverImage = null;
			this.brushMaskSelectButton.NormalHoverImageLeft = null;
			this.brushMaskSelectButton.NormalHoverImageRight = null;
			this.brushMaskSelectButton.NormalImage = null;
			this.brushMaskSelectButton.NormalImageLeft = null;
			this.brushMaskSelectButton.NormalImageRight = null;
			this.brushMaskSelectButton.SelectDisableImage = null;
			this.brushMaskSelectButton.SelectDisableImageLeft = null;
			this.brushMaskSelectButton.SelectDisableImageRight = null;
			this.brushMaskSelectButton.SelectDownImage = null;
			this.brushMaskSelectButton.SelectDownImageLeft = null;
			this.brushMaskSelectButton.SelectDownImageRight = null;
			this.brushMaskSelectButton.Selected = false;
			this.brushMaskSelectButton.SelectHoverImage = null;
			this.brushMaskSelectButton.SelectHoverImageLeft = null;
			this.brushMaskSelectButton.SelectHoverImageRight = null;
			this.brushMaskSelectButton.SelectImage = null;
			this.brushMaskSelectButton.SelectImageLeft = null;
			this.brushMaskSelectButton.SelectImageRight = null;
			this.brushMaskSelectButton.Size = new System.Drawing.Size(290, 20);
			this.brushMaskSelectButton.TabIndex = 1;
			this.brushMaskSelectButton.Tag = "1";
			this.brushMaskSelectButton.Text = "*brushMaskSelect";
			this.brushMaskSelectButton.Toggle = true;
			this.brushMaskSelectButton.UseVisualStyleBackColor = true;
			this.brushMaskSelectButton.VisibleText = true;
			this.brushMaskSelectButton.Click += new System.EventHandler(this.brushModeButton_Click);
			// 
			// brushLayerIndicatorForColorMoireReduction
			// 
			this.brushLayerIndicatorForColorMoireReduction.BorderColor = System.Drawing.Color.Empty;
			this.brushLayerIndicatorForColorMoireReduction.Down = false;
			this.brushLayerIndicatorForColorMoireReduction.DrawBorder = false;
			this.brushLayerIndicatorForColorMoireReduction.IconDisable = null;
			this.brushLayerIndicatorForColorMoireReduction.IconDown = null;
			this.brushLayerIndicatorForColorMoireReduction.IconHover = null;
			this.brushLayerIndicatorForColorMoireReduction.IconNormal = null;
			this.brushLayerIndicatorForColorMoireReduction.IconOffest = -1;
			this.brushLayerIndicatorForColorMoireReduction.IconTextMargin = 0;
			this.brushLayerIndicatorForColorMoireReduction.IsChecked = false;
			this.brushLayerIndicatorForColorMoireReduction.IsValiableWidth = false;
			this.brushLayerIndicatorForColorMoireReduction.Location = new System.Drawing.Point(4, 161);
			this.brushLayerIndicatorForColorMoireReduction.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
			this.brushLayerIndicatorForColorMoireReduction.Name = "brushLayerIndicatorForColorMoireReduction";
			this.brushLayerIndicatorForColorMoireReduction.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicatorForColorMoireReduction.NormalDisableImage")));
			this.brushLayerIndicatorForColorMoireReduction.NormalDisableImageLeft = null;
			this.brushLayerIndicatorForColorMoireReduction.NormalDisableImageRight = null;
			this.brushLayerIndicatorForColorMoireReduction.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicatorForColorMoireReduction.NormalDownImage")));
			this.brushLayerIndicatorForColorMoireReduction.NormalDownImageLeft = null;
			this.brushLayerIndicatorForColorMoireReduction.NormalDownImageRight = null;
			this.brushLayerIndicatorForColorMoireReduction.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicatorForColorMoireReduction.NormalHoverImage")));
			this.brushLayerIndicatorForColorMoireReduction.NormalHoverImageLeft = null;
			this.brushLayerIndicatorForColorMoireReduction.NormalHoverImageRight = null;
			this.brushLayerIndicatorForColorMoireReduction.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicatorForColorMoireReduction.NormalImage")));
			this.brushLayerIndicatorForColorMoireReduction.NormalImageLeft = null;
			this.brushLayerIndicatorForColorMoireReduction.NormalImageRight = null;
			this.brushLayerIndicatorForColorMoireReduction.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicatorForColorMoireReduction.SelectDisableImage")));
			this.brushLayerIndicatorForColorMoireReduction.SelectDisableImageLeft = null;
			this.brushLayerIndicatorForColorMoireReduction.SelectDisableImageRight = null;
			this.brushLayerIndicatorForColorMoireReduction.SelectDownImage = null;
			this.brushLayerIndicatorForColorMoireReduction.SelectDownImageLeft = null;
			this.brushLayerIndicatorForColorMoireReduction.SelectDownImageRight = null;
			this.brushLayerIndicatorForColorMoireReduction.Selected = false;
			this.brushLayerIndicatorForColorMoireReduction.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicatorForColorMoireReduction.SelectHoverImage")));
			this.brushLayerIndicatorForColorMoireReduction.SelectHoverImageLeft = null;
			this.brushLayerIndicatorForColorMoireReduction.SelectHoverImageRight = null;
			this.brushLayerIndicatorForColorMoireReduction.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushLayerIndicatorForColorMoireReduction.SelectImage")));
			this.brushLayerIndicatorForColorMoireReduction.SelectImageLeft = null;
			this.brushLayerIndicatorForColorMoireReduction.SelectImageRight = null;
			this.brushLayerIndicatorForColorMoireReduction.Size = new System.Drawing.Size(20, 20);
			this.brushLayerIndicatorForColorMoireReduction.TabIndex = 7;
			this.brushLayerIndicatorForColorMoireReduction.Tag = "6";
			this.brushLayerIndicatorForColorMoireReduction.Text = "*brushLayerIndicator1";
			this.brushLayerIndicatorForColorMoireReduction.Toggle = true;
			this.brushLayerIndicatorForColorMoireReduction.UseVisualStyleBackColor = true;
			this.brushLayerIndicatorForColorMoireReduction.VisibleText = false;
			this.brushLayerIndicatorForColorMoireReduction.Click += new System.EventHandler(this.brushLayerIndicator1_Click);
			// 
			// brushColorMoireReductionButton
			// 
			this.brushColorMoireReductionButton.BorderColor = System.Drawing.Color.Empty;
			this.brushColorMoireReductionButton.Down = false;
			this.brushColorMoireReductionButton.DrawBorder = false;
			this.brushColorMoireReductionButton.IconDisable = null;
			this.brushColorMoireReductionButton.IconDown = null;
			this.brushColorMoireReductionButton.IconHover = null;
			this.brushColorMoireReductionButton.IconNormal = null;
			this.brushColorMoireReductionButton.IconOffest = -1;
			this.brushColorMoireReductionButton.IconTextMargin = 0;
			this.brushColorMoireReductionButton.IsChecked = true;
			this.brushColorMoireReductionButton.IsValiableWidth = false;
			this.brushColorMoireReductionButton.Location = new System.Drawing.Point(24, 161);
			this.brushColorMoireReductionButton.Name = "brushColorMoireReductionButton";
			this.brushColorMoireReductionButton.NormalDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushColorMoireReductionButton.NormalDisableImage")));
			this.brushColorMoireReductionButton.NormalDisableImageLeft = null;
			this.brushColorMoireReductionButton.NormalDisableImageRight = null;
			this.brushColorMoireReductionButton.NormalDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushColorMoireReductionButton.NormalDownImage")));
			this.brushColorMoireReductionButton.NormalDownImageLeft = null;
			this.brushColorMoireReductionButton.NormalDownImageRight = null;
			this.brushColorMoireReductionButton.NormalHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushColorMoireReductionButton.NormalHoverImage")));
			this.brushColorMoireReductionButton.NormalHoverImageLeft = null;
			this.brushColorMoireReductionButton.NormalHoverImageRight = null;
			this.brushColorMoireReductionButton.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("brushColorMoireReductionButton.NormalImage")));
			this.brushColorMoireReductionButton.NormalImageLeft = null;
			this.brushColorMoireReductionButton.NormalImageRight = null;
			this.brushColorMoireReductionButton.SelectDisableImage = ((System.Drawing.Bitmap)(resources.GetObject("brushColorMoireReductionButton.SelectDisableImage")));
			this.brushColorMoireReductionButton.SelectDisableImageLeft = null;
			this.brushColorMoireReductionButton.SelectDisableImageRight = null;
			this.brushColorMoireReductionButton.SelectDownImage = ((System.Drawing.Bitmap)(resources.GetObject("brushColorMoireReductionButton.SelectDownImage")));
			this.brushColorMoireReductionButton.SelectDownImageLeft = null;
			this.brushColorMoireReductionButton.SelectDownImageRight = null;
			this.brushColorMoireReductionButton.Selected = false;
			this.brushColorMoireReductionButton.SelectHoverImage = ((System.Drawing.Bitmap)(resources.GetObject("brushColorMoireReductionButton.SelectHoverImage")));
			this.brushColorMoireReductionButton.SelectHoverImageLeft = null;
			this.brushColorMoireReductionButton.SelectHoverImageRight = null;
			this.brushColorMoireReductionButton.SelectImage = ((System.Drawing.Bitmap)(resources.GetObject("brushColorMoireReductionButton.SelectImage")));
			this.brushColorMoireReductionButton.SelectImageLeft = null;
			this.brushColorMoireReductionButton.SelectImageRight = null;
			this.brushColorMoireReductionButton.Size = new System.Drawing.Size(272, 20);
			this.brushColorMoireReductionButton.TabIndex = 8;
			this.brushColorMoireReductionButton.Tag = "6";
			this.brushColorMoireReductionButton.Text = "*brushColorMoireReduction";
			this.brushColorMoireReductionButton.Toggle = true;
			this.brushColorMoireReductionButton.UseVisualStyleBackColor = true;
			this.brushColorMoireReductionButton.VisibleText = true;
			this.brushColorMoireReductionButton.Click += new System.EventHandler(this.brushLayerButton1_Click);
			// 
			// brushColorMoireReductionLabel
			// 
			this.brushColorMoireReductionLabel.AutoSize = true;
			this.brushColorMoireReductionLabel.Enabled = false;
			this.brushColorMoireReductionLabel.ForeColor = System.Drawing.Color.White;
			this.brushColorMoireReductionLabel.Location = new System.Drawing.Point(13, 237);
			this.brushColorMoireReductionLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.brushColorMoireReductionLabel.Name = "brushColorMoireReductionLabel";
			this.brushColorMoireReductionLabel.Size = new System.Drawing.Size(145, 12);
			this.brushColorMoireReductionLabel.TabIndex = 105;
			this.brushColorMoireReductionLabel.Text = "*brushColorMoireReduction";
			// 
			// brushColorMoireReductionCheckBox
			// 
			this.brushColorMoireReductionCheckBox.AutoSize = true;
			this.brushColorMoireReductionCheckBox.Location = new System.Drawing.Point(275, 394);
			this.brushColorMoireReductionCheckBox.Name = "brushColorMoireReductionCheckBox";
			this.brushColorMoireReductionCheckBox.Size = new System.Drawing.Size(15, 14);
			this.brushColorMoireReductionCheckBox.TabIndex = 30;
			this.brushColorMoireReductionCheckBox.UseVisualStyleBackColor = true;
			this.brushColorMoireReductionCheckBox.Visible = false;
			// 
			// clearAdjustmentSettingsButton2
			// 
			this.clearAdjustmentSettingsButton2.BorderColor = System.Drawing.Color.Empty;
			this.clearAdjustmentSettingsButton2.Down = false;
			this.clearAdjustmentSettingsButton2.DrawBorder = false;
			this.clearAdjustmentSettingsButton2.Enabled = false;
			this.clearAdjustmentSettingsButton2.IconDisable = null;
			this.clearAdjustmentSettingsButton2.IconDown = null;
			this.clearAdjustmentSettingsButton2.IconHover = null;
			this.clearAdjustmentSettingsButton2.IconNormal = null;
			this.clearAdjustmentSettingsButton2.IconOffest = -1;
			this.clearAdjustmentSettingsButton2.IconTextMargin = 0;
			this.clearAdjustmentSettingsButton2.IsChecked = false;
			this.clearAdjustmentSettingsButton2.IsValiableWidth = false;
			this.clearAdjustmentSettingsButton2.Location = new System.Drawing.Point(231, 216);
			this.clearAdjustmentSettingsButton2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.clearAdjustmentSettingsButton2.Name = "clearAdjustmentSettingsButton2";
			this.clearAdjustmentSettingsButton2.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
			this.clearAdjustmentSettingsButton2.NormalDisableImageLeft = null;
			this.clearAdjustmentSettingsButton2.NormalDisableImageRight = null;
			this.clearAdjustmentSettingsButton2.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
			this.clearAdjustmentSettingsButton2.NormalDownImageLeft = null;
			this.clearAdjustmentSettingsButton2.NormalDownImageRight = null;
			this.clearAdjustmentSettingsButton2.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
			this.clearAdjustmentSettingsButton2.NormalHoverImageLeft = null;
			this.clearAdjustmentSettingsButton2.NormalHoverImageRight = null;
			this.clearAdjustmentSettingsButton2.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
			this.clearAdjustmentSettingsButton2.NormalImageLeft = null;
			this.clearAdjustmentSettingsButton2.NormalImageRight = null;
			this.clearAdjustmentSettingsButton2.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
			this.clearAdjustmentSettingsButton2.SelectDisableImageLeft = null;
			this.clearAdjustmentSettingsButton2.SelectDisableImageRight = null;
			this.clearAdjustmentSettingsButton2.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
			this.clearAdjustmentSettingsButton2.SelectDownImageLeft = null;
			this.clearAdjustmentSettingsButton2.SelectDownImageRight = null;
			this.clearAdjustmentSettingsButton2.Selected = false;
			this.clearAdjustmentSettingsButton2.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_S;
			this.clearAdjustmentSettingsButton2.SelectHoverImageLeft = null;
			this.clearAdjustmentSettingsButton2.SelectHoverImageRight = null;
			this.clearAdjustmentSettingsButton2.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_S;
			this.clearAdjustmentSettingsButton2.SelectImageLeft = null;
			this.clearAdjustmentSettingsButton2.SelectImageRight = null;
			this.clearAdjustmentSettingsButton2.Size = new System.Drawing.Size(64, 20);
			this.clearAdjustmentSettingsButton2.TabIndex = 19;
			this.clearAdjustmentSettingsButton2.Tag = "";
			this.clearAdjustmentSettingsButton2.Toggle = false;
			this.clearAdjustmentSettingsButton2.UseVisualStyleBackColor = true;
			this.clearAdjustmentSettingsButton2.VisibleText = false;
			this.clearAdjustmentSettingsButton2.Click += new System.EventHandler(this.clearAdjustmentSettingsButton_Click);
			// 
			// brushColorMoireReductionStrengthTrackBar2
			// 
			this.brushColorMoireReductionStrengthTrackBar2.AutoSize = false;
			this.brushColorMoireReductionStrengthTrackBar2.Enabled = false;
			this.brushColorMoireReductionStrengthTrackBar2.LargeChange = 1;
			this.brushColorMoireReductionStrengthTrackBar2.Location = new System.Drawing.Point(29, 252);
			this.brushColorMoireReductionStrengthTrackBar2.Margin = new System.Windows.Forms.Padding(26, 3, 3, 3);
			this.brushColorMoireReductionStrengthTrackBar2.Maximum = 2;
			this.brushColorMoireReductionStrengthTrackBar2.Name = "brushColorMoireReductionStrengthTrackBar2";
			this.brushColorMoireReductionStrengthTrackBar2.Size = new System.Drawing.Size(204, 20);
			this.brushColorMoireReductionStrengthTrackBar2.TabIndex = 28;
			this.brushColorMoireReductionStrengthTrackBar2.Tag = "";
			this.brushColorMoireReductionStrengthTrackBar2.TickFrequency = 0;
			this.brushColorMoireReductionStrengthTrackBar2.TickStyle = System.Windows.Forms.TickStyle.None;
			this.brushColorMoireReductionStrengthTrackBar2.Value = 1;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel1.Controls.Add(this.lowLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.standardLabel, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.strongLabel, 2, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 277);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(258, 19);
			this.tableLayoutPanel1.TabIndex = 70;
			// 
			// lowLabel
			// 
			this.lowLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lowLabel.AutoSize = true;
			this.lowLabel.ForeColor = System.Drawing.Color.White;
			this.lowLabel.Location = new System.Drawing.Point(1, 0);
			this.lowLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lowLabel.Name = "lowLabel";
			this.lowLabel.Size = new System.Drawing.Size(72, 19);
			this.lowLabel.TabIndex = 109;
			this.lowLabel.Text = "*AdjustALOLow";
			this.lowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// standardLabel
			// 
			this.standardLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.standardLabel.AutoSize = true;
			this.standardLabel.ForeColor = System.Drawing.Color.White;
			this.standardLabel.Location = new System.Drawing.Point(81, 0);
			this.standardLabel.Name = "standardLabel";
			this.standardLabel.Size = new System.Drawing.Size(95, 19);
			this.standardLabel.TabIndex = 110;
			this.standardLabel.Text = "*AdjustALOStandard";
			this.standardLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// strongLabel
			// 
			this.strongLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.strongLabel.AutoSize = true;
			this.strongLabel.ForeColor = System.Drawing.Color.White;
			this.strongLabel.Location = new System.Drawing.Point(186, 0);
			this.strongLabel.Name = "strongLabel";
			this.strongLabel.Size = new System.Drawing.Size(66, 19);
			this.strongLabel.TabIndex = 111;
			this.strongLabel.Text = "*AdjustALOStrong";
			this.strongLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DAPToolPaletteBrushView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.Controls.Add(this.brushColorMoireReductionStrengthTrackBar2);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.clearAdjustmentSettingsButton2);
			this.Controls.Add(this.brushColorMoireReductionCheckBox);
			this.Controls.Add(this.brushColorMoireReductionLabel);
			this.Controls.Add(this.brushColorMoireReductionButton);
			this.Controls.Add(this.brushLayerIndicatorForColorMoireReduction);
			this.Controls.Add(this.brushMaskSelectButton);
			this.Controls.Add(this.brushLayerButton4);
			this.Controls.Add(this.brushLayerButton5);
			this.Controls.Add(this.brushLayerButton2);
			this.Controls.Add(this.brushLayerButton1);
			this.Controls.Add(this.brushLayerButton3);
			this.Controls.Add(this.brushLayerLabel);
			this.Controls.Add(this.brushLayerIndicator5);
			this.Controls.Add(this.brushLayerIndicator4);
			this.Controls.Add(this.brushLayerIndicator3);
			this.Controls.Add(this.brushLayerIndicator2);
			this.Controls.Add(this.brushLayerIndicator1);
			this.Controls.Add(this.clearAdjustmentSettingsButton);
			this.Controls.Add(this.brushFeatherLabel);
			this.Controls.Add(this.brushFeatherTrackBar);
			this.Controls.Add(this.brushFeatherNumeric);
			this.Controls.Add(this.brushAdjustmentSettingsLabel);
			this.Controls.Add(this.brushExposureLabel);
			this.Controls.Add(this.brushExposureTrackBar);
			this.Controls.Add(this.brushExposureNumeric);
			this.Controls.Add(this.brushContrastLabel);
			this.Controls.Add(this.brushContrastTrackBar);
			this.Controls.Add(this.brushContrastNumeric);
			this.Controls.Add(this.brushToneLabel);
			this.Controls.Add(this.brushToneTrackBar);
			this.Controls.Add(this.brushToneNumeric);
			this.Controls.Add(this.brushSaturationLabel);
			this.Controls.Add(this.brushSaturationTrackBar);
			this.Controls.Add(this.brushSaturationNumeric);
			this.Controls.Add(this.brushColorMoireReductionStrengthNumeric);
			this.Controls.Add(this.brushRadiusLabel);
			this.Controls.Add(this.brushRadiusTrackBar);
			this.Controls.Add(this.brushRadiusNumeric);
			this.Controls.Add(this.brushRevertButton);
			this.Controls.Add(this.brushUndoButton);
			this.Controls.Add(this.brushRedoButton);
			this.Controls.Add(this.brushApplyAllButton);
			this.Controls.Add(this.brushSeparator);
			this.Controls.Add(this.adjustmentSettingsSeparator);
			this.Controls.Add(this.bottomPanel);
			this.Name = "DAPToolPaletteBrushView";
			this.Size = new System.Drawing.Size(298, 457);
			this.Tag = "スタンプ";
			((System.ComponentModel.ISupportInitialize)(this.brushRadiusNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushRadiusTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushColorMoireReductionStrengthNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushSaturationTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushSaturationNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushToneTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushToneNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushContrastTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushContrastNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushExposureTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushExposureNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushFeatherTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushFeatherNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushColorMoireReductionStrengthTrackBar2)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private CustomControl.DAPTrackBar brushRadiusTrackBar;
		private CustomControl.DAPLabel brushRadiusLabel;
		private CustomControl.DAPBitmapButton brushRevertButton;
		private CustomControl.DAPBitmapButton brushUndoButton;
		private CustomControl.DAPBitmapButton brushRedoButton;
		private CustomControl.DAPBitmapButton brushApplyAllButton;
		private CustomControl.DAPNumericUpDown brushRadiusNumeric;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.GroupBox brushSeparator;
		private CustomControl.DAPNumericUpDown brushColorMoireReductionStrengthNumeric;
		private CustomControl.DAPLabel brushSaturationLabel;
		private CustomControl.DAPTrackBar brushSaturationTrackBar;
		private CustomControl.DAPNumericUpDown brushSaturationNumeric;
		private CustomControl.DAPLabel brushToneLabel;
		private CustomControl.DAPTrackBar brushToneTrackBar;
		private CustomControl.DAPNumericUpDown brushToneNumeric;
		private CustomControl.DAPLabel brushContrastLabel;
		private CustomControl.DAPTrackBar brushContrastTrackBar;
		private CustomControl.DAPNumericUpDown brushContrastNumeric;
		private CustomControl.DAPLabel brushExposureLabel;
		private CustomControl.DAPTrackBar brushExposureTrackBar;
		private CustomControl.DAPNumericUpDown brushExposureNumeric;
		private System.Windows.Forms.GroupBox groupBox1;
		private CustomControl.DAPLabel brushAdjustmentSettingsLabel;
		private CustomControl.DAPLabel brushFeatherLabel;
		private CustomControl.DAPTrackBar brushFeatherTrackBar;
		private CustomControl.DAPNumericUpDown brushFeatherNumeric;
		private System.Windows.Forms.GroupBox adjustmentSettingsSeparator;
		private CustomControl.DAPBitmapButton clearAdjustmentSettingsButton;
		private CustomControl.DAPBitmapButton brushLayerIndicator1;
		private CustomControl.DAPBitmapButton brushLayerIndicator2;
		private CustomControl.DAPBitmapButton brushLayerIndicator3;
		private CustomControl.DAPBitmapButton brushLayerIndicator4;
		private CustomControl.DAPBitmapButton brushLayerIndicator5;
		private CustomControl.DAPLabel brushLayerLabel;
		private CustomControl.DAPBitmapButton brushLayerButton2;
		private CustomControl.DAPBitmapButton brushLayerButton1;
		private CustomControl.DAPBitmapButton brushLayerButton3;
		private CustomControl.DAPBitmapButton brushLayerButton4;
		private CustomControl.DAPBitmapButton brushLayerButton5;
		private CustomControl.DAPBitmapButton brushMaskSelectButton;
		private CustomControl.DAPBitmapButton brushLayerIndicatorForColorMoireReduction;
		private CustomControl.DAPBitmapButton brushColorMoireReductionButton;
		private CustomControl.DAPLabel brushColorMoireReductionLabel;
		private System.Windows.Forms.CheckBox brushColorMoireReductionCheckBox;
		private CustomControl.DAPBitmapButton clearAdjustmentSettingsButton2;
		private CustomControl.DAPTrackBar brushColorMoireReductionStrengthTrackBar2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private CustomControl.DAPLabel lowLabel;
		private CustomControl.DAPLabel standardLabel;
		private CustomControl.DAPLabel strongLabel;
	}
}
