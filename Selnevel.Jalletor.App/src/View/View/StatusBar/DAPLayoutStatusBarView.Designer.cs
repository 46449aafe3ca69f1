namespace Selnevel.Jalletor.App.View.View.StatusBar
{
    partial class DAPLayoutStatusBarView
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.multiLeftLayoutButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.multiBottomLayoutButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.thumbnailLayoutButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.SuspendLayout();
            // 
            // multiLeftLayoutButton
            // 
            this.multiLeftLayoutButton.BorderColor = System.Drawing.Color.Empty;
            this.multiLeftLayoutButton.DrawBorder = false;
            this.multiLeftLayoutButton.IconDisable = null;
            this.multiLeftLayoutButton.IconDown = null;
            this.multiLeftLayoutButton.IconHover = null;
            this.multiLeftLayoutButton.IconNormal = null;
            this.multiLeftLayoutButton.IconOffest = -1;
            this.multiLeftLayoutButton.IconTextMargin = 0;
            this.multiLeftLayoutButton.IsChecked = false;
            this.multiLeftLayoutButton.IsValiableWidth = false;
            this.multiLeftLayoutButton.Location = new System.Drawing.Point(60, 0);
            this.multiLeftLayoutButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.multiLeftLayoutButton.Name = "multiLeftLayoutButton";
            this.multiLeftLayoutButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi2_L_D;
            this.multiLeftLayoutButton.NormalDisableImageLeft = null;
            this.multiLeftLayoutButton.NormalDisableImageRight = null;
            this.multiLeftLayoutButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi2_L_C;
            this.multiLeftLayoutButton.NormalDownImageLeft = null;
            this.multiLeftLayoutButton.NormalDownImageRight = null;
            this.multiLeftLayoutButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi2_L_R;
            this.multiLeftLayoutButton.NormalHoverImageLeft = null;
            this.multiLeftLayoutButton.NormalHoverImageRight = null;
            this.multiLeftLayoutButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi2_L_N;
            this.multiLeftLayoutButton.NormalImageLeft = null;
            this.multiLeftLayoutButton.NormalImageRight = null;
            this.multiLeftLayoutButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi2_L_D;
            this.multiLeftLayoutButton.SelectDisableImageLeft = null;
            this.multiLeftLayoutButton.SelectDisableImageRight = null;
            this.multiLeftLayoutButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi2_L_C;
            this.multiLeftLayoutButton.SelectDownImageLeft = null;
            this.multiLeftLayoutButton.SelectDownImageRight = null;
            this.multiLeftLayoutButton.Selected = false;
            this.multiLeftLayoutButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi2_L_S;
            this.multiLeftLayoutButton.SelectHoverImageLeft = null;
            this.multiLeftLayoutButton.SelectHoverImageRight = null;
            this.multiLeftLayoutButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi2_L_S;
            this.multiLeftLayoutButton.SelectImageLeft = null;
            this.multiLeftLayoutButton.SelectImageRight = null;
            this.multiLeftLayoutButton.Size = new System.Drawing.Size(30, 31);
            this.multiLeftLayoutButton.TabIndex = 2;
            this.multiLeftLayoutButton.Tag = "";
            this.multiLeftLayoutButton.Toggle = true;
            this.multiLeftLayoutButton.UseVisualStyleBackColor = false;
            this.multiLeftLayoutButton.VisibleText = false;
            this.multiLeftLayoutButton.Click += new System.EventHandler(this.layoutButton_Click);
            // 
            // multiBottomLayoutButton
            // 
            this.multiBottomLayoutButton.BorderColor = System.Drawing.Color.Empty;
            this.multiBottomLayoutButton.DrawBorder = false;
            this.multiBottomLayoutButton.IconDisable = null;
            this.multiBottomLayoutButton.IconDown = null;
            this.multiBottomLayoutButton.IconHover = null;
            this.multiBottomLayoutButton.IconNormal = null;
            this.multiBottomLayoutButton.IconOffest = -1;
            this.multiBottomLayoutButton.IconTextMargin = 0;
            this.multiBottomLayoutButton.IsChecked = false;
            this.multiBottomLayoutButton.IsValiableWidth = false;
            this.multiBottomLayoutButton.Location = new System.Drawing.Point(30, 0);
            this.multiBottomLayoutButton.Margin = new System.Windows.Forms.Padding(0);
            this.multiBottomLayoutButton.Name = "multiBottomLayoutButton";
            this.multiBottomLayoutButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi1_L_D;
            this.multiBottomLayoutButton.NormalDisableImageLeft = null;
            this.multiBottomLayoutButton.NormalDisableImageRight = null;
            this.multiBottomLayoutButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi1_L_C;
            this.multiBottomLayoutButton.NormalDownImageLeft = null;
            this.multiBottomLayoutButton.NormalDownImageRight = null;
            this.multiBottomLayoutButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi1_L_R;
            this.multiBottomLayoutButton.NormalHoverImageLeft = null;
            this.multiBottomLayoutButton.NormalHoverImageRight = null;
            this.multiBottomLayoutButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi1_L_N;
            this.multiBottomLayoutButton.NormalImageLeft = null;
            this.multiBottomLayoutButton.NormalImageRight = null;
            this.multiBottomLayoutButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi1_L_D;
            this.multiBottomLayoutButton.SelectDisableImageLeft = null;
            this.multiBottomLayoutButton.SelectDisableImageRight = null;
            this.multiBottomLayoutButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi1_L_C;
            this.multiBottomLayoutButton.SelectDownImageLeft = null;
            this.multiBottomLayoutButton.SelectDownImageRight = null;
            this.multiBottomLayoutButton.Selected = false;
            this.multiBottomLayoutButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi1_L_S;
            this.multiBottomLayoutButton.SelectHoverImageLeft = null;
            this.multiBottomLayoutButton.SelectHoverImageRight = null;
            this.multiBottomLayoutButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Multi1_L_S;
            this.multiBottomLayoutButton.SelectImageLeft = null;
            this.multiBottomLayoutButton.SelectImageRight = null;
            this.multiBottomLayoutButton.Size = new System.Drawing.Size(30, 31);
            this.multiBottomLayoutButton.TabIndex = 1;
            this.multiBottomLayoutButton.Tag = "";
            this.multiBottomLayoutButton.Toggle = true;
            this.multiBottomLayoutButton.UseVisualStyleBackColor = false;
            this.multiBottomLayoutButton.VisibleText = false;
            this.multiBottomLayoutButton.Click += new System.EventHandler(this.layoutButton_Click);
            // 
            // thumbnailLayoutButton
            // 
            this.thumbnailLayoutButton.BorderColor = System.Drawing.Color.Empty;
            this.thumbnailLayoutButton.DrawBorder = false;
            this.thumbnailLayoutButton.IconDisable = null;
            this.thumbnailLayoutButton.IconDown = null;
            this.thumbnailLayoutButton.IconHover = null;
            this.thumbnailLayoutButton.IconNormal = null;
            this.thumbnailLayoutButton.IconOffest = -1;
            this.thumbnailLayoutButton.IconTextMargin = 0;
            this.thumbnailLayoutButton.IsChecked = false;
            this.thumbnailLayoutButton.IsValiableWidth = false;
            this.thumbnailLayoutButton.Location = new System.Drawing.Point(0, 0);
            this.thumbnailLayoutButton.Margin = new System.Windows.Forms.Padding(0);
            this.thumbnailLayoutButton.Name = "thumbnailLayoutButton";
            this.thumbnailLayoutButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Thumbnail1_L_D;
            this.thumbnailLayoutButton.NormalDisableImageLeft = null;
            this.thumbnailLayoutButton.NormalDisableImageRight = null;
            this.thumbnailLayoutButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Thumbnail1_L_C;
            this.thumbnailLayoutButton.NormalDownImageLeft = null;
            this.thumbnailLayoutButton.NormalDownImageRight = null;
            this.thumbnailLayoutButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Thumbnail1_L_R;
            this.thumbnailLayoutButton.NormalHoverImageLeft = null;
            this.thumbnailLayoutButton.NormalHoverImageRight = null;
            this.thumbnailLayoutButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Thumbnail1_L_N;
            this.thumbnailLayoutButton.NormalImageLeft = null;
            this.thumbnailLayoutButton.NormalImageRight = null;
            this.thumbnailLayoutButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Thumbnail1_L_D;
            this.thumbnailLayoutButton.SelectDisableImageLeft = null;
            this.thumbnailLayoutButton.SelectDisableImageRight = null;
            this.thumbnailLayoutButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Thumbnail1_L_C;
            this.thumbnailLayoutButton.SelectDownImageLeft = null;
            this.thumbnailLayoutButton.SelectDownImageRight = null;
            this.thumbnailLayoutButton.Selected = false;
            this.thumbnailLayoutButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Thumbnail1_L_S;
            this.thumbnailLayoutButton.SelectHoverImageLeft = null;
            this.thumbnailLayoutButton.SelectHoverImageRight = null;
            this.thumbnailLayoutButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Thumbnail1_L_S;
            this.thumbnailLayoutButton.SelectImageLeft = null;
            this.thumbnailLayoutButton.SelectImageRight = null;
            this.thumbnailLayoutButton.Size = new System.Drawing.Size(30, 31);
            this.thumbnailLayoutButton.TabIndex = 0;
            this.thumbnailLayoutButton.Tag = "";
            this.thumbnailLayoutButton.Toggle = true;
            this.thumbnailLayoutButton.UseVisualStyleBackColor = false;
            this.thumbnailLayoutButton.VisibleText = false;
            this.thumbnailLayoutButton.Click += new System.EventHandler(this.layoutButton_Click);
            // 
            // DAPLayoutStatusBarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.multiLeftLayoutButton);
            this.Controls.Add(this.multiBottomLayoutButton);
            this.Controls.Add(this.thumbnailLayoutButton);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(110, 31);
            this.MinimumSize = new System.Drawing.Size(110, 31);
            this.Name = "DAPLayoutStatusBarView";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Size = new System.Drawing.Size(110, 31);
            this.ResumeLayout(false);

        }

        #endregion

        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton multiLeftLayoutButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton multiBottomLayoutButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton thumbnailLayoutButton;
    }
}
