namespace Selnevel.Jalletor.App.View.View.Qct
{
    partial class DAPQctView
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コードはデザイナで生成しています．
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton checkmarkClearButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton ratingRejectButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapSlider ratingSlider;
        private System.Windows.Forms.Label line2Label;
        private System.Windows.Forms.Label thumbnailIndexLabel;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton fullScreenButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton moveToNextButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton moveToLastButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton moveToFirstButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton moveToPrevButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton scaleButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton fitButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton sameSizeButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPLabel thumbnailPositionLabel;
        private Selnevel.Jalletor.App.View.CustomControl.DAPRadioButton bottomLayoutRadioButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPRadioButton leftLayoutRadioButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox afFrameCheckBox;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton metaInfoButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton leftRotateButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton rightRotateButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton checkmark5Button;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton checkmark4Button;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton checkmark3Button;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton checkmark2Button;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton checkmark1Button;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton scaleSelectButton;
        private System.Windows.Forms.Label line3Label;
        private System.Windows.Forms.Label line5Label;
        private System.Windows.Forms.Label line4Label;
        private System.Windows.Forms.Label line7Label;
        private System.Windows.Forms.Label line6Label;
        private System.Windows.Forms.Label line1Label;
        private System.Windows.Forms.Label line8Label;
        private Selnevel.Jalletor.App.View.CustomControl.DAPComboBox qcScaleComboBox;

