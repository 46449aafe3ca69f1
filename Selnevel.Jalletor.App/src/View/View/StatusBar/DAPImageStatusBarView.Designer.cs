namespace Selnevel.Jalletor.App.View.View.StatusBar
{
    partial class DAPImageStatusBarView
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ratingSlider = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapSlider();
            this.checkmarkSlider = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapSlider();
            this.goLastButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.goNextButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.goPrevButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.goFirstButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.rightRotateButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.leftRotateButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.SuspendLayout();
            // 
            // ratingSlider
            // 
            this.ratingSlider.AutoSize = true;
            this.ratingSlider.Location = new System.Drawing.Point(116, 0);
            this.ratingSlider.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ratingSlider.Name = "ratingSlider";
            this.ratingSlider.Size = new System.Drawing.Size(110, 31);
            this.ratingSlider.SliderType = Selnevel.Jalletor.App.Utility.DAPBitmapSliderType.Rating;
            this.ratingSlider.Stage = 0;
            this.ratingSlider.StageInternal = 0;
            this.ratingSlider.TabIndex = 1;
            this.ratingSlider.Tag = "レーティング";
            // 
            // checkmarkSlider
            // 
            this.checkmarkSlider.Location = new System.Drawing.Point(0, 0);
            this.checkmarkSlider.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.checkmarkSlider.Name = "checkmarkSlider";
            this.checkmarkSlider.Size = new System.Drawing.Size(110, 31);
            this.checkmarkSlider.SliderType = Selnevel.Jalletor.App.Utility.DAPBitmapSliderType.Checkmark;
            this.checkmarkSlider.Stage = 0;
            this.checkmarkSlider.StageInternal = 0;
            this.checkmarkSlider.TabIndex = 0;
            this.checkmarkSlider.Tag = "チェックマーク";
            // 
            // goLastButton
            // 
            this.goLastButton.BorderColor = System.Drawing.Color.Empty;
            this.goLastButton.DrawBorder = false;
            this.goLastButton.IconDisable = null;
            this.goLastButton.IconDown = null;
            this.goLastButton.IconHover = null;
            this.goLastButton.IconNormal = null;
            this.goLastButton.IconOffest = -1;
            this.goLastButton.IconTextMargin = 0;
            this.goLastButton.IsChecked = false;
            this.goLastButton.IsValiableWidth = false;
            this.goLastButton.Location = new System.Drawing.Point(378, 0);
            this.goLastButton.Margin = new System.Windows.Forms.Padding(0);
            this.goLastButton.Name = "goLastButton";
            this.goLastButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_End_D;
            this.goLastButton.NormalDisableImageLeft = null;
            this.goLastButton.NormalDisableImageRight = null;
            this.goLastButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_End_C;
            this.goLastButton.NormalDownImageLeft = null;
            this.goLastButton.NormalDownImageRight = null;
            this.goLastButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_End_R;
            this.goLastButton.NormalHoverImageLeft = null;
            this.goLastButton.NormalHoverImageRight = null;
            this.goLastButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_End_N;
            this.goLastButton.NormalImageLeft = null;
            this.goLastButton.NormalImageRight = null;
            this.goLastButton.SelectDisableImage = null;
            this.goLastButton.SelectDisableImageLeft = null;
            this.goLastButton.SelectDisableImageRight = null;
            this.goLastButton.SelectDownImage = null;
            this.goLastButton.SelectDownImageLeft = null;
            this.goLastButton.SelectDownImageRight = null;
            this.goLastButton.Selected = false;
            this.goLastButton.SelectHoverImage = null;
            this.goLastButton.SelectHoverImageLeft = null;
            this.goLastButton.SelectHoverImageRight = null;
            this.goLastButton.SelectImage = null;
            this.goLastButton.SelectImageLeft = null;
            this.goLastButton.SelectImageRight = null;
            this.goLastButton.Size = new System.Drawing.Size(28, 31);
            this.goLastButton.TabIndex = 7;
            this.goLastButton.TabStop = false;
            this.goLastButton.Toggle = false;
            this.goLastButton.UseVisualStyleBackColor = false;
            this.goLastButton.VisibleText = false;
            this.goLastButton.Click += new System.EventHandler(this.goFocusImageButton_Click);
            // 
            // goNextButton
            // 
            this.goNextButton.BorderColor = System.Drawing.Color.Empty;
            this.goNextButton.DrawBorder = false;
            this.goNextButton.IconDisable = null;
            this.goNextButton.IconDown = null;
            this.goNextButton.IconHover = null;
            this.goNextButton.IconNormal = null;
            this.goNextButton.IconOffest = -1;
            this.goNextButton.IconTextMargin = 0;
            this.goNextButton.IsChecked = false;
            this.goNextButton.IsValiableWidth = false;
            this.goNextButton.Location = new System.Drawing.Point(350, 0);
            this.goNextButton.Margin = new System.Windows.Forms.Padding(0);
            this.goNextButton.Name = "goNextButton";
            this.goNextButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Next_D;
            this.goNextButton.NormalDisableImageLeft = null;
            this.goNextButton.NormalDisableImageRight = null;
            this.goNextButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Next_C;
            this.goNextButton.NormalDownImageLeft = null;
            this.goNextButton.NormalDownImageRight = null;
            this.goNextButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Next_R;
            this.goNextButton.NormalHoverImageLeft = null;
            this.goNextButton.NormalHoverImageRight = null;
            this.goNextButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Next_N;
            this.goNextButton.NormalImageLeft = null;
            this.goNextButton.NormalImageRight = null;
            this.goNextButton.SelectDisableImage = null;
            this.goNextButton.SelectDisableImageLeft = null;
            this.goNextButton.SelectDisableImageRight = null;
            this.goNextButton.SelectDownImage = null;
            this.goNextButton.SelectDownImageLeft = null;
            this.goNextButton.SelectDownImageRight = null;
            this.goNextButton.Selected = false;
            this.goNextButton.SelectHoverImage = null;
            this.goNextButton.SelectHoverImageLeft = null;
            this.goNextButton.SelectHoverImageRight = null;
            this.goNextButton.SelectImage = null;
            this.goNextButton.SelectImageLeft = null;
            this.goNextButton.SelectImageRight = null;
            this.goNextButton.Size = new System.Drawing.Size(28, 31);
            this.goNextButton.TabIndex = 6;
            this.goNextButton.TabStop = false;
            this.goNextButton.Toggle = false;
            this.goNextButton.UseVisualStyleBackColor = false;
            this.goNextButton.VisibleText = false;
            this.goNextButton.Click += new System.EventHandler(this.goFocusImageButton_Click);
            // 
            // goPrevButton
            // 
            this.goPrevButton.BorderColor = System.Drawing.Color.Empty;
            this.goPrevButton.DrawBorder = false;
            this.goPrevButton.IconDisable = null;
            this.goPrevButton.IconDown = null;
            this.goPrevButton.IconHover = null;
            this.goPrevButton.IconNormal = null;
            this.goPrevButton.IconOffest = -1;
            this.goPrevButton.IconTextMargin = 0;
            this.goPrevButton.IsChecked = false;
            this.goPrevButton.IsValiableWidth = false;
            this.goPrevButton.Location = new System.Drawing.Point(322, 0);
            this.goPrevButton.Margin = new System.Windows.Forms.Padding(0);
            this.goPrevButton.Name = "goPrevButton";
            this.goPrevButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Back_D;
            this.goPrevButton.NormalDisableImageLeft = null;
            this.goPrevButton.NormalDisableImageRight = null;
            this.goPrevButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Back_C;
            this.goPrevButton.NormalDownImageLeft = null;
            this.goPrevButton.NormalDownImageRight = null;
            this.goPrevButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Back_R;
            this.goPrevButton.NormalHoverImageLeft = null;
            this.goPrevButton.NormalHoverImageRight = null;
            this.goPrevButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Back_N;
            this.goPrevButton.NormalImageLeft = null;
            this.goPrevButton.NormalImageRight = null;
            this.goPrevButton.SelectDisableImage = null;
            this.goPrevButton.SelectDisableImageLeft = null;
            this.goPrevButton.SelectDisableImageRight = null;
            this.goPrevButton.SelectDownImage = null;
            this.goPrevButton.SelectDownImageLeft = null;
            this.goPrevButton.SelectDownImageRight = null;
            this.goPrevButton.Selected = false;
            this.goPrevButton.SelectHoverImage = null;
            this.goPrevButton.SelectHoverImageLeft = null;
            this.goPrevButton.SelectHoverImageRight = null;
            this.goPrevButton.SelectImage = null;
            this.goPrevButton.SelectImageLeft = null;
            this.goPrevButton.SelectImageRight = null;
            this.goPrevButton.Size = new System.Drawing.Size(28, 31);
            this.goPrevButton.TabIndex = 5;
            this.goPrevButton.TabStop = false;
            this.goPrevButton.Toggle = false;
            this.goPrevButton.UseVisualStyleBackColor = false;
            this.goPrevButton.VisibleText = false;
            this.goPrevButton.Click += new System.EventHandler(this.goFocusImageButton_Click);
            // 
            // goFirstButton
            // 
            this.goFirstButton.BorderColor = System.Drawing.Color.Empty;
            this.goFirstButton.DrawBorder = false;
            this.goFirstButton.IconDisable = null;
            this.goFirstButton.IconDown = null;
            this.goFirstButton.IconHover = null;
            this.goFirstButton.IconNormal = null;
            this.goFirstButton.IconOffest = -1;
            this.goFirstButton.IconTextMargin = 0;
            this.goFirstButton.IsChecked = false;
            this.goFirstButton.IsValiableWidth = false;
            this.goFirstButton.Location = new System.Drawing.Point(294, 0);
            this.goFirstButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.goFirstButton.Name = "goFirstButton";
            this.goFirstButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Top_D;
            this.goFirstButton.NormalDisableImageLeft = null;
            this.goFirstButton.NormalDisableImageRight = null;
            this.goFirstButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Top_C;
            this.goFirstButton.NormalDownImageLeft = null;
            this.goFirstButton.NormalDownImageRight = null;
            this.goFirstButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Top_R;
            this.goFirstButton.NormalHoverImageLeft = null;
            this.goFirstButton.NormalHoverImageRight = null;
            this.goFirstButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Top_N;
            this.goFirstButton.NormalImageLeft = null;
            this.goFirstButton.NormalImageRight = null;
            this.goFirstButton.SelectDisableImage = null;
            this.goFirstButton.SelectDisableImageLeft = null;
            this.goFirstButton.SelectDisableImageRight = null;
            this.goFirstButton.SelectDownImage = null;
            this.goFirstButton.SelectDownImageLeft = null;
            this.goFirstButton.SelectDownImageRight = null;
            this.goFirstButton.Selected = false;
            this.goFirstButton.SelectHoverImage = null;
            this.goFirstButton.SelectHoverImageLeft = null;
            this.goFirstButton.SelectHoverImageRight = null;
            this.goFirstButton.SelectImage = null;
            this.goFirstButton.SelectImageLeft = null;
            this.goFirstButton.SelectImageRight = null;
            this.goFirstButton.Size = new System.Drawing.Size(28, 31);
            this.goFirstButton.TabIndex = 4;
            this.goFirstButton.TabStop = false;
            this.goFirstButton.Toggle = false;
            this.goFirstButton.UseVisualStyleBackColor = false;
            this.goFirstButton.VisibleText = false;
            this.goFirstButton.Click += new System.EventHandler(this.goFocusImageButton_Click);
            // 
            // rightRotateButton
            // 
            this.rightRotateButton.BorderColor = System.Drawing.Color.Empty;
            this.rightRotateButton.DrawBorder = false;
            this.rightRotateButton.IconDisable = null;
            this.rightRotateButton.IconDown = null;
            this.rightRotateButton.IconHover = null;
            this.rightRotateButton.IconNormal = null;
            this.rightRotateButton.IconOffest = -1;
            this.rightRotateButton.IconTextMargin = 0;
            this.rightRotateButton.IsChecked = false;
            this.rightRotateButton.IsValiableWidth = false;
            this.rightRotateButton.Location = new System.Drawing.Point(260, 0);
            this.rightRotateButton.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.rightRotateButton.Name = "rightRotateButton";
            this.rightRotateButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Rotate_R_D;
            this.rightRotateButton.NormalDisableImageLeft = null;
            this.rightRotateButton.NormalDisableImageRight = null;
            this.rightRotateButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Rotate_R_C;
            this.rightRotateButton.NormalDownImageLeft = null;
            this.rightRotateButton.NormalDownImageRight = null;
            this.rightRotateButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Rotate_R_R;
            this.rightRotateButton.NormalHoverImageLeft = null;
            this.rightRotateButton.NormalHoverImageRight = null;
            this.rightRotateButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Rotate_R_N;
            this.rightRotateButton.NormalImageLeft = null;
            this.rightRotateButton.NormalImageRight = null;
            this.rightRotateButton.SelectDisableImage = null;
            this.rightRotateButton.SelectDisableImageLeft = null;
            this.rightRotateButton.SelectDisableImageRight = null;
            this.rightRotateButton.SelectDownImage = null;
            this.rightRotateButton.SelectDownImageLeft = null;
            this.rightRotateButton.SelectDownImageRight = null;
            this.rightRotateButton.Selected = false;
            this.rightRotateButton.SelectHoverImage = null;
            this.rightRotateButton.SelectHoverImageLeft = null;
            this.rightRotateButton.SelectHoverImageRight = null;
            this.rightRotateButton.SelectImage = null;
            this.rightRotateButton.SelectImageLeft = null;
            this.rightRotateButton.SelectImageRight = null;
            this.rightRotateButton.Size = new System.Drawing.Size(28, 31);
            this.rightRotateButton.TabIndex = 3;
            this.rightRotateButton.TabStop = false;
            this.rightRotateButton.Toggle = false;
            this.rightRotateButton.UseVisualStyleBackColor = false;
            this.rightRotateButton.VisibleText = false;
            this.rightRotateButton.Click += new System.EventHandler(this.rotateButton_Click);
            // 
            // leftRotateButton
            // 
            this.leftRotateButton.BorderColor = System.Drawing.Color.Empty;
            this.leftRotateButton.DrawBorder = false;
            this.leftRotateButton.IconDisable = null;
            this.leftRotateButton.IconDown = null;
            this.leftRotateButton.IconHover = null;
            this.leftRotateButton.IconNormal = null;
            this.leftRotateButton.IconOffest = -1;
            this.leftRotateButton.IconTextMargin = 0;
            this.leftRotateButton.IsChecked = false;
            this.leftRotateButton.IsValiableWidth = false;
            this.leftRotateButton.Location = new System.Drawing.Point(232, 0);
            this.leftRotateButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.leftRotateButton.Name = "leftRotateButton";
            this.leftRotateButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Rotate_L_D;
            this.leftRotateButton.NormalDisableImageLeft = null;
            this.leftRotateButton.NormalDisableImageRight = null;
            this.leftRotateButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Rotate_L_C;
            this.leftRotateButton.NormalDownImageLeft = null;
            this.leftRotateButton.NormalDownImageRight = null;
            this.leftRotateButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Rotate_L_R;
            this.leftRotateButton.NormalHoverImageLeft = null;
            this.leftRotateButton.NormalHoverImageRight = null;
            this.leftRotateButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Footer_Rotate_L_N;
            this.leftRotateButton.NormalImageLeft = null;
            this.leftRotateButton.NormalImageRight = null;
            this.leftRotateButton.SelectDisableImage = null;
            this.leftRotateButton.SelectDisableImageLeft = null;
            this.leftRotateButton.SelectDisableImageRight = null;
            this.leftRotateButton.SelectDownImage = null;
            this.leftRotateButton.SelectDownImageLeft = null;
            this.leftRotateButton.SelectDownImageRight = null;
            this.leftRotateButton.Selected = false;
            this.leftRotateButton.SelectHoverImage = null;
            this.leftRotateButton.SelectHoverImageLeft = null;
            this.leftRotateButton.SelectHoverImageRight = null;
            this.leftRotateButton.SelectImage = null;
            this.leftRotateButton.SelectImageLeft = null;
            this.leftRotateButton.SelectImageRight = null;
            this.leftRotateButton.Size = new System.Drawing.Size(28, 31);
            this.leftRotateButton.TabIndex = 2;
            this.leftRotateButton.TabStop = false;
            this.leftRotateButton.Toggle = false;
            this.leftRotateButton.UseVisualStyleBackColor = false;
            this.leftRotateButton.VisibleText = false;
            this.leftRotateButton.Click += new System.EventHandler(this.rotateButton_Click);
            // 
            // DAPImageStatusBarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.goLastButton);
            this.Controls.Add(this.goNextButton);
            this.Controls.Add(this.goPrevButton);
            this.Controls.Add(this.goFirstButton);
            this.Controls.Add(this.rightRotateButton);
            this.Controls.Add(this.leftRotateButton);
            this.Controls.Add(this.ratingSlider);
            this.Controls.Add(this.checkmarkSlider);
            this.MaximumSize = new System.Drawing.Size(406, 31);
            this.MinimumSize = new System.Drawing.Size(406, 31);
            this.Name = "DAPImageStatusBarView";
            this.Size = new System.Drawing.Size(406, 31);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapSlider ratingSlider;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapSlider checkmarkSlider;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton leftRotateButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton rightRotateButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton goPrevButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton goFirstButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton goLastButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton goNextButton;
    }
}
