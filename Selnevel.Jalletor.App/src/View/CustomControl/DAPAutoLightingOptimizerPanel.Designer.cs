namespace Selnevel.Jalletor.App.View.CustomControl
{
    partial class DAPAutoLightingOptimizerPanel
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
        ///  デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lowLabel = new DAPLabel();
            this.standardLabel = new DAPLabel();
            this.strongLabel = new DAPLabel();
            this.autoLightingOptimizerCheckBox = new DAPCheckBox();
            this.clearAutoLightingOptimizerButton = new DAPBitmapButton();
            this.autoLightingOptimizerTrackBar = new DAPTrackBar();
            this.faceLightingAdjustmentCheckBox = new DAPCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoLightingOptimizerTrackBar)).BeginInit();
            this.SuspendLayout();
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
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 55);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(258, 19);
            this.tableLayoutPanel1.TabIndex = 7;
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
            this.lowLabel.TabIndex = 3;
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
            this.standardLabel.TabIndex = 4;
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
            this.strongLabel.TabIndex = 5;
            this.strongLabel.Text = "*AdjustALOStrong";
            this.strongLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autoLightingOptimizerCheckBox
            // 
            this.autoLightingOptimizerCheckBox.AutoSize = true;
            this.autoLightingOptimizerCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.autoLightingOptimizerCheckBox.Checked = true;
            this.autoLightingOptimizerCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoLightingOptimizerCheckBox.ForeColor = System.Drawing.Color.White;
            this.autoLightingOptimizerCheckBox.Location = new System.Drawing.Point(6, 7);
            this.autoLightingOptimizerCheckBox.Name = "autoLightingOptimizerCheckBox";
            this.autoLightingOptimizerCheckBox.Size = new System.Drawing.Size(85, 16);
            this.autoLightingOptimizerCheckBox.TabIndex = 0;
            this.autoLightingOptimizerCheckBox.Text = "*AdjustALO";
            this.autoLightingOptimizerCheckBox.UseVisualStyleBackColor = false;
            // 
            // clearAutoLightingOptimizerButton
            // 
            this.clearAutoLightingOptimizerButton.BorderColor = System.Drawing.Color.Empty;
            this.clearAutoLightingOptimizerButton.Down = false;
            this.clearAutoLightingOptimizerButton.DrawBorder = false;
            this.clearAutoLightingOptimizerButton.IconDisable = null;
            this.clearAutoLightingOptimizerButton.IconDown = null;
            this.clearAutoLightingOptimizerButton.IconHover = null;
            this.clearAutoLightingOptimizerButton.IconNormal = null;
            this.clearAutoLightingOptimizerButton.IconOffest = -1;
            this.clearAutoLightingOptimizerButton.IconTextMargin = 0;
            this.clearAutoLightingOptimizerButton.IsChecked = false;
            this.clearAutoLightingOptimizerButton.IsValiableWidth = false;
            this.clearAutoLightingOptimizerButton.Location = new System.Drawing.Point(231, 5);
            this.clearAutoLightingOptimizerButton.Name = "clearAutoLightingOptimizerButton";
            this.clearAutoLightingOptimizerButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearAutoLightingOptimizerButton.NormalDisableImageLeft = null;
            this.clearAutoLightingOptimizerButton.NormalDisableImageRight = null;
            this.clearAutoLightingOptimizerButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearAutoLightingOptimizerButton.NormalDownImageLeft = null;
            this.clearAutoLightingOptimizerButton.NormalDownImageRight = null;
            this.clearAutoLightingOptimizerButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearAutoLightingOptimizerButton.NormalHoverImageLeft = null;
            this.clearAutoLightingOptimizerButton.NormalHoverImageRight = null;
            this.clearAutoLightingOptimizerButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearAutoLightingOptimizerButton.NormalImageLeft = null;
            this.clearAutoLightingOptimizerButton.NormalImageRight = null;
            this.clearAutoLightingOptimizerButton.SelectDisableImage = null;
            this.clearAutoLightingOptimizerButton.SelectDisableImageLeft = null;
            this.clearAutoLightingOptimizerButton.SelectDisableImageRight = null;
            this.clearAutoLightingOptimizerButton.SelectDownImage = null;
            this.clearAutoLightingOptimizerButton.SelectDownImageLeft = null;
            this.clearAutoLightingOptimizerButton.SelectDownImageRight = null;
            this.clearAutoLightingOptimizerButton.Selected = false;
            this.clearAutoLightingOptimizerButton.SelectHoverImage = null;
            this.clearAutoLightingOptimizerButton.SelectHoverImageLeft = null;
            this.clearAutoLightingOptimizerButton.SelectHoverImageRight = null;
            this.clearAutoLightingOptimizerButton.SelectImage = null;
            this.clearAutoLightingOptimizerButton.SelectImageLeft = null;
            this.clearAutoLightingOptimizerButton.SelectImageRight = null;
            this.clearAutoLightingOptimizerButton.Size = new System.Drawing.Size(64, 20);
            this.clearAutoLightingOptimizerButton.TabIndex = 1;
            this.clearAutoLightingOptimizerButton.Tag = "";
            this.clearAutoLightingOptimizerButton.Toggle = false;
            this.clearAutoLightingOptimizerButton.UseVisualStyleBackColor = true;
            this.clearAutoLightingOptimizerButton.VisibleText = false;
            this.clearAutoLightingOptimizerButton.Click += new System.EventHandler(this.clearAutoLightingOptimizerButton_Click);
            // 
            // autoLightingOptimizerTrackBar
            // 
            this.autoLightingOptimizerTrackBar.AutoSize = false;
            this.autoLightingOptimizerTrackBar.Enabled = false;
            this.autoLightingOptimizerTrackBar.LargeChange = 1;
            this.autoLightingOptimizerTrackBar.Location = new System.Drawing.Point(26, 32);
            this.autoLightingOptimizerTrackBar.Margin = new System.Windows.Forms.Padding(26, 3, 3, 3);
            this.autoLightingOptimizerTrackBar.Maximum = 2;
            this.autoLightingOptimizerTrackBar.Name = "autoLightingOptimizerTrackBar";
            this.autoLightingOptimizerTrackBar.Size = new System.Drawing.Size(204, 20);
            this.autoLightingOptimizerTrackBar.TabIndex = 2;
            this.autoLightingOptimizerTrackBar.Tag = "";
            this.autoLightingOptimizerTrackBar.TickFrequency = 0;
            this.autoLightingOptimizerTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.autoLightingOptimizerTrackBar.Value = 1;
            // 
            // faceLightingAdjustmentCheckBox
            // 
            this.faceLightingAdjustmentCheckBox.AutoSize = true;
            this.faceLightingAdjustmentCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.faceLightingAdjustmentCheckBox.Checked = true;
            this.faceLightingAdjustmentCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.faceLightingAdjustmentCheckBox.ForeColor = System.Drawing.Color.White;
            this.faceLightingAdjustmentCheckBox.Location = new System.Drawing.Point(16, 77);
            this.faceLightingAdjustmentCheckBox.Name = "faceLightingAdjustmentCheckBox";
            this.faceLightingAdjustmentCheckBox.Size = new System.Drawing.Size(153, 16);
            this.faceLightingAdjustmentCheckBox.TabIndex = 8;
            this.faceLightingAdjustmentCheckBox.Text = "*FaceLightingAdjustment";
            this.faceLightingAdjustmentCheckBox.UseVisualStyleBackColor = false;
            // 
            // DAPAutoLightingOptimizerPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.faceLightingAdjustmentCheckBox);
            this.Controls.Add(this.autoLightingOptimizerCheckBox);
            this.Controls.Add(this.clearAutoLightingOptimizerButton);
            this.Controls.Add(this.autoLightingOptimizerTrackBar);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DAPAutoLightingOptimizerPanel";
            this.Size = new System.Drawing.Size(298, 104);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoLightingOptimizerTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DAPBitmapButton clearAutoLightingOptimizerButton;
        private DAPLabel strongLabel;
        private DAPLabel standardLabel;
        private DAPLabel lowLabel;
        private DAPTrackBar autoLightingOptimizerTrackBar;
        private DAPCheckBox autoLightingOptimizerCheckBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DAPCheckBox faceLightingAdjustmentCheckBox;
    }
}
