namespace RAWBurstModeTool
{
    partial class MainController
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainController));
            this.buttonChangeScale = new System.Windows.Forms.CheckBox();
            this.comboBoxChangeScale = new System.Windows.Forms.ComboBox();
            this.buttonSetPickUp = new System.Windows.Forms.Button();
            this.buttonSetRangeStart = new System.Windows.Forms.Button();
            this.buttonSetRangeEnd = new System.Windows.Forms.Button();
            this.buttonJumpPickUp = new System.Windows.Forms.Button();
            this.buttonJumpPrev = new System.Windows.Forms.Button();
            this.buttonJumpNext = new System.Windows.Forms.Button();
            this.buttonSaveSingleImage = new System.Windows.Forms.Button();
            this.buttonSaveMultiImage = new System.Windows.Forms.Button();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelCurrentImage = new System.Windows.Forms.Label();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.buttonChangeScaleEx = new System.Windows.Forms.CheckBox();
            this.buttonRevert = new System.Windows.Forms.Button();
            this.labelSeparator4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanelChangeScale = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxPreviewImage = new RAWBurstModeTool.DSAImageView();
            this.trackBarWithOverLay = new RAWBurstModeTool.TrackBarWithOverLay();
            this.tableLayoutPanelChangeScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreviewImage)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonChangeScale
            // 
            this.buttonChangeScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonChangeScale.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonChangeScale.Enabled = false;
            this.buttonChangeScale.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_Pre_Fit_N;
            this.buttonChangeScale.Location = new System.Drawing.Point(12, 449);
            this.buttonChangeScale.Name = "buttonChangeScale";
            this.buttonChangeScale.Size = new System.Drawing.Size(34, 24);
            this.buttonChangeScale.TabIndex = 1;
            this.buttonChangeScale.UseVisualStyleBackColor = true;
            this.buttonChangeScale.Click += new System.EventHandler(this.buttonChangeScale_Click);
            // 
            // comboBoxChangeScale
            // 
            this.comboBoxChangeScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxChangeScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChangeScale.Enabled = false;
            this.comboBoxChangeScale.FormattingEnabled = true;
            this.comboBoxChangeScale.Location = new System.Drawing.Point(0, 6);
            this.comboBoxChangeScale.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxChangeScale.Name = "comboBoxChangeScale";
            this.comboBoxChangeScale.Size = new System.Drawing.Size(55, 20);
            this.comboBoxChangeScale.TabIndex = 0;
            this.comboBoxChangeScale.SelectionChangeCommitted += new System.EventHandler(this.comboBoxChangeScale_SelectionChangeCommitted);
            // 
            // buttonSetPickUp
            // 
            this.buttonSetPickUp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonSetPickUp.AutoSize = true;
            this.buttonSetPickUp.Enabled = false;
            this.buttonSetPickUp.Location = new System.Drawing.Point(240, 450);
            this.buttonSetPickUp.Name = "buttonSetPickUp";
            this.buttonSetPickUp.Size = new System.Drawing.Size(174, 22);
            this.buttonSetPickUp.TabIndex = 4;
            this.buttonSetPickUp.Text = "*buttonSetPickUp";
            this.buttonSetPickUp.UseVisualStyleBackColor = true;
            this.buttonSetPickUp.Click += new System.EventHandler(this.buttonSetPickUp_Click);
            // 
            // buttonSetRangeStart
            // 
            this.buttonSetRangeStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSetRangeStart.Enabled = false;
            this.buttonSetRangeStart.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_Select_In_N;
            this.buttonSetRangeStart.Location = new System.Drawing.Point(12, 565);
            this.buttonSetRangeStart.Name = "buttonSetRangeStart";
            this.buttonSetRangeStart.Size = new System.Drawing.Size(54, 23);
            this.buttonSetRangeStart.TabIndex = 8;
            this.buttonSetRangeStart.UseVisualStyleBackColor = true;
            this.buttonSetRangeStart.Click += new System.EventHandler(this.buttonSetRangeStart_Click);
            // 
            // buttonSetRangeEnd
            // 
            this.buttonSetRangeEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSetRangeEnd.Enabled = false;
            this.buttonSetRangeEnd.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_Select_Out_N;
            this.buttonSetRangeEnd.Location = new System.Drawing.Point(318, 565);
            this.buttonSetRangeEnd.Name = "buttonSetRangeEnd";
            this.buttonSetRangeEnd.Size = new System.Drawing.Size(54, 23);
            this.buttonSetRangeEnd.TabIndex = 11;
            this.buttonSetRangeEnd.UseVisualStyleBackColor = true;
            this.buttonSetRangeEnd.Click += new System.EventHandler(this.buttonSetRangeEnd_Click);
            // 
            // buttonJumpPickUp
            // 
            this.buttonJumpPickUp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonJumpPickUp.Enabled = false;
            this.buttonJumpPickUp.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_MoveToRepImage_N;
            this.buttonJumpPickUp.Location = new System.Drawing.Point(420, 450);
            this.buttonJumpPickUp.Name = "buttonJumpPickUp";
            this.buttonJumpPickUp.Size = new System.Drawing.Size(54, 22);
            this.buttonJumpPickUp.TabIndex = 5;
            this.buttonJumpPickUp.UseVisualStyleBackColor = true;
            this.buttonJumpPickUp.Click += new System.EventHandler(this.buttonJumpPickUp_Click);
            // 
            // buttonJumpPrev
            // 
            this.buttonJumpPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonJumpPrev.Enabled = false;
            this.buttonJumpPrev.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_Backward_N;
            this.buttonJumpPrev.Location = new System.Drawing.Point(72, 565);
            this.buttonJumpPrev.Name = "buttonJumpPrev";
            this.buttonJumpPrev.Size = new System.Drawing.Size(54, 23);
            this.buttonJumpPrev.TabIndex = 9;
            this.buttonJumpPrev.UseVisualStyleBackColor = true;
            this.buttonJumpPrev.Click += new System.EventHandler(this.buttonJumpPrev_Click);
            // 
            // buttonJumpNext
            // 
            this.buttonJumpNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonJumpNext.Enabled = false;
            this.buttonJumpNext.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_Forward_N;
            this.buttonJumpNext.Location = new System.Drawing.Point(258, 565);
            this.buttonJumpNext.Name = "buttonJumpNext";
            this.buttonJumpNext.Size = new System.Drawing.Size(54, 23);
            this.buttonJumpNext.TabIndex = 10;
            this.buttonJumpNext.UseVisualStyleBackColor = true;
            this.buttonJumpNext.Click += new System.EventHandler(this.buttonJumpNext_Click);
            // 
            // buttonSaveSingleImage
            // 
            this.buttonSaveSingleImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveSingleImage.Enabled = false;
            this.buttonSaveSingleImage.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_Save_OneOfRAW_N;
            this.buttonSaveSingleImage.Location = new System.Drawing.Point(378, 505);
            this.buttonSaveSingleImage.Name = "buttonSaveSingleImage";
            this.buttonSaveSingleImage.Size = new System.Drawing.Size(114, 83);
            this.buttonSaveSingleImage.TabIndex = 12;
            this.buttonSaveSingleImage.UseVisualStyleBackColor = true;
            this.buttonSaveSingleImage.Click += new System.EventHandler(this.buttonSaveSingleImage_Click);
            // 
            // buttonSaveMultiImage
            // 
            this.buttonSaveMultiImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveMultiImage.Enabled = false;
            this.buttonSaveMultiImage.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_Save_RangeToSeparateRaw_N;
            this.buttonSaveMultiImage.Location = new System.Drawing.Point(498, 505);
            this.buttonSaveMultiImage.Name = "buttonSaveSingleImage";
            this.buttonSaveMultiImage.Size = new System.Drawing.Size(114, 83);
            this.buttonSaveMultiImage.TabIndex = 12;
            this.buttonSaveMultiImage.UseVisualStyleBackColor = true;
            this.buttonSaveMultiImage.Click += new System.EventHandler(this.buttonSaveMultiImage_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveAs.Enabled = false;
            this.buttonSaveAs.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_Save_RangeOfRAW_N;
            this.buttonSaveAs.Location = new System.Drawing.Point(618, 505);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(114, 83);
            this.buttonSaveAs.TabIndex = 13;
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(498, 625);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(234, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "*buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelCurrentImage
            // 
            this.labelCurrentImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurrentImage.Enabled = false;
            this.labelCurrentImage.Location = new System.Drawing.Point(129, 562);
            this.labelCurrentImage.Margin = new System.Windows.Forms.Padding(0);
            this.labelCurrentImage.Name = "labelCurrentImage";
            this.labelCurrentImage.Size = new System.Drawing.Size(126, 30);
            this.labelCurrentImage.TabIndex = 0;
            this.labelCurrentImage.Text = "0/0";
            this.labelCurrentImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.Enabled = false;
            this.vScrollBar.Location = new System.Drawing.Point(718, 9);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 418);
            this.vScrollBar.TabIndex = 43;
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar.Enabled = false;
            this.hScrollBar.Location = new System.Drawing.Point(9, 425);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(706, 17);
            this.hScrollBar.TabIndex = 44;
            // 
            // buttonChangeScaleEx
            // 
            this.buttonChangeScaleEx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonChangeScaleEx.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonChangeScaleEx.Enabled = false;
            this.buttonChangeScaleEx.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_Pre_100_N;
            this.buttonChangeScaleEx.Location = new System.Drawing.Point(52, 449);
            this.buttonChangeScaleEx.Name = "buttonChangeScaleEx";
            this.buttonChangeScaleEx.Size = new System.Drawing.Size(34, 24);
            this.buttonChangeScaleEx.TabIndex = 2;
            this.buttonChangeScaleEx.UseVisualStyleBackColor = true;
            this.buttonChangeScaleEx.Click += new System.EventHandler(this.buttonChangeScaleEx_Click);
            // 
            // buttonRevert
            // 
            this.buttonRevert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRevert.Enabled = false;
            this.buttonRevert.Image = global::RAWBurstModeTool.Properties.Resources.RawBurst_Reset_N;
            this.buttonRevert.Location = new System.Drawing.Point(678, 449);
            this.buttonRevert.Name = "buttonRevert";
            this.buttonRevert.Size = new System.Drawing.Size(54, 23);
            this.buttonRevert.TabIndex = 6;
            this.buttonRevert.UseVisualStyleBackColor = true;
            this.buttonRevert.Click += new System.EventHandler(this.buttonRevert_Click);
            // 
            // labelSeparator4
            // 
            this.labelSeparator4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparator4.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelSeparator4.Location = new System.Drawing.Point(12, 474);
            this.labelSeparator4.Name = "labelSeparator4";
            this.labelSeparator4.Size = new System.Drawing.Size(720, 12);
            this.labelSeparator4.TabIndex = 45;
            this.labelSeparator4.Text = resources.GetString("labelSeparator4.Text");
            this.labelSeparator4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Location = new System.Drawing.Point(12, 592);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(720, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelChangeScale
            // 
            this.tableLayoutPanelChangeScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanelChangeScale.ColumnCount = 1;
            this.tableLayoutPanelChangeScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelChangeScale.Controls.Add(this.comboBoxChangeScale, 0, 1);
            this.tableLayoutPanelChangeScale.Location = new System.Drawing.Point(94, 445);
            this.tableLayoutPanelChangeScale.Name = "tableLayoutPanelChangeScale";
            this.tableLayoutPanelChangeScale.RowCount = 3;
            this.tableLayoutPanelChangeScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelChangeScale.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelChangeScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelChangeScale.Size = new System.Drawing.Size(55, 32);
            this.tableLayoutPanelChangeScale.TabIndex = 3;
            // 
            // pictureBoxPreviewImage
            // 
            this.pictureBoxPreviewImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxPreviewImage.Location = new System.Drawing.Point(9, 9);
            this.pictureBoxPreviewImage.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreviewImage.Name = "pictureBoxPreviewImage";
            this.pictureBoxPreviewImage.Size = new System.Drawing.Size(706, 416);
            this.pictureBoxPreviewImage.TabIndex = 0;
            this.pictureBoxPreviewImage.TabStop = false;
            // 
            // trackBarWithOverLay
            // 
            this.trackBarWithOverLay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarWithOverLay.Enabled = false;
            this.trackBarWithOverLay.Location = new System.Drawing.Point(9, 502);
            this.trackBarWithOverLay.Margin = new System.Windows.Forms.Padding(0);
            this.trackBarWithOverLay.Name = "trackBarWithOverLay";
            this.trackBarWithOverLay.Size = new System.Drawing.Size(366, 60);
            this.trackBarWithOverLay.TabIndex = 7;
            this.trackBarWithOverLay.Value = 0;
            this.trackBarWithOverLay.ValueChanged += new RAWBurstModeTool.TrackBarWithOverLay.TrackBarWithOverLayEventHandler(this.trackBarWithOverLay_ValueChanged);
            // 
            // MainController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(744, 661);
            this.Controls.Add(this.buttonSetPickUp);
            this.Controls.Add(this.buttonJumpPickUp);
            this.Controls.Add(this.tableLayoutPanelChangeScale);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelSeparator4);
            this.Controls.Add(this.pictureBoxPreviewImage);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.buttonJumpNext);
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.trackBarWithOverLay);
            this.Controls.Add(this.buttonChangeScale);
            this.Controls.Add(this.buttonSetRangeStart);
            this.Controls.Add(this.buttonChangeScaleEx);
            this.Controls.Add(this.buttonSetRangeEnd);
            this.Controls.Add(this.buttonRevert);
            this.Controls.Add(this.buttonSaveAs);
            this.Controls.Add(this.buttonSaveSingleImage);
            this.Controls.Add(this.buttonSaveMultiImage);
            this.Controls.Add(this.labelCurrentImage);
            this.Controls.Add(this.buttonJumpPrev);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(760, 700);
            this.Name = "MainController";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainController_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainController_FormClosed);
            this.Load += new System.EventHandler(this.MainController_Load);
            this.Shown += new System.EventHandler(this.MainController_Shown);
            this.SizeChanged += new System.EventHandler(this.MainController_SizeChanged);
            this.tableLayoutPanelChangeScale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreviewImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox buttonChangeScale;
        private System.Windows.Forms.ComboBox comboBoxChangeScale;
        private System.Windows.Forms.Button buttonSetPickUp;
        private System.Windows.Forms.Button buttonSetRangeStart;
        private System.Windows.Forms.Button buttonSetRangeEnd;
        private System.Windows.Forms.Button buttonJumpPickUp;
        private System.Windows.Forms.Button buttonJumpPrev;
        private System.Windows.Forms.Button buttonJumpNext;
        private System.Windows.Forms.Button buttonSaveSingleImage;
        private System.Windows.Forms.Button buttonSaveMultiImage;
        private System.Windows.Forms.Button buttonSaveAs;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelCurrentImage;
        private DSAImageView pictureBoxPreviewImage;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private TrackBarWithOverLay trackBarWithOverLay;
        private System.Windows.Forms.CheckBox buttonChangeScaleEx;
        private System.Windows.Forms.Button buttonRevert;
        private System.Windows.Forms.Label labelSeparator4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelChangeScale;
    }
}
