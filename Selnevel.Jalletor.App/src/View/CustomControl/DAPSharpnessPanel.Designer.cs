namespace Selnevel.Jalletor.App.View.CustomControl
{
    partial class DAPSharpnessPanel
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
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.sharpnessModeComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.sharpnessCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.clearSharpnessButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.sharpnessThresholdNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.sharpnessFrequencyNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.sharpnessNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.sharpnessLevelNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.sharpnessThresholdTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.sharpnessTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.sharpnessFrequencyTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.sharpnessLevelTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.sharpnessThresholdLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.sharpnessFrequencyLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.sharpnessLevelLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // sharpnessModeComboBox
            // 
            this.sharpnessModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sharpnessModeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sharpnessModeComboBox.FormattingEnabled = true;
            this.sharpnessModeComboBox.Location = new System.Drawing.Point(3, 30);
            this.sharpnessModeComboBox.Name = "sharpnessModeComboBox";
            this.sharpnessModeComboBox.Size = new System.Drawing.Size(221, 20);
            this.sharpnessModeComboBox.TabIndex = 2;
            // 
            // sharpnessCheckBox
            // 
            this.sharpnessCheckBox.AutoSize = true;
            this.sharpnessCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.sharpnessCheckBox.Checked = true;
            this.sharpnessCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sharpnessCheckBox.ForeColor = System.Drawing.Color.White;
            this.sharpnessCheckBox.Location = new System.Drawing.Point(3, 8);
            this.sharpnessCheckBox.Name = "sharpnessCheckBox";
            this.sharpnessCheckBox.Size = new System.Drawing.Size(77, 16);
            this.sharpnessCheckBox.TabIndex = 0;
            this.sharpnessCheckBox.Text = "Sharpness";
            this.sharpnessCheckBox.UseVisualStyleBackColor = false;
            // 
            // clearSharpnessButton
            // 
            this.clearSharpnessButton.BorderColor = System.Drawing.Color.Empty;
            this.clearSharpnessButton.DrawBorder = false;
            this.clearSharpnessButton.IconDisable = null;
            this.clearSharpnessButton.IconDown = null;
            this.clearSharpnessButton.IconHover = null;
            this.clearSharpnessButton.IconNormal = null;
            this.clearSharpnessButton.IconOffest = -1;
            this.clearSharpnessButton.IconTextMargin = 0;
            this.clearSharpnessButton.IsChecked = false;
            this.clearSharpnessButton.IsValiableWidth = false;
            this.clearSharpnessButton.Location = new System.Drawing.Point(231, 5);
            this.clearSharpnessButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearSharpnessButton.Name = "clearSharpnessButton";
            this.clearSharpnessButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearSharpnessButton.NormalDisableImageLeft = null;
            this.clearSharpnessButton.NormalDisableImageRight = null;
            this.clearSharpnessButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearSharpnessButton.NormalDownImageLeft = null;
            this.clearSharpnessButton.NormalDownImageRight = null;
            this.clearSharpnessButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearSharpnessButton.NormalHoverImageLeft = null;
            this.clearSharpnessButton.NormalHoverImageRight = null;
            this.clearSharpnessButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearSharpnessButton.NormalImageLeft = null;
            this.clearSharpnessButton.NormalImageRight = null;
            this.clearSharpnessButton.SelectDisableImage = null;
            this.clearSharpnessButton.SelectDisableImageLeft = null;
            this.clearSharpnessButton.SelectDisableImageRight = null;
            this.clearSharpnessButton.SelectDownImage = null;
            this.clearSharpnessButton.SelectDownImageLeft = null;
            this.clearSharpnessButton.SelectDownImageRight = null;
            this.clearSharpnessButton.Selected = false;
            this.clearSharpnessButton.SelectHoverImage = null;
            this.clearSharpnessButton.SelectHoverImageLeft = null;
            this.clearSharpnessButton.SelectHoverImageRight = null;
            this.clearSharpnessButton.SelectImage = null;
            this.clearSharpnessButton.SelectImageLeft = null;
            this.clearSharpnessButton.SelectImageRight = null;
            this.clearSharpnessButton.Size = new System.Drawing.Size(64, 20);
            this.clearSharpnessButton.TabIndex = 1;
            this.clearSharpnessButton.Tag = "";
            this.clearSharpnessButton.Toggle = false;
            this.clearSharpnessButton.UseVisualStyleBackColor = true;
            this.clearSharpnessButton.VisibleText = false;
            this.clearSharpnessButton.Click += new System.EventHandler(this.clearSharpnessButton_Click);
            // 
            // sharpnessThresholdNumeric
            // 
            this.sharpnessThresholdNumeric.DecimalPlaces = 1;
            this.sharpnessThresholdNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.sharpnessThresholdNumeric.Location = new System.Drawing.Point(231, 109);
            this.sharpnessThresholdNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sharpnessThresholdNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sharpnessThresholdNumeric.Name = "sharpnessThresholdNumeric";
            this.sharpnessThresholdNumeric.Size = new System.Drawing.Size(64, 19);
            this.sharpnessThresholdNumeric.TabIndex = 11;
            // 
            // sharpnessFrequencyNumeric
            // 
            this.sharpnessFrequencyNumeric.DecimalPlaces = 1;
            this.sharpnessFrequencyNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.sharpnessFrequencyNumeric.Location = new System.Drawing.Point(231, 83);
            this.sharpnessFrequencyNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sharpnessFrequencyNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sharpnessFrequencyNumeric.Name = "sharpnessFrequencyNumeric";
            this.sharpnessFrequencyNumeric.Size = new System.Drawing.Size(64, 19);
            this.sharpnessFrequencyNumeric.TabIndex = 8;
            // 
            // sharpnessNumeric
            // 
            this.sharpnessNumeric.DecimalPlaces = 1;
            this.sharpnessNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.sharpnessNumeric.Location = new System.Drawing.Point(231, 57);
            this.sharpnessNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sharpnessNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sharpnessNumeric.Name = "sharpnessNumeric";
            this.sharpnessNumeric.Size = new System.Drawing.Size(64, 19);
            this.sharpnessNumeric.TabIndex = 13;
            // 
            // sharpnessLevelNumeric
            // 
            this.sharpnessLevelNumeric.DecimalPlaces = 1;
            this.sharpnessLevelNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.sharpnessLevelNumeric.Location = new System.Drawing.Point(231, 57);
            this.sharpnessLevelNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sharpnessLevelNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sharpnessLevelNumeric.Name = "sharpnessLevelNumeric";
            this.sharpnessLevelNumeric.Size = new System.Drawing.Size(64, 19);
            this.sharpnessLevelNumeric.TabIndex = 5;
            // 
            // sharpnessThresholdTrackBar
            // 
            this.sharpnessThresholdTrackBar.AutoSize = false;
            this.sharpnessThresholdTrackBar.LargeChange = 1;
            this.sharpnessThresholdTrackBar.Location = new System.Drawing.Point(132, 109);
            this.sharpnessThresholdTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.sharpnessThresholdTrackBar.Name = "sharpnessThresholdTrackBar";
            this.sharpnessThresholdTrackBar.Size = new System.Drawing.Size(92, 20);
            this.sharpnessThresholdTrackBar.TabIndex = 10;
            this.sharpnessThresholdTrackBar.Tag = "";
            this.sharpnessThresholdTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // sharpnessTrackBar
            // 
            this.sharpnessTrackBar.AutoSize = false;
            this.sharpnessTrackBar.LargeChange = 1;
            this.sharpnessTrackBar.Location = new System.Drawing.Point(132, 57);
            this.sharpnessTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.sharpnessTrackBar.Name = "sharpnessTrackBar";
            this.sharpnessTrackBar.Size = new System.Drawing.Size(92, 20);
            this.sharpnessTrackBar.TabIndex = 12;
            this.sharpnessTrackBar.Tag = "";
            this.sharpnessTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // sharpnessFrequencyTrackBar
            // 
            this.sharpnessFrequencyTrackBar.AutoSize = false;
            this.sharpnessFrequencyTrackBar.LargeChange = 1;
            this.sharpnessFrequencyTrackBar.Location = new System.Drawing.Point(132, 83);
            this.sharpnessFrequencyTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.sharpnessFrequencyTrackBar.Name = "sharpnessFrequencyTrackBar";
            this.sharpnessFrequencyTrackBar.Size = new System.Drawing.Size(92, 20);
            this.sharpnessFrequencyTrackBar.TabIndex = 7;
            this.sharpnessFrequencyTrackBar.Tag = "";
            this.sharpnessFrequencyTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // sharpnessLevelTrackBar
            // 
            this.sharpnessLevelTrackBar.AutoSize = false;
            this.sharpnessLevelTrackBar.LargeChange = 1;
            this.sharpnessLevelTrackBar.Location = new System.Drawing.Point(132, 57);
            this.sharpnessLevelTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.sharpnessLevelTrackBar.Name = "sharpnessLevelTrackBar";
            this.sharpnessLevelTrackBar.Size = new System.Drawing.Size(92, 20);
            this.sharpnessLevelTrackBar.TabIndex = 4;
            this.sharpnessLevelTrackBar.Tag = "";
            this.sharpnessLevelTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // sharpnessThresholdLabel
            // 
            this.sharpnessThresholdLabel.AutoSize = true;
            this.sharpnessThresholdLabel.ForeColor = System.Drawing.Color.White;
            this.sharpnessThresholdLabel.Location = new System.Drawing.Point(3, 112);
            this.sharpnessThresholdLabel.Name = "sharpnessThresholdLabel";
            this.sharpnessThresholdLabel.Size = new System.Drawing.Size(114, 12);
            this.sharpnessThresholdLabel.TabIndex = 9;
            this.sharpnessThresholdLabel.Text = "*SharpnessThreshold";
            // 
            // sharpnessFrequencyLabel
            // 
            this.sharpnessFrequencyLabel.AutoSize = true;
            this.sharpnessFrequencyLabel.ForeColor = System.Drawing.Color.White;
            this.sharpnessFrequencyLabel.Location = new System.Drawing.Point(3, 86);
            this.sharpnessFrequencyLabel.Name = "sharpnessFrequencyLabel";
            this.sharpnessFrequencyLabel.Size = new System.Drawing.Size(60, 12);
            this.sharpnessFrequencyLabel.TabIndex = 6;
            this.sharpnessFrequencyLabel.Text = "Frequency:";
            // 
            // sharpnessLevelLabel
            // 
            this.sharpnessLevelLabel.AutoSize = true;
            this.sharpnessLevelLabel.ForeColor = System.Drawing.Color.White;
            this.sharpnessLevelLabel.Location = new System.Drawing.Point(3, 60);
            this.sharpnessLevelLabel.Name = "sharpnessLevelLabel";
            this.sharpnessLevelLabel.Size = new System.Drawing.Size(110, 12);
            this.sharpnessLevelLabel.TabIndex = 3;
            this.sharpnessLevelLabel.Text = "*SharpnessFineness";
            // 
            // DAPSharpnessPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.sharpnessCheckBox);
            this.Controls.Add(this.clearSharpnessButton);
            this.Controls.Add(this.sharpnessModeComboBox);
            this.Controls.Add(this.sharpnessLevelLabel);
            this.Controls.Add(this.sharpnessTrackBar);
            this.Controls.Add(this.sharpnessNumeric);
            this.Controls.Add(this.sharpnessLevelTrackBar);
            this.Controls.Add(this.sharpnessLevelNumeric);
            this.Controls.Add(this.sharpnessFrequencyLabel);
            this.Controls.Add(this.sharpnessFrequencyTrackBar);
            this.Controls.Add(this.sharpnessFrequencyNumeric);
            this.Controls.Add(this.sharpnessThresholdLabel);
            this.Controls.Add(this.sharpnessThresholdTrackBar);
            this.Controls.Add(this.sharpnessThresholdNumeric);
            this.Name = "DAPSharpnessPanel";
            this.Size = new System.Drawing.Size(298, 133);
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomControl.DAPComboBox sharpnessModeComboBox;
        private CustomControl.DAPBitmapButton clearSharpnessButton;
        private CustomControl.DAPNumericUpDown sharpnessThresholdNumeric;
        private CustomControl.DAPNumericUpDown sharpnessFrequencyNumeric;
        private CustomControl.DAPNumericUpDown sharpnessNumeric;
        private CustomControl.DAPNumericUpDown sharpnessLevelNumeric;
        private CustomControl.DAPTrackBar sharpnessThresholdTrackBar;
        private CustomControl.DAPTrackBar sharpnessTrackBar;
        private CustomControl.DAPTrackBar sharpnessFrequencyTrackBar;
        private CustomControl.DAPTrackBar sharpnessLevelTrackBar;
        private CustomControl.DAPLabel sharpnessThresholdLabel;
        private CustomControl.DAPLabel sharpnessFrequencyLabel;
        private CustomControl.DAPLabel sharpnessLevelLabel;
        private CustomControl.DAPCheckBox sharpnessCheckBox;
    }
}
