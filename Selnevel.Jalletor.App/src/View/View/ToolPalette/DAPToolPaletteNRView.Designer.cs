using Selnevel.Jalletor.App.View.CustomControl;
using System.Windows.Forms;
namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
    partial class DAPToolPaletteNRView
    {
        #region Member

        private System.ComponentModel.IContainer components = null;
        private CustomControl.DAPAccordionControl smallWindowAccordionControl;
        private Panel controlsPanel;
        private GroupBox noiseReductionSeparator;
        private Panel smallWindowAccordionPanel;
        private Panel bottomPanel;
        private CustomControl.DAPSharpnessPanel sharpnessPanel;
        private CustomControl.DAPCheckBox colorMoireReductionCheckBox;
        private CustomControl.DAPTrackBar colorMoireReductionStrengthTrackBar;
        private CustomControl.DAPNumericUpDown colorMoireReductionStrengthNumeric;
        private Panel noiseReductionPanel;
        private CustomControl.DAPLabel noiseReductionLabel;
        private CustomControl.DAPBitmapButton clearNoiseReductionButton;
        private CustomControl.DAPLabel yNoiseReductionLabel;
        private CustomControl.DAPTrackBar yNoiseReductionTrackBar;
        private CustomControl.DAPNumericUpDown yNoiseReductionNumeric;
        private CustomControl.DAPLabel cNoiseReductionLabel;
        private CustomControl.DAPTrackBar cNoiseReductionTrackBar;
        private CustomControl.DAPNumericUpDown cNoiseReductionNumeric;
        private Panel rawMovieNoiseReductionPanel;
        private CustomControl.DAPBitmapButton rawMovieClearNoiseReductionButton;
        private CustomControl.DAPLabel rawMovieYNoiseReductionLabel;
        private CustomControl.DAPTrackBar rawMovieYNoiseReductionTrackBar;
        private CustomControl.DAPNumericUpDown rawMovieYNoiseReductionNumeric;
        private CustomControl.DAPLabel rawMovieCNoiseReductionLabel;
        private CustomControl.DAPTrackBar rawMovieCNoiseReductionTrackBar;
        private CustomControl.DAPNumericUpDown rawMovieCNoiseReductionNumeric;
        private CustomControl.DAPCheckBox rawMovieNoiseReductionCheckBox;
        private Panel pbrNoiseReductionPanel;
        private CustomControl.DAPCheckBox pbrNoiseReductionCheckBox;
        private CustomControl.DAPTrackBar pbrNoiseReductionTrackBar;
        private CustomControl.DAPNumericUpDown pbrNoiseReductionNumeric;
        #endregion Member

        #region Windowsフォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            #region Designer
            this.smallWindowAccordionControl = new CustomControl.DAPAccordionControl();
            this.controlsPanel = new System.Windows.Forms.Panel();
            this.pbrNoiseReductionPanel = new System.Windows.Forms.Panel();
            this.pbrNoiseReductionTrackBar = new DAPTrackBar();
            this.pbrNoiseReductionNumeric = new DAPNumericUpDown();
            this.pbrNoiseReductionCheckBox = new DAPCheckBox();
            this.noiseReductionPanel = new System.Windows.Forms.Panel();
            this.noiseReductionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.clearNoiseReductionButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.yNoiseReductionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.yNoiseReductionTrackBar = new DAPTrackBar();
            this.yNoiseReductionNumeric = new DAPNumericUpDown();
            this.cNoiseReductionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.cNoiseReductionTrackBar = new DAPTrackBar();
            this.cNoiseReductionNumeric = new DAPNumericUpDown();
            this.rawMovieNoiseReductionPanel = new System.Windows.Forms.Panel();
            this.rawMovieNoiseReductionCheckBox = new DAPCheckBox();
            this.rawMovieClearNoiseReductionButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.rawMovieYNoiseReductionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.rawMovieYNoiseReductionTrackBar = new DAPTrackBar();
            this.rawMovieYNoiseReductionNumeric = new DAPNumericUpDown();
            this.rawMovieCNoiseReductionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.rawMovieCNoiseReductionTrackBar = new DAPTrackBar();
            this.rawMovieCNoiseReductionNumeric = new DAPNumericUpDown();
            this.colorMoireReductionStrengthNumeric = new DAPNumericUpDown();
            this.colorMoireReductionStrengthTrackBar = new DAPTrackBar();
            this.colorMoireReductionCheckBox = new DAPCheckBox();
            this.noiseReductionSeparator = new System.Windows.Forms.GroupBox();
            this.sharpnessPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPSharpnessPanel();
            this.smallWindowAccordionPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.controlsPanel.SuspendLayout();
            this.pbrNoiseReductionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbrNoiseReductionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbrNoiseReductionNumeric)).BeginInit();
            this.noiseReductionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionNumeric)).BeginInit();
            this.rawMovieNoiseReductionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rawMovieYNoiseReductionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rawMovieYNoiseReductionNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rawMovieCNoiseReductionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rawMovieCNoiseReductionNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorMoireReductionStrengthNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorMoireReductionStrengthTrackBar)).BeginInit();
            this.SuspendLayout();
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
            // controlsPanel
            // 
            this.controlsPanel.Controls.Add(this.pbrNoiseReductionPanel);
            this.controlsPanel.Controls.Add(this.noiseReductionPanel);
            this.controlsPanel.Controls.Add(this.rawMovieNoiseReductionPanel);
            this.controlsPanel.Controls.Add(this.colorMoireReductionStrengthNumeric);
            this.controlsPanel.Controls.Add(this.colorMoireReductionStrengthTrackBar);
            this.controlsPanel.Controls.Add(this.colorMoireReductionCheckBox);
            this.controlsPanel.Controls.Add(this.noiseReductionSeparator);
            this.controlsPanel.Controls.Add(this.sharpnessPanel);
            this.controlsPanel.Location = new System.Drawing.Point(0, 238);
            this.controlsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Size = new System.Drawing.Size(298, 348);
            this.controlsPanel.TabIndex = 2;
            // 
            // pbrNoiseReductionPanel
            // 
            this.pbrNoiseReductionPanel.Controls.Add(this.pbrNoiseReductionTrackBar);
            this.pbrNoiseReductionPanel.Controls.Add(this.pbrNoiseReductionNumeric);
            this.pbrNoiseReductionPanel.Controls.Add(this.pbrNoiseReductionCheckBox);
            this.pbrNoiseReductionPanel.Location = new System.Drawing.Point(0, 157);
            this.pbrNoiseReductionPanel.Name = "pbrNoiseReductionPanel";
            this.pbrNoiseReductionPanel.Size = new System.Drawing.Size(298, 50);
            this.pbrNoiseReductionPanel.TabIndex = 4;
            // 
            // pbrNoiseReductionTrackBar
            // 
            this.pbrNoiseReductionTrackBar.AutoSize = false;
            this.pbrNoiseReductionTrackBar.Enabled = false;
            this.pbrNoiseReductionTrackBar.LargeChange = 1;
            this.pbrNoiseReductionTrackBar.Location = new System.Drawing.Point(0, 24);
            this.pbrNoiseReductionTrackBar.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.pbrNoiseReductionTrackBar.Maximum = 4;
            this.pbrNoiseReductionTrackBar.Minimum = -4;
            this.pbrNoiseReductionTrackBar.Name = "pbrNoiseReductionTrackBar";
            this.pbrNoiseReductionTrackBar.Size = new System.Drawing.Size(224, 20);
            this.pbrNoiseReductionTrackBar.TabIndex = 1;
            this.pbrNoiseReductionTrackBar.Tag = "";
            this.pbrNoiseReductionTrackBar.TickFrequency = 2;
            this.pbrNoiseReductionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // pbrNoiseReductionNumeric
            // 
            this.pbrNoiseReductionNumeric.DecimalPlaces = 1;
            this.pbrNoiseReductionNumeric.Enabled = false;
            this.pbrNoiseReductionNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.pbrNoiseReductionNumeric.Location = new System.Drawing.Point(231, 25);
            this.pbrNoiseReductionNumeric.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.pbrNoiseReductionNumeric.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            -2147483648});
            this.pbrNoiseReductionNumeric.Name = "pbrNoiseReductionNumeric";
            this.pbrNoiseReductionNumeric.Size = new System.Drawing.Size(64, 19);
            this.pbrNoiseReductionNumeric.TabIndex = 2;
            // 
            // pbrNoiseReductionCheckBox
            // 
            this.pbrNoiseReductionCheckBox.AutoSize = true;
            this.pbrNoiseReductionCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.pbrNoiseReductionCheckBox.Checked = true;
            this.pbrNoiseReductionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pbrNoiseReductionCheckBox.Enabled = false;
            this.pbrNoiseReductionCheckBox.ForeColor = System.Drawing.Color.White;
            this.pbrNoiseReductionCheckBox.Location = new System.Drawing.Point(3, 5);
            this.pbrNoiseReductionCheckBox.Name = "pbrNoiseReductionCheckBox";
            this.pbrNoiseReductionCheckBox.Size = new System.Drawing.Size(53, 16);
            this.pbrNoiseReductionCheckBox.TabIndex = 0;
            this.pbrNoiseReductionCheckBox.Text = "*PBR";
            this.pbrNoiseReductionCheckBox.UseVisualStyleBackColor = false;
            // 
            // noiseReductionPanel
            // 
            this.noiseReductionPanel.Controls.Add(this.noiseReductionLabel);
            this.noiseReductionPanel.Controls.Add(this.clearNoiseReductionButton);
            this.noiseReductionPanel.Controls.Add(this.yNoiseReductionLabel);
            this.noiseReductionPanel.Controls.Add(this.yNoiseReductionTrackBar);
            this.noiseReductionPanel.Controls.Add(this.yNoiseReductionNumeric);
            this.noiseReductionPanel.Controls.Add(this.cNoiseReductionLabel);
            this.noiseReductionPanel.Controls.Add(this.cNoiseReductionTrackBar);
            this.noiseReductionPanel.Controls.Add(this.cNoiseReductionNumeric);
            this.noiseReductionPanel.Location = new System.Drawing.Point(0, 0);
            this.noiseReductionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.noiseReductionPanel.Name = "noiseReductionPanel";
            this.noiseReductionPanel.Size = new System.Drawing.Size(298, 105);
            this.noiseReductionPanel.TabIndex = 0;
            // 
            // noiseReductionLabel
            // 
            this.noiseReductionLabel.AutoSize = true;
            this.noiseReductionLabel.ForeColor = System.Drawing.Color.White;
            this.noiseReductionLabel.Location = new System.Drawing.Point(3, 5);
            this.noiseReductionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.noiseReductionLabel.Name = "noiseReductionLabel";
            this.noiseReductionLabel.Size = new System.Drawing.Size(91, 12);
            this.noiseReductionLabel.TabIndex = 0;
            this.noiseReductionLabel.Text = "*NoiseReduction";
            // 
            // clearNoiseReductionButton
            // 
            this.clearNoiseReductionButton.BorderColor = System.Drawing.Color.Empty;
            this.clearNoiseReductionButton.Down = false;
            this.clearNoiseReductionButton.DrawBorder = false;
            this.clearNoiseReductionButton.Enabled = false;
            this.clearNoiseReductionButton.IconDisable = null;
            this.clearNoiseReductionButton.IconDown = null;
            this.clearNoiseReductionButton.IconHover = null;
            this.clearNoiseReductionButton.IconNormal = null;
            this.clearNoiseReductionButton.IconOffest = -1;
            this.clearNoiseReductionButton.IconTextMargin = 0;
            this.clearNoiseReductionButton.IsChecked = false;
            this.clearNoiseReductionButton.IsValiableWidth = false;
            this.clearNoiseReductionButton.Location = new System.Drawing.Point(231, 1);
            this.clearNoiseReductionButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearNoiseReductionButton.Name = "clearNoiseReductionButton";
            this.clearNoiseReductionButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearNoiseReductionButton.NormalDisableImageLeft = null;
            this.clearNoiseReductionButton.NormalDisableImageRight = null;
            this.clearNoiseReductionButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearNoiseReductionButton.NormalDownImageLeft = null;
            this.clearNoiseReductionButton.NormalDownImageRight = null;
            this.clearNoiseReductionButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearNoiseReductionButton.NormalHoverImageLeft = null;
            this.clearNoiseReductionButton.NormalHoverImageRight = null;
            this.clearNoiseReductionButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearNoiseReductionButton.NormalImageLeft = null;
            this.clearNoiseReductionButton.NormalImageRight = null;
            this.clearNoiseReductionButton.SelectDisableImage = null;
            this.clearNoiseReductionButton.SelectDisableImageLeft = null;
            this.clearNoiseReductionButton.SelectDisableImageRight = null;
            this.clearNoiseReductionButton.SelectDownImage = null;
            this.clearNoiseReductionButton.SelectDownImageLeft = null;
            this.clearNoiseReductionButton.SelectDownImageRight = null;
            this.clearNoiseReductionButton.Selected = false;
            this.clearNoiseReductionButton.SelectHoverImage = null;
            this.clearNoiseReductionButton.SelectHoverImageLeft = null;
            this.clearNoiseReductionButton.SelectHoverImageRight = null;
            this.clearNoiseReductionButton.SelectImage = null;
            this.clearNoiseReductionButton.SelectImageLeft = null;
            this.clearNoiseReductionButton.SelectImageRight = null;
            this.clearNoiseReductionButton.Size = new System.Drawing.Size(64, 20);
            this.clearNoiseReductionButton.TabIndex = 0;
            this.clearNoiseReductionButton.Tag = "";
            this.clearNoiseReductionButton.Toggle = false;
            this.clearNoiseReductionButton.UseVisualStyleBackColor = true;
            this.clearNoiseReductionButton.VisibleText = false;
            this.clearNoiseReductionButton.Click += new System.EventHandler(this.ClearNoiseReduction_Click);
            // 
            // yNoiseReductionLabel
            // 
            this.yNoiseReductionLabel.AutoSize = true;
            this.yNoiseReductionLabel.Enabled = false;
            this.yNoiseReductionLabel.ForeColor = System.Drawing.Color.White;
            this.yNoiseReductionLabel.Location = new System.Drawing.Point(3, 23);
            this.yNoiseReductionLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.yNoiseReductionLabel.Name = "yNoiseReductionLabel";
            this.yNoiseReductionLabel.Size = new System.Drawing.Size(174, 12);
            this.yNoiseReductionLabel.TabIndex = 0;
            this.yNoiseReductionLabel.Text = "*NoiseReductionLuminanceNoise";
            // 
            // yNoiseReductionTrackBar
            // 
            this.yNoiseReductionTrackBar.AutoSize = false;
            this.yNoiseReductionTrackBar.Enabled = false;
            this.yNoiseReductionTrackBar.LargeChange = 1;
            this.yNoiseReductionTrackBar.Location = new System.Drawing.Point(0, 41);
            this.yNoiseReductionTrackBar.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.yNoiseReductionTrackBar.Maximum = 20;
            this.yNoiseReductionTrackBar.Name = "yNoiseReductionTrackBar";
            this.yNoiseReductionTrackBar.Size = new System.Drawing.Size(224, 20);
            this.yNoiseReductionTrackBar.TabIndex = 1;
            this.yNoiseReductionTrackBar.Tag = "";
            this.yNoiseReductionTrackBar.TickFrequency = 2;
            this.yNoiseReductionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // yNoiseReductionNumeric
            // 
            this.yNoiseReductionNumeric.DecimalPlaces = 1;
            this.yNoiseReductionNumeric.Enabled = false;
            this.yNoiseReductionNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.yNoiseReductionNumeric.Location = new System.Drawing.Point(231, 42);
            this.yNoiseReductionNumeric.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.yNoiseReductionNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.yNoiseReductionNumeric.Name = "yNoiseReductionNumeric";
            this.yNoiseReductionNumeric.Size = new System.Drawing.Size(64, 19);
            this.yNoiseReductionNumeric.TabIndex = 2;
            // 
            // cNoiseReductionLabel
            // 
            this.cNoiseReductionLabel.AutoSize = true;
            this.cNoiseReductionLabel.Enabled = false;
            this.cNoiseReductionLabel.ForeColor = System.Drawing.Color.White;
            this.cNoiseReductionLabel.Location = new System.Drawing.Point(3, 69);
            this.cNoiseReductionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.cNoiseReductionLabel.Name = "cNoiseReductionLabel";
            this.cNoiseReductionLabel.Size = new System.Drawing.Size(186, 12);
            this.cNoiseReductionLabel.TabIndex = 0;
            this.cNoiseReductionLabel.Text = "*NoiseReductionChrominanceNoise";
            // 
            // cNoiseReductionTrackBar
            // 
            this.cNoiseReductionTrackBar.AutoSize = false;
            this.cNoiseReductionTrackBar.Enabled = false;
            this.cNoiseReductionTrackBar.LargeChange = 1;
            this.cNoiseReductionTrackBar.Location = new System.Drawing.Point(0, 84);
            this.cNoiseReductionTrackBar.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cNoiseReductionTrackBar.Maximum = 20;
            this.cNoiseReductionTrackBar.Name = "cNoiseReductionTrackBar";
            this.cNoiseReductionTrackBar.Size = new System.Drawing.Size(224, 20);
            this.cNoiseReductionTrackBar.TabIndex = 3;
            this.cNoiseReductionTrackBar.Tag = "";
            this.cNoiseReductionTrackBar.TickFrequency = 2;
            this.cNoiseReductionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // cNoiseReductionNumeric
            // 
            this.cNoiseReductionNumeric.DecimalPlaces = 1;
            this.cNoiseReductionNumeric.Enabled = false;
            this.cNoiseReductionNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.cNoiseReductionNumeric.Location = new System.Drawing.Point(231, 85);
            this.cNoiseReductionNumeric.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.cNoiseReductionNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cNoiseReductionNumeric.Name = "cNoiseReductionNumeric";
            this.cNoiseReductionNumeric.Size = new System.Drawing.Size(64, 19);
            this.cNoiseReductionNumeric.TabIndex = 4;
            // 
            // rawMovieNoiseReductionPanel
            // 
            this.rawMovieNoiseReductionPanel.Controls.Add(this.rawMovieNoiseReductionCheckBox);
            this.rawMovieNoiseReductionPanel.Controls.Add(this.rawMovieClearNoiseReductionButton);
            this.rawMovieNoiseReductionPanel.Controls.Add(this.rawMovieYNoiseReductionLabel);
            this.rawMovieNoiseReductionPanel.Controls.Add(this.rawMovieYNoiseReductionTrackBar);
            this.rawMovieNoiseReductionPanel.Controls.Add(this.rawMovieYNoiseReductionNumeric);
            this.rawMovieNoiseReductionPanel.Controls.Add(this.rawMovieCNoiseReductionLabel);
            this.rawMovieNoiseReductionPanel.Controls.Add(this.rawMovieCNoiseReductionTrackBar);
            this.rawMovieNoiseReductionPanel.Controls.Add(this.rawMovieCNoiseReductionNumeric);
            this.rawMovieNoiseReductionPanel.Location = new System.Drawing.Point(0, 0);
            this.rawMovieNoiseReductionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rawMovieNoiseReductionPanel.Name = "rawMovieNoiseReductionPanel";
            this.rawMovieNoiseReductionPanel.Size = new System.Drawing.Size(298, 105);
            this.rawMovieNoiseReductionPanel.TabIndex = 0;
            this.rawMovieNoiseReductionPanel.Visible = false;
            // 
            // rawMovieNoiseReductionCheckBox
            // 
            this.rawMovieNoiseReductionCheckBox.AutoSize = true;
            this.rawMovieNoiseReductionCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.rawMovieNoiseReductionCheckBox.Checked = true;
            this.rawMovieNoiseReductionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rawMovieNoiseReductionCheckBox.Enabled = false;
            this.rawMovieNoiseReductionCheckBox.ForeColor = System.Drawing.Color.White;
            this.rawMovieNoiseReductionCheckBox.Location = new System.Drawing.Point(5, 5);
            this.rawMovieNoiseReductionCheckBox.Name = "rawMovieNoiseReductionCheckBox";
            this.rawMovieNoiseReductionCheckBox.Size = new System.Drawing.Size(110, 16);
            this.rawMovieNoiseReductionCheckBox.TabIndex = 0;
            this.rawMovieNoiseReductionCheckBox.Text = "*NoiseReduction";
            this.rawMovieNoiseReductionCheckBox.UseVisualStyleBackColor = false;
            // 
            // rawMovieClearNoiseReductionButton
            // 
            this.rawMovieClearNoiseReductionButton.BorderColor = System.Drawing.Color.Empty;
            this.rawMovieClearNoiseReductionButton.Down = false;
            this.rawMovieClearNoiseReductionButton.DrawBorder = false;
            this.rawMovieClearNoiseReductionButton.Enabled = false;
            this.rawMovieClearNoiseReductionButton.IconDisable = null;
            this.rawMovieClearNoiseReductionButton.IconDown = null;
            this.rawMovieClearNoiseReductionButton.IconHover = null;
            this.rawMovieClearNoiseReductionButton.IconNormal = null;
            this.rawMovieClearNoiseReductionButton.IconOffest = -1;
            this.rawMovieClearNoiseReductionButton.IconTextMargin = 0;
            this.rawMovieClearNoiseReductionButton.IsChecked = false;
            this.rawMovieClearNoiseReductionButton.IsValiableWidth = false;
            this.rawMovieClearNoiseReductionButton.Location = new System.Drawing.Point(231, 1);
            this.rawMovieClearNoiseReductionButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.rawMovieClearNoiseReductionButton.Name = "rawMovieClearNoiseReductionButton";
            this.rawMovieClearNoiseReductionButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.rawMovieClearNoiseReductionButton.NormalDisableImageLeft = null;
            this.rawMovieClearNoiseReductionButton.NormalDisableImageRight = null;
            this.rawMovieClearNoiseReductionButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.rawMovieClearNoiseReductionButton.NormalDownImageLeft = null;
            this.rawMovieClearNoiseReductionButton.NormalDownImageRight = null;
            this.rawMovieClearNoiseReductionButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.rawMovieClearNoiseReductionButton.NormalHoverImageLeft = null;
            this.rawMovieClearNoiseReductionButton.NormalHoverImageRight = null;
            this.rawMovieClearNoiseReductionButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.rawMovieClearNoiseReductionButton.NormalImageLeft = null;
            this.rawMovieClearNoiseReductionButton.NormalImageRight = null;
            this.rawMovieClearNoiseReductionButton.SelectDisableImage = null;
            this.rawMovieClearNoiseReductionButton.SelectDisableImageLeft = null;
            this.rawMovieClearNoiseReductionButton.SelectDisableImageRight = null;
            this.rawMovieClearNoiseReductionButton.SelectDownImage = null;
            this.rawMovieClearNoiseReductionButton.SelectDownImageLeft = null;
            this.rawMovieClearNoiseReductionButton.SelectDownImageRight = null;
            this.rawMovieClearNoiseReductionButton.Selected = false;
            this.rawMovieClearNoiseReductionButton.SelectHoverImage = null;
            this.rawMovieClearNoiseReductionButton.SelectHoverImageLeft = null;
            this.rawMovieClearNoiseReductionButton.SelectHoverImageRight = null;
            this.rawMovieClearNoiseReductionButton.SelectImage = null;
            this.rawMovieClearNoiseReductionButton.SelectImageLeft = null;
            this.rawMovieClearNoiseReductionButton.SelectImageRight = null;
            this.rawMovieClearNoiseReductionButton.Size = new System.Drawing.Size(64, 20);
            this.rawMovieClearNoiseReductionButton.TabIndex = 1;
            this.rawMovieClearNoiseReductionButton.Tag = "";
            this.rawMovieClearNoiseReductionButton.Toggle = false;
            this.rawMovieClearNoiseReductionButton.UseVisualStyleBackColor = true;
            this.rawMovieClearNoiseReductionButton.VisibleText = false;
            this.rawMovieClearNoiseReductionButton.Click += new System.EventHandler(this.ClearRawMovieNoiseReduction_Click);
            // 
            // rawMovieYNoiseReductionLabel
            // 
            this.rawMovieYNoiseReductionLabel.AutoSize = true;
            this.rawMovieYNoiseReductionLabel.Enabled = false;
            this.rawMovieYNoiseReductionLabel.ForeColor = System.Drawing.Color.White;
            this.rawMovieYNoiseReductionLabel.Location = new System.Drawing.Point(3, 23);
            this.rawMovieYNoiseReductionLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rawMovieYNoiseReductionLabel.Name = "rawMovieYNoiseReductionLabel";
            this.rawMovieYNoiseReductionLabel.Size = new System.Drawing.Size(174, 12);
            this.rawMovieYNoiseReductionLabel.TabIndex = 0;
            this.rawMovieYNoiseReductionLabel.Text = "*NoiseReductionLuminanceNoise";
            // 
            // rawMovieYNoiseReductionTrackBar
            // 
            this.rawMovieYNoiseReductionTrackBar.AutoSize = false;
            this.rawMovieYNoiseReductionTrackBar.Enabled = false;
            this.rawMovieYNoiseReductionTrackBar.LargeChange = 1;
            this.rawMovieYNoiseReductionTrackBar.Location = new System.Drawing.Point(0, 41);
            this.rawMovieYNoiseReductionTrackBar.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.rawMovieYNoiseReductionTrackBar.Minimum = -10;
            this.rawMovieYNoiseReductionTrackBar.Name = "rawMovieYNoiseReductionTrackBar";
            this.rawMovieYNoiseReductionTrackBar.Size = new System.Drawing.Size(224, 20);
            this.rawMovieYNoiseReductionTrackBar.TabIndex = 2;
            this.rawMovieYNoiseReductionTrackBar.Tag = "";
            this.rawMovieYNoiseReductionTrackBar.TickFrequency = 2;
            this.rawMovieYNoiseReductionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // rawMovieYNoiseReductionNumeric
            // 
            this.rawMovieYNoiseReductionNumeric.Enabled = false;
            this.rawMovieYNoiseReductionNumeric.Location = new System.Drawing.Point(231, 42);
            this.rawMovieYNoiseReductionNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.rawMovieYNoiseReductionNumeric.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.rawMovieYNoiseReductionNumeric.Name = "rawMovieYNoiseReductionNumeric";
            this.rawMovieYNoiseReductionNumeric.Size = new System.Drawing.Size(64, 19);
            this.rawMovieYNoiseReductionNumeric.TabIndex = 3;
            // 
            // rawMovieCNoiseReductionLabel
            // 
            this.rawMovieCNoiseReductionLabel.AutoSize = true;
            this.rawMovieCNoiseReductionLabel.Enabled = false;
            this.rawMovieCNoiseReductionLabel.ForeColor = System.Drawing.Color.White;
            this.rawMovieCNoiseReductionLabel.Location = new System.Drawing.Point(3, 69);
            this.rawMovieCNoiseReductionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.rawMovieCNoiseReductionLabel.Name = "rawMovieCNoiseReductionLabel";
            this.rawMovieCNoiseReductionLabel.Size = new System.Drawing.Size(186, 12);
            this.rawMovieCNoiseReductionLabel.TabIndex = 0;
            this.rawMovieCNoiseReductionLabel.Text = "*NoiseReductionChrominanceNoise";
            // 
            // rawMovieCNoiseReductionTrackBar
            // 
            this.rawMovieCNoiseReductionTrackBar.AutoSize = false;
            this.rawMovieCNoiseReductionTrackBar.Enabled = false;
            this.rawMovieCNoiseReductionTrackBar.LargeChange = 1;
            this.rawMovieCNoiseReductionTrackBar.Location = new System.Drawing.Point(0, 84);
            this.rawMovieCNoiseReductionTrackBar.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.rawMovieCNoiseReductionTrackBar.Minimum = -10;
            this.rawMovieCNoiseReductionTrackBar.Name = "rawMovieCNoiseReductionTrackBar";
            this.rawMovieCNoiseReductionTrackBar.Size = new System.Drawing.Size(224, 20);
            this.rawMovieCNoiseReductionTrackBar.TabIndex = 4;
            this.rawMovieCNoiseReductionTrackBar.Tag = "";
            this.rawMovieCNoiseReductionTrackBar.TickFrequency = 2;
            this.rawMovieCNoiseReductionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // rawMovieCNoiseReductionNumeric
            // 
            this.rawMovieCNoiseReductionNumeric.Enabled = false;
            this.rawMovieCNoiseReductionNumeric.Location = new System.Drawing.Point(231, 85);
            this.rawMovieCNoiseReductionNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.rawMovieCNoiseReductionNumeric.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.rawMovieCNoiseReductionNumeric.Name = "rawMovieCNoiseReductionNumeric";
            this.rawMovieCNoiseReductionNumeric.Size = new System.Drawing.Size(64, 19);
            this.rawMovieCNoiseReductionNumeric.TabIndex = 5;
            // 
            // colorMoireReductionStrengthNumeric
            // 
            this.colorMoireReductionStrengthNumeric.Enabled = false;
            this.colorMoireReductionStrengthNumeric.Location = new System.Drawing.Point(231, 132);
            this.colorMoireReductionStrengthNumeric.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.colorMoireReductionStrengthNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.colorMoireReductionStrengthNumeric.Name = "colorMoireReductionStrengthNumeric";
            this.colorMoireReductionStrengthNumeric.Size = new System.Drawing.Size(64, 19);
            this.colorMoireReductionStrengthNumeric.TabIndex = 3;
            this.colorMoireReductionStrengthNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // colorMoireReductionStrengthTrackBar
            // 
            this.colorMoireReductionStrengthTrackBar.AutoSize = false;
            this.colorMoireReductionStrengthTrackBar.Enabled = false;
            this.colorMoireReductionStrengthTrackBar.LargeChange = 1;
            this.colorMoireReductionStrengthTrackBar.Location = new System.Drawing.Point(0, 131);
            this.colorMoireReductionStrengthTrackBar.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.colorMoireReductionStrengthTrackBar.Maximum = 5;
            this.colorMoireReductionStrengthTrackBar.Name = "colorMoireReductionStrengthTrackBar";
            this.colorMoireReductionStrengthTrackBar.Size = new System.Drawing.Size(224, 20);
            this.colorMoireReductionStrengthTrackBar.TabIndex = 2;
            this.colorMoireReductionStrengthTrackBar.Tag = "";
            this.colorMoireReductionStrengthTrackBar.TickFrequency = 2;
            this.colorMoireReductionStrengthTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // colorMoireReductionCheckBox
            // 
            this.colorMoireReductionCheckBox.AutoSize = true;
            this.colorMoireReductionCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.colorMoireReductionCheckBox.Checked = true;
            this.colorMoireReductionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.colorMoireReductionCheckBox.Enabled = false;
            this.colorMoireReductionCheckBox.ForeColor = System.Drawing.Color.White;
            this.colorMoireReductionCheckBox.Location = new System.Drawing.Point(3, 112);
            this.colorMoireReductionCheckBox.Name = "colorMoireReductionCheckBox";
            this.colorMoireReductionCheckBox.Size = new System.Drawing.Size(136, 16);
            this.colorMoireReductionCheckBox.TabIndex = 1;
            this.colorMoireReductionCheckBox.Text = "*ColorMoireReduction";
            this.colorMoireReductionCheckBox.UseVisualStyleBackColor = false;
            // 
            // noiseReductionSeparator
            // 
            this.noiseReductionSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.noiseReductionSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.noiseReductionSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.noiseReductionSeparator.Location = new System.Drawing.Point(3, 208);
            this.noiseReductionSeparator.Name = "noiseReductionSeparator";
            this.noiseReductionSeparator.Size = new System.Drawing.Size(292, 2);
            this.noiseReductionSeparator.TabIndex = 0;
            this.noiseReductionSeparator.TabStop = false;
            // 
            // sharpnessPanel
            // 
            this.sharpnessPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sharpnessPanel.Enabled = false;
            this.sharpnessPanel.Location = new System.Drawing.Point(0, 210);
            this.sharpnessPanel.Name = "sharpnessPanel";
            this.sharpnessPanel.Size = new System.Drawing.Size(298, 138);
            this.sharpnessPanel.TabIndex = 5;
            // 
            // smallWindowAccordionPanel
            // 
            this.smallWindowAccordionPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.smallWindowAccordionPanel.Location = new System.Drawing.Point(0, 24);
            this.smallWindowAccordionPanel.Name = "smallWindowAccordionPanel";
            this.smallWindowAccordionPanel.Size = new System.Drawing.Size(298, 212);
            this.smallWindowAccordionPanel.TabIndex = 1;
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.Red;
            this.bottomPanel.Location = new System.Drawing.Point(0, 586);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(298, 10);
            this.bottomPanel.TabIndex = 0;
            this.bottomPanel.Visible = false;
            // 
            // DAPToolPaletteNRView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.Controls.Add(this.smallWindowAccordionControl);
            this.Controls.Add(this.smallWindowAccordionPanel);
            this.Controls.Add(this.controlsPanel);
            this.Controls.Add(this.bottomPanel);
            this.Name = "DAPToolPaletteNRView";
            this.Size = new System.Drawing.Size(298, 596);
            this.Tag = "NR";
            this.controlsPanel.ResumeLayout(false);
            this.controlsPanel.PerformLayout();
            this.pbrNoiseReductionPanel.ResumeLayout(false);
            this.pbrNoiseReductionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbrNoiseReductionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbrNoiseReductionNumeric)).EndInit();
            this.noiseReductionPanel.ResumeLayout(false);
            this.noiseReductionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionNumeric)).EndInit();
            this.rawMovieNoiseReductionPanel.ResumeLayout(false);
            this.rawMovieNoiseReductionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rawMovieYNoiseReductionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rawMovieYNoiseReductionNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rawMovieCNoiseReductionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rawMovieCNoiseReductionNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorMoireReductionStrengthNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorMoireReductionStrengthTrackBar)).EndInit();
            this.ResumeLayout(false);
            #endregion
        }
        #endregion
    }
}