        private void InitializeComponent()
        {
            this.line2Label = new System.Windows.Forms.Label();
            this.ratingSlider = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapSlider();
            this.thumbnailIndexLabel = new System.Windows.Forms.Label();
            this.fullScreenButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.thumbnailPositionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.bottomLayoutRadioButton = new Selnevel.Jalletor.App.View.CustomControl.DAPRadioButton();
            this.leftLayoutRadioButton = new Selnevel.Jalletor.App.View.CustomControl.DAPRadioButton();
            this.afFrameCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.metaInfoButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.leftRotateButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.rightRotateButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.scaleSelectButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.checkmark5Button = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.checkmark4Button = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.checkmark3Button = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.checkmark2Button = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.checkmark1Button = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.scaleButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.fitButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.sameSizeButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.moveToNextButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.moveToLastButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.moveToFirstButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.moveToPrevButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.ratingRejectButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.checkmarkClearButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.line3Label = new System.Windows.Forms.Label();
            this.line5Label = new System.Windows.Forms.Label();
            this.line4Label = new System.Windows.Forms.Label();
            this.line7Label = new System.Windows.Forms.Label();
            this.line6Label = new System.Windows.Forms.Label();
            this.line1Label = new System.Windows.Forms.Label();
            this.line8Label = new System.Windows.Forms.Label();
            this.qcScaleComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.SuspendLayout();
            // 
            // line2Label
            // 
            this.line2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line2Label.BackColor = System.Drawing.Color.Black;
            this.line2Label.Location = new System.Drawing.Point(5, 82);
            this.line2Label.Name = "line2Label";
            this.line2Label.Size = new System.Drawing.Size(289, 1);
            this.line2Label.TabIndex = 9;
            // 
            // ratingSlider
            // 
            this.ratingSlider.Location = new System.Drawing.Point(4, 127);
            this.ratingSlider.Margin = new System.Windows.Forms.Padding(0);
            this.ratingSlider.Name = "ratingSlider";
            this.ratingSlider.Size = new System.Drawing.Size(172, 32);
            this.ratingSlider.SliderType = Selnevel.Jalletor.App.Utility.DAPBitmapSliderType.RatingQCT;
            this.ratingSlider.Stage = 0;
            this.ratingSlider.StageInternal = 0;
            this.ratingSlider.TabIndex = 17;
            this.ratingSlider.TabStop = false;
            // 
            // thumbnailIndexLabel
            // 
            this.thumbnailIndexLabel.ForeColor = System.Drawing.SystemColors.Window;
            this.thumbnailIndexLabel.Location = new System.Drawing.Point(76, 175);
            this.thumbnailIndexLabel.Name = "thumbnailIndexLabel";
            this.thumbnailIndexLabel.Size = new System.Drawing.Size(153, 20);
            this.thumbnailIndexLabel.TabIndex = 23;
            this.thumbnailIndexLabel.Text = "-/-";
            this.thumbnailIndexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fullScreenButton
            // 
            this.fullScreenButton.BorderColor = System.Drawing.Color.Empty;
            this.fullScreenButton.DrawBorder = false;
            this.fullScreenButton.ForeColor = System.Drawing.Color.White;
            this.fullScreenButton.IconDisable = null;
            this.fullScreenButton.IconDown = null;
            this.fullScreenButton.IconHover = null;
            this.fullScreenButton.IconNormal = null;
            this.fullScreenButton.IconOffest = -1;
            this.fullScreenButton.IconTextMargin = 0;
            this.fullScreenButton.IsChecked = false;
            this.fullScreenButton.IsValiableWidth = false;
            this.fullScreenButton.Location = new System.Drawing.Point(4, 7);
            this.fullScreenButton.Name = "fullScreenButton";
            this.fullScreenButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_D;
            this.fullScreenButton.NormalDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_D;
            this.fullScreenButton.NormalDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_D;
            this.fullScreenButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_C;
            this.fullScreenButton.NormalDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_C;
            this.fullScreenButton.NormalDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_C;
            this.fullScreenButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_R;
            this.fullScreenButton.NormalHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_R;
            this.fullScreenButton.NormalHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_R;
            this.fullScreenButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_N;
            this.fullScreenButton.NormalImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_N;
            this.fullScreenButton.NormalImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_N;
            this.fullScreenButton.SelectDisableImage = null;
            this.fullScreenButton.SelectDisableImageLeft = null;
            this.fullScreenButton.SelectDisableImageRight = null;
            this.fullScreenButton.SelectDownImage = null;
            this.fullScreenButton.SelectDownImageLeft = null;
            this.fullScreenButton.SelectDownImageRight = null;
            this.fullScreenButton.Selected = false;
            this.fullScreenButton.SelectHoverImage = null;
            this.fullScreenButton.SelectHoverImageLeft = null;
            this.fullScreenButton.SelectHoverImageRight = null;
            this.fullScreenButton.SelectImage = null;
            this.fullScreenButton.SelectImageLeft = null;
            this.fullScreenButton.SelectImageRight = null;
            this.fullScreenButton.Size = new System.Drawing.Size(111, 32);
            this.fullScreenButton.TabIndex = 1;
            this.fullScreenButton.Tag = "RightRotate";
            this.fullScreenButton.Text = "*QuickCheckFullScreen";
            this.fullScreenButton.Toggle = false;
            this.fullScreenButton.UseVisualStyleBackColor = true;
            this.fullScreenButton.VisibleText = true;
            this.fullScreenButton.Click += new System.EventHandler(this.fullScreenButton_Click);
            // 
            // thumbnailPositionLabel
            // 
            this.thumbnailPositionLabel.ForeColor = System.Drawing.SystemColors.Window;
            this.thumbnailPositionLabel.Location = new System.Drawing.Point(4, 43);
            this.thumbnailPositionLabel.Name = "thumbnailPositionLabel";
            this.thumbnailPositionLabel.Size = new System.Drawing.Size(292, 16);
            this.thumbnailPositionLabel.TabIndex = 6;
            this.thumbnailPositionLabel.Text = "*QuickCheckThumbnailPosition";
            // 
            // bottomLayoutRadioButton
            // 
            this.bottomLayoutRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.bottomLayoutRadioButton.ForeColor = System.Drawing.Color.White;
            this.bottomLayoutRadioButton.Location = new System.Drawing.Point(4, 63);
            this.bottomLayoutRadioButton.Name = "bottomLayoutRadioButton";
            this.bottomLayoutRadioButton.Size = new System.Drawing.Size(111, 18);
            this.bottomLayoutRadioButton.TabIndex = 7;
            this.bottomLayoutRadioButton.TabStop = true;
            this.bottomLayoutRadioButton.Text = "*QuickCheckThumbnailBottom";
            this.bottomLayoutRadioButton.UseVisualStyleBackColor = false;
            this.bottomLayoutRadioButton.CheckedChanged += new System.EventHandler(this.layoutRadioButton_CheckedChanged);
            // 
            // leftLayoutRadioButton
            // 
            this.leftLayoutRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.leftLayoutRadioButton.ForeColor = System.Drawing.Color.White;
            this.leftLayoutRadioButton.Location = new System.Drawing.Point(160, 63);
            this.leftLayoutRadioButton.Name = "leftLayoutRadioButton";
            this.leftLayoutRadioButton.Size = new System.Drawing.Size(105, 18);
            this.leftLayoutRadioButton.TabIndex = 8;
            this.leftLayoutRadioButton.TabStop = true;
            this.leftLayoutRadioButton.Text = "*QuickCheckThumbnailLeft";
            this.leftLayoutRadioButton.UseVisualStyleBackColor = false;
            this.leftLayoutRadioButton.CheckedChanged += new System.EventHandler(this.layoutRadioButton_CheckedChanged);
            // 
            // afFrameCheckBox
            // 
            this.afFrameCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.afFrameCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.afFrameCheckBox.ForeColor = System.Drawing.Color.White;
            this.afFrameCheckBox.Location = new System.Drawing.Point(4, 210);
            this.afFrameCheckBox.Name = "afFrameCheckBox";
            this.afFrameCheckBox.Size = new System.Drawing.Size(141, 18);
            this.afFrameCheckBox.TabIndex = 28;
            this.afFrameCheckBox.Text = "*AFFrame";
            this.afFrameCheckBox.UseVisualStyleBackColor = false;
            this.afFrameCheckBox.CheckedChanged += new System.EventHandler(this.afFrameCheckBox_CheckedChanged);
            // 
            // metaInfoButton
            // 
            this.metaInfoButton.BorderColor = System.Drawing.Color.Empty;
            this.metaInfoButton.DrawBorder = false;
            this.metaInfoButton.ForeColor = System.Drawing.Color.White;
            this.metaInfoButton.IconDisable = null;
            this.metaInfoButton.IconDown = null;
            this.metaInfoButton.IconHover = null;
            this.metaInfoButton.IconNormal = null;
            this.metaInfoButton.IconOffest = -1;
            this.metaInfoButton.IconTextMargin = 0;
            this.metaInfoButton.IsChecked = false;
            this.metaInfoButton.IsValiableWidth = false;
            this.metaInfoButton.Location = new System.Drawing.Point(4, 230);
            this.metaInfoButton.Name = "metaInfoButton";
            this.metaInfoButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_D;
            this.metaInfoButton.NormalDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_D;
            this.metaInfoButton.NormalDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_D;
            this.metaInfoButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_C;
            this.metaInfoButton.NormalDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_C;
            this.metaInfoButton.NormalDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_C;
            this.metaInfoButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_R;
            this.metaInfoButton.NormalHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_R;
            this.metaInfoButton.NormalHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_R;
            this.metaInfoButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_N;
            this.metaInfoButton.NormalImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_N;
            this.metaInfoButton.NormalImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_N;
            this.metaInfoButton.SelectDisableImage = null;
            this.metaInfoButton.SelectDisableImageLeft = null;
            this.metaInfoButton.SelectDisableImageRight = null;
            this.metaInfoButton.SelectDownImage = null;
            this.metaInfoButton.SelectDownImageLeft = null;
            this.metaInfoButton.SelectDownImageRight = null;
            this.metaInfoButton.Selected = false;
            this.metaInfoButton.SelectHoverImage = null;
            this.metaInfoButton.SelectHoverImageLeft = null;
            this.metaInfoButton.SelectHoverImageRight = null;
            this.metaInfoButton.SelectImage = null;
            this.metaInfoButton.SelectImageLeft = null;
            this.metaInfoButton.SelectImageRight = null;
            this.metaInfoButton.Size = new System.Drawing.Size(163, 32);
            this.metaInfoButton.TabIndex = 29;
            this.metaInfoButton.Tag = "RightRotate";
            this.metaInfoButton.Text = "*MenuInfo";
            this.metaInfoButton.Toggle = false;
            this.metaInfoButton.UseVisualStyleBackColor = true;
            this.metaInfoButton.VisibleText = true;
            this.metaInfoButton.Click += new System.EventHandler(this.metaInfoButton_Click);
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
            this.leftRotateButton.Location = new System.Drawing.Point(171, 230);
            this.leftRotateButton.Name = "leftRotateButton";
            this.leftRotateButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Rotate_Left_D;
            this.leftRotateButton.NormalDisableImageLeft = null;
            this.leftRotateButton.NormalDisableImageRight = null;
            this.leftRotateButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Rotate_Left_C;
            this.leftRotateButton.NormalDownImageLeft = null;
            this.leftRotateButton.NormalDownImageRight = null;
            this.leftRotateButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Rotate_Left_R;
            this.leftRotateButton.NormalHoverImageLeft = null;
            this.leftRotateButton.NormalHoverImageRight = null;
            this.leftRotateButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Rotate_Left_N;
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
            this.leftRotateButton.Size = new System.Drawing.Size(63, 32);
            this.leftRotateButton.TabIndex = 30;
            this.leftRotateButton.Tag = "LeftRotate";
            this.leftRotateButton.Toggle = false;
            this.leftRotateButton.UseVisualStyleBackColor = true;
            this.leftRotateButton.VisibleText = false;
            this.leftRotateButton.Click += new System.EventHandler(this.leftRotateButton_Click);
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
            this.rightRotateButton.Location = new System.Drawing.Point(234, 230);
            this.rightRotateButton.Name = "rightRotateButton";
            this.rightRotateButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Rotate_Right_D;
            this.rightRotateButton.NormalDisableImageLeft = null;
            this.rightRotateButton.NormalDisableImageRight = null;
            this.rightRotateButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Rotate_Right_C;
            this.rightRotateButton.NormalDownImageLeft = null;
            this.rightRotateButton.NormalDownImageRight = null;
            this.rightRotateButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Rotate_Right_R;
            this.rightRotateButton.NormalHoverImageLeft = null;
            this.rightRotateButton.NormalHoverImageRight = null;
            this.rightRotateButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Rotate_Right_N;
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
            this.rightRotateButton.Size = new System.Drawing.Size(62, 32);
            this.rightRotateButton.TabIndex = 31;
            this.rightRotateButton.Tag = "RightRotate";
            this.rightRotateButton.Toggle = false;
            this.rightRotateButton.UseVisualStyleBackColor = true;
            this.rightRotateButton.VisibleText = false;
            this.rightRotateButton.Click += new System.EventHandler(this.rightRotateButton_Click);
            // 
            // scaleSelectButton
            // 
            this.scaleSelectButton.BorderColor = System.Drawing.Color.Empty;
            this.scaleSelectButton.DrawBorder = false;
            this.scaleSelectButton.IconDisable = null;
            this.scaleSelectButton.IconDown = null;
            this.scaleSelectButton.IconHover = null;
            this.scaleSelectButton.IconNormal = null;
            this.scaleSelectButton.IconOffest = -1;
            this.scaleSelectButton.IconTextMargin = 0;
            this.scaleSelectButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.scaleSelectButton.IsChecked = false;
            this.scaleSelectButton.IsValiableWidth = false;
            this.scaleSelectButton.Location = new System.Drawing.Point(278, 7);
            this.scaleSelectButton.Name = "scaleSelectButton";
            this.scaleSelectButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Arrow_N_D;
            this.scaleSelectButton.NormalDisableImageLeft = null;
            this.scaleSelectButton.NormalDisableImageRight = null;
            this.scaleSelectButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Arrow_N_C;
            this.scaleSelectButton.NormalDownImageLeft = null;
            this.scaleSelectButton.NormalDownImageRight = null;
            this.scaleSelectButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Arrow_N_R;
            this.scaleSelectButton.NormalHoverImageLeft = null;
            this.scaleSelectButton.NormalHoverImageRight = null;
            this.scaleSelectButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Arrow_N_N;
            this.scaleSelectButton.NormalImageLeft = null;
            this.scaleSelectButton.NormalImageRight = null;
            this.scaleSelectButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Arrow_N_D;
            this.scaleSelectButton.SelectDisableImageLeft = null;
            this.scaleSelectButton.SelectDisableImageRight = null;
            this.scaleSelectButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Arrow_N_C;
            this.scaleSelectButton.SelectDownImageLeft = null;
            this.scaleSelectButton.SelectDownImageRight = null;
            this.scaleSelectButton.Selected = false;
            this.scaleSelectButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Arrow_N_S;
            this.scaleSelectButton.SelectHoverImageLeft = null;
            this.scaleSelectButton.SelectHoverImageRight = null;
            this.scaleSelectButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Arrow_N_S;
            this.scaleSelectButton.SelectImageLeft = null;
            this.scaleSelectButton.SelectImageRight = null;
            this.scaleSelectButton.Size = new System.Drawing.Size(18, 32);
            this.scaleSelectButton.TabIndex = 5;
            this.scaleSelectButton.Tag = "ScaleSelect";
            this.scaleSelectButton.Toggle = false;
            this.scaleSelectButton.UseVisualStyleBackColor = true;
            this.scaleSelectButton.VisibleText = false;
            this.scaleSelectButton.Click += new System.EventHandler(this.scaleSelectButton_Click);
            // 
            // checkmark5Button
            // 
            this.checkmark5Button.BorderColor = System.Drawing.Color.Empty;
            this.checkmark5Button.DrawBorder = false;
            this.checkmark5Button.IconDisable = null;
            this.checkmark5Button.IconDown = null;
            this.checkmark5Button.IconHover = null;
            this.checkmark5Button.IconNormal = null;
            this.checkmark5Button.IconOffest = -1;
            this.checkmark5Button.IconTextMargin = 0;
            this.checkmark5Button.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkmark5Button.IsChecked = false;
            this.checkmark5Button.IsValiableWidth = false;
            this.checkmark5Button.Location = new System.Drawing.Point(141, 88);
            this.checkmark5Button.Name = "checkmark5Button";
            this.checkmark5Button.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_5_D;
            this.checkmark5Button.NormalDisableImageLeft = null;
            this.checkmark5Button.NormalDisableImageRight = null;
            this.checkmark5Button.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_5_C;
            this.checkmark5Button.NormalDownImageLeft = null;
            this.checkmark5Button.NormalDownImageRight = null;
            this.checkmark5Button.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_5_R;
            this.checkmark5Button.NormalHoverImageLeft = null;
            this.checkmark5Button.NormalHoverImageRight = null;
            this.checkmark5Button.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_5_N;
            this.checkmark5Button.NormalImageLeft = null;
            this.checkmark5Button.NormalImageRight = null;
            this.checkmark5Button.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_5_D;
            this.checkmark5Button.SelectDisableImageLeft = null;
            this.checkmark5Button.SelectDisableImageRight = null;
            this.checkmark5Button.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_5_C;
            this.checkmark5Button.SelectDownImageLeft = null;
            this.checkmark5Button.SelectDownImageRight = null;
            this.checkmark5Button.Selected = false;
            this.checkmark5Button.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_5_S;
            this.checkmark5Button.SelectHoverImageLeft = null;
            this.checkmark5Button.SelectHoverImageRight = null;
            this.checkmark5Button.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_5_S;
            this.checkmark5Button.SelectImageLeft = null;
            this.checkmark5Button.SelectImageRight = null;
            this.checkmark5Button.Size = new System.Drawing.Size(35, 32);
            this.checkmark5Button.TabIndex = 15;
            this.checkmark5Button.Tag = "Checkmark5";
            this.checkmark5Button.Toggle = true;
            this.checkmark5Button.UseVisualStyleBackColor = false;
            this.checkmark5Button.VisibleText = false;
            this.checkmark5Button.Click += new System.EventHandler(this.checkmarkButton_Click);
            // 
            // checkmark4Button
            // 
            this.checkmark4Button.BorderColor = System.Drawing.Color.Empty;
            this.checkmark4Button.DrawBorder = false;
            this.checkmark4Button.IconDisable = null;
            this.checkmark4Button.IconDown = null;
            this.checkmark4Button.IconHover = null;
            this.checkmark4Button.IconNormal = null;
            this.checkmark4Button.IconOffest = -1;
            this.checkmark4Button.IconTextMargin = 0;
            this.checkmark4Button.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkmark4Button.IsChecked = false;
            this.checkmark4Button.IsValiableWidth = false;
            this.checkmark4Button.Location = new System.Drawing.Point(107, 88);
            this.checkmark4Button.Name = "checkmark4Button";
            this.checkmark4Button.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_4_D;
            this.checkmark4Button.NormalDisableImageLeft = null;
            this.checkmark4Button.NormalDisableImageRight = null;
            this.checkmark4Button.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_4_C;
            this.checkmark4Button.NormalDownImageLeft = null;
            this.checkmark4Button.NormalDownImageRight = null;
            this.checkmark4Button.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_4_R;
            this.checkmark4Button.NormalHoverImageLeft = null;
            this.checkmark4Button.NormalHoverImageRight = null;
            this.checkmark4Button.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_4_N;
            this.checkmark4Button.NormalImageLeft = null;
            this.checkmark4Button.NormalImageRight = null;
            this.checkmark4Button.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_4_D;
            this.checkmark4Button.SelectDisableImageLeft = null;
            this.checkmark4Button.SelectDisableImageRight = null;
            this.checkmark4Button.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_4_C;
            this.checkmark4Button.SelectDownImageLeft = null;
            this.checkmark4Button.SelectDownImageRight = null;
            this.checkmark4Button.Selected = false;
            this.checkmark4Button.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_4_S;
            this.checkmark4Button.SelectHoverImageLeft = null;
            this.checkmark4Button.SelectHoverImageRight = null;
            this.checkmark4Button.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_4_S;
            this.checkmark4Button.SelectImageLeft = null;
            this.checkmark4Button.SelectImageRight = null;
            this.checkmark4Button.Size = new System.Drawing.Size(34, 32);
            this.checkmark4Button.TabIndex = 14;
            this.checkmark4Button.Tag = "Checkmark4";
            this.checkmark4Button.Toggle = true;
            this.checkmark4Button.UseVisualStyleBackColor = false;
            this.checkmark4Button.VisibleText = false;
            this.checkmark4Button.Click += new System.EventHandler(this.checkmarkButton_Click);
            // 
            // checkmark3Button
            // 
            this.checkmark3Button.BorderColor = System.Drawing.Color.Empty;
            this.checkmark3Button.DrawBorder = false;
            this.checkmark3Button.IconDisable = null;
            this.checkmark3Button.IconDown = null;
            this.checkmark3Button.IconHover = null;
            this.checkmark3Button.IconNormal = null;
            this.checkmark3Button.IconOffest = -1;
            this.checkmark3Button.IconTextMargin = 0;
            this.checkmark3Button.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkmark3Button.IsChecked = false;
            this.checkmark3Button.IsValiableWidth = false;
            this.checkmark3Button.Location = new System.Drawing.Point(73, 88);
            this.checkmark3Button.Name = "checkmark3Button";
            this.checkmark3Button.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_3_D;
            this.checkmark3Button.NormalDisableImageLeft = null;
            this.checkmark3Button.NormalDisableImageRight = null;
            this.checkmark3Button.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_3_C;
            this.checkmark3Button.NormalDownImageLeft = null;
            this.checkmark3Button.NormalDownImageRight = null;
            this.checkmark3Button.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_3_R;
            this.checkmark3Button.NormalHoverImageLeft = null;
            this.checkmark3Button.NormalHoverImageRight = null;
            this.checkmark3Button.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_3_N;
            this.checkmark3Button.NormalImageLeft = null;
            this.checkmark3Button.NormalImageRight = null;
            this.checkmark3Button.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_3_D;
            this.checkmark3Button.SelectDisableImageLeft = null;
            this.checkmark3Button.SelectDisableImageRight = null;
            this.checkmark3Button.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_3_C;
            this.checkmark3Button.SelectDownImageLeft = null;
            this.checkmark3Button.SelectDownImageRight = null;
            this.checkmark3Button.Selected = false;
            this.checkmark3Button.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_3_S;
            this.checkmark3Button.SelectHoverImageLeft = null;
            this.checkmark3Button.SelectHoverImageRight = null;
            this.checkmark3Button.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_3_S;
            this.checkmark3Button.SelectImageLeft = null;
            this.checkmark3Button.SelectImageRight = null;
            this.checkmark3Button.Size = new System.Drawing.Size(34, 32);
            this.checkmark3Button.TabIndex = 13;
            this.checkmark3Button.Tag = "Checkmark3";
            this.checkmark3Button.Toggle = true;
            this.checkmark3Button.UseVisualStyleBackColor = false;
            this.checkmark3Button.VisibleText = false;
            this.checkmark3Button.Click += new System.EventHandler(this.checkmarkButton_Click);
            // 
            // checkmark2Button
            // 
            this.checkmark2Button.BorderColor = System.Drawing.Color.Empty;
            this.checkmark2Button.DrawBorder = false;
            this.checkmark2Button.IconDisable = null;
            this.checkmark2Button.IconDown = null;
            this.checkmark2Button.IconHover = null;
            this.checkmark2Button.IconNormal = null;
            this.checkmark2Button.IconOffest = -1;
            this.checkmark2Button.IconTextMargin = 0;
            this.checkmark2Button.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkmark2Button.IsChecked = false;
            this.checkmark2Button.IsValiableWidth = false;
            this.checkmark2Button.Location = new System.Drawing.Point(39, 88);
            this.checkmark2Button.Name = "checkmark2Button";
            this.checkmark2Button.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_2_D;
            this.checkmark2Button.NormalDisableImageLeft = null;
            this.checkmark2Button.NormalDisableImageRight = null;
            this.checkmark2Button.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_2_C;
            this.checkmark2Button.NormalDownImageLeft = null;
            this.checkmark2Button.NormalDownImageRight = null;
            this.checkmark2Button.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_2_R;
            this.checkmark2Button.NormalHoverImageLeft = null;
            this.checkmark2Button.NormalHoverImageRight = null;
            this.checkmark2Button.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_2_N;
            this.checkmark2Button.NormalImageLeft = null;
            this.checkmark2Button.NormalImageRight = null;
            this.checkmark2Button.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_2_D;
            this.checkmark2Button.SelectDisableImageLeft = null;
            this.checkmark2Button.SelectDisableImageRight = null;
            this.checkmark2Button.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_2_C;
            this.checkmark2Button.SelectDownImageLeft = null;
            this.checkmark2Button.SelectDownImageRight = null;
            this.checkmark2Button.Selected = false;
            this.checkmark2Button.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_2_S;
            this.checkmark2Button.SelectHoverImageLeft = null;
            this.checkmark2Button.SelectHoverImageRight = null;
            this.checkmark2Button.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_2_S;
            this.checkmark2Button.SelectImageLeft = null;
            this.checkmark2Button.SelectImageRight = null;
            this.checkmark2Button.Size = new System.Drawing.Size(34, 32);
            this.checkmark2Button.TabIndex = 12;
            this.checkmark2Button.Tag = "Checkmark2";
            this.checkmark2Button.Toggle = true;
            this.checkmark2Button.UseVisualStyleBackColor = false;
            this.checkmark2Button.VisibleText = false;
            this.checkmark2Button.Click += new System.EventHandler(this.checkmarkButton_Click);
            // 
            // checkmark1Button
            // 
            this.checkmark1Button.BorderColor = System.Drawing.Color.Empty;
            this.checkmark1Button.DrawBorder = false;
            this.checkmark1Button.IconDisable = null;
            this.checkmark1Button.IconDown = null;
            this.checkmark1Button.IconHover = null;
            this.checkmark1Button.IconNormal = null;
            this.checkmark1Button.IconOffest = -1;
            this.checkmark1Button.IconTextMargin = 0;
            this.checkmark1Button.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkmark1Button.IsChecked = false;
            this.checkmark1Button.IsValiableWidth = false;
            this.checkmark1Button.Location = new System.Drawing.Point(4, 88);
            this.checkmark1Button.Name = "checkmark1Button";
            this.checkmark1Button.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_1_D;
            this.checkmark1Button.NormalDisableImageLeft = null;
            this.checkmark1Button.NormalDisableImageRight = null;
            this.checkmark1Button.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_1_C;
            this.checkmark1Button.NormalDownImageLeft = null;
            this.checkmark1Button.NormalDownImageRight = null;
            this.checkmark1Button.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_1_R;
            this.checkmark1Button.NormalHoverImageLeft = null;
            this.checkmark1Button.NormalHoverImageRight = null;
            this.checkmark1Button.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_1_N;
            this.checkmark1Button.NormalImageLeft = null;
            this.checkmark1Button.NormalImageRight = null;
            this.checkmark1Button.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_1_D;
            this.checkmark1Button.SelectDisableImageLeft = null;
            this.checkmark1Button.SelectDisableImageRight = null;
            this.checkmark1Button.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_1_C;
            this.checkmark1Button.SelectDownImageLeft = null;
            this.checkmark1Button.SelectDownImageRight = null;
            this.checkmark1Button.Selected = false;
            this.checkmark1Button.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_1_S;
            this.checkmark1Button.SelectHoverImageLeft = null;
            this.checkmark1Button.SelectHoverImageRight = null;
            this.checkmark1Button.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Check_1_S;
            this.checkmark1Button.SelectImageLeft = null;
            this.checkmark1Button.SelectImageRight = null;
            this.checkmark1Button.Size = new System.Drawing.Size(35, 32);
            this.checkmark1Button.TabIndex = 11;
            this.checkmark1Button.Tag = "Checkmark1";
            this.checkmark1Button.Toggle = true;
            this.checkmark1Button.UseVisualStyleBackColor = false;
            this.checkmark1Button.VisibleText = false;
            this.checkmark1Button.Click += new System.EventHandler(this.checkmarkButton_Click);
            // 
            // scaleButton
            // 
            this.scaleButton.BorderColor = System.Drawing.Color.Empty;
            this.scaleButton.DrawBorder = false;
            this.scaleButton.IconDisable = null;
            this.scaleButton.IconDown = null;
            this.scaleButton.IconHover = null;
            this.scaleButton.IconNormal = null;
            this.scaleButton.IconOffest = -1;
            this.scaleButton.IconTextMargin = 0;
            this.scaleButton.IsChecked = false;
            this.scaleButton.IsValiableWidth = false;
            this.scaleButton.Location = new System.Drawing.Point(233, 7);
            this.scaleButton.Name = "scaleButton";
            this.scaleButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_50_D;
            this.scaleButton.NormalDisableImageLeft = null;
            this.scaleButton.NormalDisableImageRight = null;
            this.scaleButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_50_C;
            this.scaleButton.NormalDownImageLeft = null;
            this.scaleButton.NormalDownImageRight = null;
            this.scaleButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_50_R;
            this.scaleButton.NormalHoverImageLeft = null;
            this.scaleButton.NormalHoverImageRight = null;
            this.scaleButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_50_N;
            this.scaleButton.NormalImageLeft = null;
            this.scaleButton.NormalImageRight = null;
            this.scaleButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_50_D;
            this.scaleButton.SelectDisableImageLeft = null;
            this.scaleButton.SelectDisableImageRight = null;
            this.scaleButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_50_C;
            this.scaleButton.SelectDownImageLeft = null;
            this.scaleButton.SelectDownImageRight = null;
            this.scaleButton.Selected = true;
            this.scaleButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_50_S;
            this.scaleButton.SelectHoverImageLeft = null;
            this.scaleButton.SelectHoverImageRight = null;
            this.scaleButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_50_S;
            this.scaleButton.SelectImageLeft = null;
            this.scaleButton.SelectImageRight = null;
            this.scaleButton.Size = new System.Drawing.Size(45, 32);
            this.scaleButton.TabIndex = 4;
            this.scaleButton.Tag = "R_BASE";
            this.scaleButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.scaleButton.Toggle = true;
            this.scaleButton.UseVisualStyleBackColor = true;
            this.scaleButton.VisibleText = true;
            this.scaleButton.Click += new System.EventHandler(this.scaleButton_Click);
            // 
            // fitButton
            // 
            this.fitButton.BorderColor = System.Drawing.Color.Empty;
            this.fitButton.DrawBorder = false;
            this.fitButton.IconDisable = null;
            this.fitButton.IconDown = null;
            this.fitButton.IconHover = null;
            this.fitButton.IconNormal = null;
            this.fitButton.IconOffest = -1;
            this.fitButton.IconTextMargin = 0;
            this.fitButton.IsChecked = false;
            this.fitButton.IsValiableWidth = false;
            this.fitButton.Location = new System.Drawing.Point(119, 7);
            this.fitButton.Name = "fitButton";
            this.fitButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Fit_D;
            this.fitButton.NormalDisableImageLeft = null;
            this.fitButton.NormalDisableImageRight = null;
            this.fitButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Fit_C;
            this.fitButton.NormalDownImageLeft = null;
            this.fitButton.NormalDownImageRight = null;
            this.fitButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Fit_R;
            this.fitButton.NormalHoverImageLeft = null;
            this.fitButton.NormalHoverImageRight = null;
            this.fitButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Fit_N;
            this.fitButton.NormalImageLeft = null;
            this.fitButton.NormalImageRight = null;
            this.fitButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Fit_D;
            this.fitButton.SelectDisableImageLeft = null;
            this.fitButton.SelectDisableImageRight = null;
            this.fitButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Fit_C;
            this.fitButton.SelectDownImageLeft = null;
            this.fitButton.SelectDownImageRight = null;
            this.fitButton.Selected = true;
            this.fitButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Fit_S;
            this.fitButton.SelectHoverImageLeft = null;
            this.fitButton.SelectHoverImageRight = null;
            this.fitButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Fit_S;
            this.fitButton.SelectImageLeft = null;
            this.fitButton.SelectImageRight = null;
            this.fitButton.Size = new System.Drawing.Size(58, 32);
            this.fitButton.TabIndex = 2;
            this.fitButton.Tag = "R_FIT";
            this.fitButton.Toggle = true;
            this.fitButton.UseVisualStyleBackColor = true;
            this.fitButton.VisibleText = false;
            this.fitButton.Click += new System.EventHandler(this.fitButton_Click);
            // 
            // sameSizeButton
            // 
            this.sameSizeButton.BorderColor = System.Drawing.Color.Empty;
            this.sameSizeButton.DrawBorder = false;
            this.sameSizeButton.IconDisable = null;
            this.sameSizeButton.IconDown = null;
            this.sameSizeButton.IconHover = null;
            this.sameSizeButton.IconNormal = null;
            this.sameSizeButton.IconOffest = -1;
            this.sameSizeButton.IconTextMargin = 0;
            this.sameSizeButton.IsChecked = false;
            this.sameSizeButton.IsValiableWidth = false;
            this.sameSizeButton.Location = new System.Drawing.Point(177, 7);
            this.sameSizeButton.Name = "sameSizeButton";
            this.sameSizeButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_x1_D;
            this.sameSizeButton.NormalDisableImageLeft = null;
            this.sameSizeButton.NormalDisableImageRight = null;
            this.sameSizeButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_x1_C;
            this.sameSizeButton.NormalDownImageLeft = null;
            this.sameSizeButton.NormalDownImageRight = null;
            this.sameSizeButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_x1_R;
            this.sameSizeButton.NormalHoverImageLeft = null;
            this.sameSizeButton.NormalHoverImageRight = null;
            this.sameSizeButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_x1_N;
            this.sameSizeButton.NormalImageLeft = null;
            this.sameSizeButton.NormalImageRight = null;
            this.sameSizeButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_x1_D;
            this.sameSizeButton.SelectDisableImageLeft = null;
            this.sameSizeButton.SelectDisableImageRight = null;
            this.sameSizeButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_x1_C;
            this.sameSizeButton.SelectDownImageLeft = null;
            this.sameSizeButton.SelectDownImageRight = null;
            this.sameSizeButton.Selected = true;
            this.sameSizeButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_x1_S;
            this.sameSizeButton.SelectHoverImageLeft = null;
            this.sameSizeButton.SelectHoverImageRight = null;
            this.sameSizeButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_x1_S;
            this.sameSizeButton.SelectImageLeft = null;
            this.sameSizeButton.SelectImageRight = null;
            this.sameSizeButton.Size = new System.Drawing.Size(56, 32);
            this.sameSizeButton.TabIndex = 3;
            this.sameSizeButton.Tag = "R_SS";
            this.sameSizeButton.Toggle = true;
            this.sameSizeButton.UseVisualStyleBackColor = true;
            this.sameSizeButton.VisibleText = false;
            this.sameSizeButton.Click += new System.EventHandler(this.sameSizeButton_Click);
            // 
            // moveToNextButton
            // 
            this.moveToNextButton.BorderColor = System.Drawing.Color.Empty;
            this.moveToNextButton.DrawBorder = false;
            this.moveToNextButton.IconDisable = null;
            this.moveToNextButton.IconDown = null;
            this.moveToNextButton.IconHover = null;
            this.moveToNextButton.IconNormal = null;
            this.moveToNextButton.IconOffest = -1;
            this.moveToNextButton.IconTextMargin = 0;
            this.moveToNextButton.IsChecked = false;
            this.moveToNextButton.IsValiableWidth = false;
            this.moveToNextButton.Location = new System.Drawing.Point(233, 169);
            this.moveToNextButton.Name = "moveToNextButton";
            this.moveToNextButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Next_D;
            this.moveToNextButton.NormalDisableImageLeft = null;
            this.moveToNextButton.NormalDisableImageRight = null;
            this.moveToNextButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Next_C;
            this.moveToNextButton.NormalDownImageLeft = null;
            this.moveToNextButton.NormalDownImageRight = null;
            this.moveToNextButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Next_R;
            this.moveToNextButton.NormalHoverImageLeft = null;
            this.moveToNextButton.NormalHoverImageRight = null;
            this.moveToNextButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Next_N;
            this.moveToNextButton.NormalImageLeft = null;
            this.moveToNextButton.NormalImageRight = null;
            this.moveToNextButton.SelectDisableImage = null;
            this.moveToNextButton.SelectDisableImageLeft = null;
            this.moveToNextButton.SelectDisableImageRight = null;
            this.moveToNextButton.SelectDownImage = null;
            this.moveToNextButton.SelectDownImageLeft = null;
            this.moveToNextButton.SelectDownImageRight = null;
            this.moveToNextButton.Selected = false;
            this.moveToNextButton.SelectHoverImage = null;
            this.moveToNextButton.SelectHoverImageLeft = null;
            this.moveToNextButton.SelectHoverImageRight = null;
            this.moveToNextButton.SelectImage = null;
            this.moveToNextButton.SelectImageLeft = null;
            this.moveToNextButton.SelectImageRight = null;
            this.moveToNextButton.Size = new System.Drawing.Size(32, 32);
            this.moveToNextButton.TabIndex = 24;
            this.moveToNextButton.Toggle = false;
            this.moveToNextButton.UseVisualStyleBackColor = false;
            this.moveToNextButton.VisibleText = false;
            this.moveToNextButton.Click += new System.EventHandler(this.moveToFocusButton_Click);
            // 
            // moveToLastButton
            // 
            this.moveToLastButton.BorderColor = System.Drawing.Color.Empty;
            this.moveToLastButton.DrawBorder = false;
            this.moveToLastButton.IconDisable = null;
            this.moveToLastButton.IconDown = null;
            this.moveToLastButton.IconHover = null;
            this.moveToLastButton.IconNormal = null;
            this.moveToLastButton.IconOffest = -1;
            this.moveToLastButton.IconTextMargin = 0;
            this.moveToLastButton.IsChecked = false;
            this.moveToLastButton.IsValiableWidth = false;
            this.moveToLastButton.Location = new System.Drawing.Point(265, 169);
            this.moveToLastButton.Name = "moveToLastButton";
            this.moveToLastButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_End_D;
            this.moveToLastButton.NormalDisableImageLeft = null;
            this.moveToLastButton.NormalDisableImageRight = null;
            this.moveToLastButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_End_C;
            this.moveToLastButton.NormalDownImageLeft = null;
            this.moveToLastButton.NormalDownImageRight = null;
            this.moveToLastButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_End_R;
            this.moveToLastButton.NormalHoverImageLeft = null;
            this.moveToLastButton.NormalHoverImageRight = null;
            this.moveToLastButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_End_N;
            this.moveToLastButton.NormalImageLeft = null;
            this.moveToLastButton.NormalImageRight = null;
            this.moveToLastButton.SelectDisableImage = null;
            this.moveToLastButton.SelectDisableImageLeft = null;
            this.moveToLastButton.SelectDisableImageRight = null;
            this.moveToLastButton.SelectDownImage = null;
            this.moveToLastButton.SelectDownImageLeft = null;
            this.moveToLastButton.SelectDownImageRight = null;
            this.moveToLastButton.Selected = false;
            this.moveToLastButton.SelectHoverImage = null;
            this.moveToLastButton.SelectHoverImageLeft = null;
            this.moveToLastButton.SelectHoverImageRight = null;
            this.moveToLastButton.SelectImage = null;
            this.moveToLastButton.SelectImageLeft = null;
            this.moveToLastButton.SelectImageRight = null;
            this.moveToLastButton.Size = new System.Drawing.Size(32, 32);
            this.moveToLastButton.TabIndex = 25;
            this.moveToLastButton.Toggle = false;
            this.moveToLastButton.UseVisualStyleBackColor = false;
            this.moveToLastButton.VisibleText = false;
            this.moveToLastButton.Click += new System.EventHandler(this.moveToFocusButton_Click);
            // 
            // moveToFirstButton
            // 
            this.moveToFirstButton.BorderColor = System.Drawing.Color.Empty;
            this.moveToFirstButton.DrawBorder = false;
            this.moveToFirstButton.IconDisable = null;
            this.moveToFirstButton.IconDown = null;
            this.moveToFirstButton.IconHover = null;
            this.moveToFirstButton.IconNormal = null;
            this.moveToFirstButton.IconOffest = -1;
            this.moveToFirstButton.IconTextMargin = 0;
            this.moveToFirstButton.IsChecked = false;
            this.moveToFirstButton.IsValiableWidth = false;
            this.moveToFirstButton.Location = new System.Drawing.Point(4, 169);
            this.moveToFirstButton.Name = "moveToFirstButton";
            this.moveToFirstButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Top_D;
            this.moveToFirstButton.NormalDisableImageLeft = null;
            this.moveToFirstButton.NormalDisableImageRight = null;
            this.moveToFirstButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Top_C;
            this.moveToFirstButton.NormalDownImageLeft = null;
            this.moveToFirstButton.NormalDownImageRight = null;
            this.moveToFirstButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Top_R;
            this.moveToFirstButton.NormalHoverImageLeft = null;
            this.moveToFirstButton.NormalHoverImageRight = null;
            this.moveToFirstButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Top_N;
            this.moveToFirstButton.NormalImageLeft = null;
            this.moveToFirstButton.NormalImageRight = null;
            this.moveToFirstButton.SelectDisableImage = null;
            this.moveToFirstButton.SelectDisableImageLeft = null;
            this.moveToFirstButton.SelectDisableImageRight = null;
            this.moveToFirstButton.SelectDownImage = null;
            this.moveToFirstButton.SelectDownImageLeft = null;
            this.moveToFirstButton.SelectDownImageRight = null;
            this.moveToFirstButton.Selected = false;
            this.moveToFirstButton.SelectHoverImage = null;
            this.moveToFirstButton.SelectHoverImageLeft = null;
            this.moveToFirstButton.SelectHoverImageRight = null;
            this.moveToFirstButton.SelectImage = null;
            this.moveToFirstButton.SelectImageLeft = null;
            this.moveToFirstButton.SelectImageRight = null;
            this.moveToFirstButton.Size = new System.Drawing.Size(32, 32);
            this.moveToFirstButton.TabIndex = 21;
            this.moveToFirstButton.Toggle = false;
            this.moveToFirstButton.UseVisualStyleBackColor = false;
            this.moveToFirstButton.VisibleText = false;
            this.moveToFirstButton.Click += new System.EventHandler(this.moveToFocusButton_Click);
            // 
            // moveToPrevButton
            // 
            this.moveToPrevButton.BorderColor = System.Drawing.Color.Empty;
            this.moveToPrevButton.DrawBorder = false;
            this.moveToPrevButton.IconDisable = null;
            this.moveToPrevButton.IconDown = null;
            this.moveToPrevButton.IconHover = null;
            this.moveToPrevButton.IconNormal = null;
            this.moveToPrevButton.IconOffest = -1;
            this.moveToPrevButton.IconTextMargin = 0;
            this.moveToPrevButton.IsChecked = false;
            this.moveToPrevButton.IsValiableWidth = false;
            this.moveToPrevButton.Location = new System.Drawing.Point(36, 169);
            this.moveToPrevButton.Name = "moveToPrevButton";
            this.moveToPrevButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Back_D;
            this.moveToPrevButton.NormalDisableImageLeft = null;
            this.moveToPrevButton.NormalDisableImageRight = null;
            this.moveToPrevButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Back_C;
            this.moveToPrevButton.NormalDownImageLeft = null;
            this.moveToPrevButton.NormalDownImageRight = null;
            this.moveToPrevButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Back_R;
            this.moveToPrevButton.NormalHoverImageLeft = null;
            this.moveToPrevButton.NormalHoverImageRight = null;
            this.moveToPrevButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Back_N;
            this.moveToPrevButton.NormalImageLeft = null;
            this.moveToPrevButton.NormalImageRight = null;
            this.moveToPrevButton.SelectDisableImage = null;
            this.moveToPrevButton.SelectDisableImageLeft = null;
            this.moveToPrevButton.SelectDisableImageRight = null;
            this.moveToPrevButton.SelectDownImage = null;
            this.moveToPrevButton.SelectDownImageLeft = null;
            this.moveToPrevButton.SelectDownImageRight = null;
            this.moveToPrevButton.Selected = false;
            this.moveToPrevButton.SelectHoverImage = null;
            this.moveToPrevButton.SelectHoverImageLeft = null;
            this.moveToPrevButton.SelectHoverImageRight = null;
            this.moveToPrevButton.SelectImage = null;
            this.moveToPrevButton.SelectImageLeft = null;
            this.moveToPrevButton.SelectImageRight = null;
            this.moveToPrevButton.Size = new System.Drawing.Size(31, 32);
            this.moveToPrevButton.TabIndex = 22;
            this.moveToPrevButton.Toggle = false;
            this.moveToPrevButton.UseVisualStyleBackColor = false;
            this.moveToPrevButton.VisibleText = false;
            this.moveToPrevButton.Click += new System.EventHandler(this.moveToFocusButton_Click);
            // 
            // ratingRejectButton
            // 
            this.ratingRejectButton.BorderColor = System.Drawing.Color.Empty;
            this.ratingRejectButton.DrawBorder = false;
            this.ratingRejectButton.ForeColor = System.Drawing.Color.White;
            this.ratingRejectButton.IconDisable = null;
            this.ratingRejectButton.IconDown = null;
            this.ratingRejectButton.IconHover = null;
            this.ratingRejectButton.IconNormal = null;
            this.ratingRejectButton.IconOffest = -1;
            this.ratingRejectButton.IconTextMargin = 0;
            this.ratingRejectButton.IsChecked = false;
            this.ratingRejectButton.IsValiableWidth = false;
            this.ratingRejectButton.Location = new System.Drawing.Point(216, 127);
            this.ratingRejectButton.Name = "ratingRejectButton";
            this.ratingRejectButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_D;
            this.ratingRejectButton.NormalDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_D;
            this.ratingRejectButton.NormalDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_D;
            this.ratingRejectButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_C;
            this.ratingRejectButton.NormalDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_C;
            this.ratingRejectButton.NormalDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_C;
            this.ratingRejectButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_R;
            this.ratingRejectButton.NormalHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_R;
            this.ratingRejectButton.NormalHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_R;
            this.ratingRejectButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_N;
            this.ratingRejectButton.NormalImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_N;
            this.ratingRejectButton.NormalImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_N;
            this.ratingRejectButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_D;
            this.ratingRejectButton.SelectDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_D;
            this.ratingRejectButton.SelectDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_D;
            this.ratingRejectButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_C;
            this.ratingRejectButton.SelectDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_C;
            this.ratingRejectButton.SelectDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_C;
            this.ratingRejectButton.Selected = false;
            this.ratingRejectButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_S;
            this.ratingRejectButton.SelectHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_S;
            this.ratingRejectButton.SelectHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_S;
            this.ratingRejectButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_S;
            this.ratingRejectButton.SelectImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_S;
            this.ratingRejectButton.SelectImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_S;
            this.ratingRejectButton.Size = new System.Drawing.Size(80, 32);
            this.ratingRejectButton.TabIndex = 18;
            this.ratingRejectButton.Tag = "Rating";
            this.ratingRejectButton.Text = "*LabelRatingReject";
            this.ratingRejectButton.Toggle = true;
            this.ratingRejectButton.UseVisualStyleBackColor = true;
            this.ratingRejectButton.VisibleText = true;
            this.ratingRejectButton.Click += new System.EventHandler(this.ratingRejectButton_Click);
            // 
            // checkmarkClearButton
            // 
            this.checkmarkClearButton.BorderColor = System.Drawing.Color.Empty;
            this.checkmarkClearButton.DrawBorder = false;
            this.checkmarkClearButton.ForeColor = System.Drawing.Color.White;
            this.checkmarkClearButton.IconDisable = null;
            this.checkmarkClearButton.IconDown = null;
            this.checkmarkClearButton.IconHover = null;
            this.checkmarkClearButton.IconNormal = null;
            this.checkmarkClearButton.IconOffest = -1;
            this.checkmarkClearButton.IconTextMargin = 0;
            this.checkmarkClearButton.IsChecked = false;
            this.checkmarkClearButton.IsValiableWidth = false;
            this.checkmarkClearButton.Location = new System.Drawing.Point(216, 88);
            this.checkmarkClearButton.Name = "checkmarkClearButton";
            this.checkmarkClearButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_D;
            this.checkmarkClearButton.NormalDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_D;
            this.checkmarkClearButton.NormalDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_D;
            this.checkmarkClearButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_C;
            this.checkmarkClearButton.NormalDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_C;
            this.checkmarkClearButton.NormalDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_C;
            this.checkmarkClearButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_R;
            this.checkmarkClearButton.NormalHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_R;
            this.checkmarkClearButton.NormalHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_R;
            this.checkmarkClearButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Center_N;
            this.checkmarkClearButton.NormalImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Left_N;
            this.checkmarkClearButton.NormalImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_QCheck_Infomation_Right_N;
            this.checkmarkClearButton.SelectDisableImage = null;
            this.checkmarkClearButton.SelectDisableImageLeft = null;
            this.checkmarkClearButton.SelectDisableImageRight = null;
            this.checkmarkClearButton.SelectDownImage = null;
            this.checkmarkClearButton.SelectDownImageLeft = null;
            this.checkmarkClearButton.SelectDownImageRight = null;
            this.checkmarkClearButton.Selected = false;
            this.checkmarkClearButton.SelectHoverImage = null;
            this.checkmarkClearButton.SelectHoverImageLeft = null;
            this.checkmarkClearButton.SelectHoverImageRight = null;
            this.checkmarkClearButton.SelectImage = null;
            this.checkmarkClearButton.SelectImageLeft = null;
            this.checkmarkClearButton.SelectImageRight = null;
            this.checkmarkClearButton.Size = new System.Drawing.Size(80, 32);
            this.checkmarkClearButton.TabIndex = 16;
            this.checkmarkClearButton.Tag = "CheckMark";
            this.checkmarkClearButton.Text = "*QuickCheckCheckmarkClear";
            this.checkmarkClearButton.Toggle = false;
            this.checkmarkClearButton.UseVisualStyleBackColor = true;
            this.checkmarkClearButton.VisibleText = true;
            this.checkmarkClearButton.Click += new System.EventHandler(this.checkmarkButton_Click);
            // 
            // line3Label
            // 
            this.line3Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line3Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.line3Label.Location = new System.Drawing.Point(5, 83);
            this.line3Label.Name = "line3Label";
            this.line3Label.Size = new System.Drawing.Size(289, 1);
            this.line3Label.TabIndex = 10;
            // 
            // line5Label
            // 
            this.line5Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line5Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.line5Label.Location = new System.Drawing.Point(5, 164);
            this.line5Label.Name = "line5Label";
            this.line5Label.Size = new System.Drawing.Size(289, 1);
            this.line5Label.TabIndex = 20;
            // 
            // line4Label
            // 
            this.line4Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line4Label.BackColor = System.Drawing.Color.Black;
            this.line4Label.Location = new System.Drawing.Point(5, 163);
            this.line4Label.Name = "line4Label";
            this.line4Label.Size = new System.Drawing.Size(289, 1);
            this.line4Label.TabIndex = 19;
            // 
            // line7Label
            // 
            this.line7Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line7Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.line7Label.Location = new System.Drawing.Point(5, 207);
            this.line7Label.Name = "line7Label";
            this.line7Label.Size = new System.Drawing.Size(289, 1);
            this.line7Label.TabIndex = 27;
            // 
            // line6Label
            // 
            this.line6Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line6Label.BackColor = System.Drawing.Color.Black;
            this.line6Label.Location = new System.Drawing.Point(5, 206);
            this.line6Label.Name = "line6Label";
            this.line6Label.Size = new System.Drawing.Size(289, 1);
            this.line6Label.TabIndex = 26;
            // 
            // line1Label
            // 
            this.line1Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line1Label.BackColor = System.Drawing.Color.Black;
            this.line1Label.Location = new System.Drawing.Point(0, 0);
            this.line1Label.Name = "line1Label";
            this.line1Label.Size = new System.Drawing.Size(300, 4);
            this.line1Label.TabIndex = 0;
            // 
            // line8Label
            // 
            this.line8Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line8Label.BackColor = System.Drawing.Color.Black;
            this.line8Label.Location = new System.Drawing.Point(0, 266);
            this.line8Label.Name = "line8Label";
            this.line8Label.Size = new System.Drawing.Size(300, 4);
            this.line8Label.TabIndex = 32;
            // 
            // qcScaleComboBox
            // 
            this.qcScaleComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.qcScaleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.qcScaleComboBox.FormattingEnabled = true;
            this.qcScaleComboBox.IntegralHeight = false;
            this.qcScaleComboBox.ItemHeight = 26;
            this.qcScaleComboBox.Location = new System.Drawing.Point(233, 7);
            this.qcScaleComboBox.Name = "qcScaleComboBox";
            this.qcScaleComboBox.Size = new System.Drawing.Size(60, 32);
            this.qcScaleComboBox.TabIndex = 33;
            this.qcScaleComboBox.Visible = false;
            this.qcScaleComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.qcScaleComboBox_DrawItem);
            this.qcScaleComboBox.DropDown += new System.EventHandler(this.qcScaleComboBox_DropDown);
            this.qcScaleComboBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.qcScaleComboBox_MeasureItem);
            this.qcScaleComboBox.SelectionChangeCommitted += new System.EventHandler(this.qcScaleComboBox_SelectedIndexChanged);
            this.qcScaleComboBox.DropDownClosed += new System.EventHandler(this.qcScaleComboBox_DropDownClosed);
            // 
            // DAPQctView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.Controls.Add(this.line8Label);
            this.Controls.Add(this.line1Label);
            this.Controls.Add(this.line7Label);
            this.Controls.Add(this.line6Label);
            this.Controls.Add(this.line5Label);
            this.Controls.Add(this.line4Label);
            this.Controls.Add(this.line3Label);
            this.Controls.Add(this.scaleSelectButton);
            this.Controls.Add(this.checkmark5Button);
            this.Controls.Add(this.checkmark4Button);
            this.Controls.Add(this.checkmark3Button);
            this.Controls.Add(this.checkmark2Button);
            this.Controls.Add(this.checkmark1Button);
            this.Controls.Add(this.rightRotateButton);
            this.Controls.Add(this.leftRotateButton);
            this.Controls.Add(this.metaInfoButton);
            this.Controls.Add(this.afFrameCheckBox);
            this.Controls.Add(this.leftLayoutRadioButton);
            this.Controls.Add(this.bottomLayoutRadioButton);
            this.Controls.Add(this.thumbnailPositionLabel);
            this.Controls.Add(this.scaleButton);
            this.Controls.Add(this.fitButton);
            this.Controls.Add(this.sameSizeButton);
            this.Controls.Add(this.moveToNextButton);
            this.Controls.Add(this.moveToLastButton);
            this.Controls.Add(this.moveToFirstButton);
            this.Controls.Add(this.moveToPrevButton);
            this.Controls.Add(this.fullScreenButton);
            this.Controls.Add(this.ratingRejectButton);
            this.Controls.Add(this.checkmarkClearButton);
            this.Controls.Add(this.line2Label);
            this.Controls.Add(this.ratingSlider);
            this.Controls.Add(this.thumbnailIndexLabel);
            this.Controls.Add(this.qcScaleComboBox);
            this.MinimumSize = new System.Drawing.Size(200, 150);
            this.Name = "DAPQctView";
            this.Size = new System.Drawing.Size(300, 271);
            this.Tag = "QCT";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
