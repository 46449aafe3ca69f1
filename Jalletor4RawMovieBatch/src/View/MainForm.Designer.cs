namespace Jalletor4RawMovieBatch.View
{
    partial class MainForm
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

        private void InitializeComponent()
        {
            this.textBoxErrorDetail = new System.Windows.Forms.TextBox();
            this.checkBoxAutoCloseWhenNoError = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonShowHideErrorDetail = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelCurrent = new System.Windows.Forms.Label();
            this.progressBarCurrent = new System.Windows.Forms.ProgressBar();
            this.labelOverall = new System.Windows.Forms.Label();
            this.labelErrorCount = new System.Windows.Forms.Label();
            this.labelSuccessCount = new System.Windows.Forms.Label();
            this.labelError = new System.Windows.Forms.Label();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.labelDstFile = new System.Windows.Forms.Label();
            this.labelDstDir = new System.Windows.Forms.Label();
            this.labelDst = new System.Windows.Forms.Label();
            this.labelSrcFile = new System.Windows.Forms.Label();
            this.labelSrcDir = new System.Windows.Forms.Label();
            this.labelSrc = new System.Windows.Forms.Label();
            this.progressBarOverall = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // textBoxErrorDetail
            // 
            this.textBoxErrorDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxErrorDetail.Location = new System.Drawing.Point(13, 344);
            this.textBoxErrorDetail.Multiline = true;
            this.textBoxErrorDetail.Name = "textBoxErrorDetail";
            this.textBoxErrorDetail.ReadOnly = true;
            this.textBoxErrorDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxErrorDetail.Size = new System.Drawing.Size(594, 122);
            this.textBoxErrorDetail.TabIndex = 32;
            // 
            // checkBoxAutoCloseWhenNoError
            // 
            this.checkBoxAutoCloseWhenNoError.AutoSize = true;
            this.checkBoxAutoCloseWhenNoError.Location = new System.Drawing.Point(13, 322);
            this.checkBoxAutoCloseWhenNoError.Name = "checkBoxAutoCloseWhenNoError";
            this.checkBoxAutoCloseWhenNoError.Size = new System.Drawing.Size(189, 16);
            this.checkBoxAutoCloseWhenNoError.TabIndex = 30;
            this.checkBoxAutoCloseWhenNoError.Text = "*SaveBatchCloseDialogFinished";
            this.checkBoxAutoCloseWhenNoError.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Location = new System.Drawing.Point(13, 260);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 1);
            this.panel1.TabIndex = 25;
            // 
            // buttonShowHideErrorDetail
            // 
            this.buttonShowHideErrorDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShowHideErrorDetail.Location = new System.Drawing.Point(467, 315);
            this.buttonShowHideErrorDetail.Name = "buttonShowHideErrorDetail";
            this.buttonShowHideErrorDetail.Size = new System.Drawing.Size(140, 23);
            this.buttonShowHideErrorDetail.TabIndex = 31;
            this.buttonShowHideErrorDetail.Text = "*SaveBatchErrorLog";
            this.buttonShowHideErrorDetail.UseVisualStyleBackColor = true;
            this.buttonShowHideErrorDetail.Click += new System.EventHandler(this.buttonShowHideErrorDetail_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonCancel.Location = new System.Drawing.Point(240, 231);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(140, 23);
            this.buttonCancel.TabIndex = 24;
            this.buttonCancel.Text = "*CommonDlgCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelCurrent
            // 
            this.labelCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurrent.Location = new System.Drawing.Point(13, 204);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(594, 24);
            this.labelCurrent.TabIndex = 23;
            this.labelCurrent.Text = "*0%";
            this.labelCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarCurrent
            // 
            this.progressBarCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarCurrent.Location = new System.Drawing.Point(13, 176);
            this.progressBarCurrent.Name = "progressBarCurrent";
            this.progressBarCurrent.Size = new System.Drawing.Size(594, 25);
            this.progressBarCurrent.TabIndex = 22;
            // 
            // labelOverall
            // 
            this.labelOverall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOverall.Location = new System.Drawing.Point(13, 149);
            this.labelOverall.Name = "labelOverall";
            this.labelOverall.Size = new System.Drawing.Size(594, 24);
            this.labelOverall.TabIndex = 21;
            this.labelOverall.Text = "*0/0";
            this.labelOverall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelErrorCount
            // 
            this.labelErrorCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelErrorCount.Location = new System.Drawing.Point(457, 288);
            this.labelErrorCount.Name = "labelErrorCount";
            this.labelErrorCount.Size = new System.Drawing.Size(148, 24);
            this.labelErrorCount.TabIndex = 29;
            this.labelErrorCount.Text = "*0";
            this.labelErrorCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSuccessCount
            // 
            this.labelSuccessCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSuccessCount.Location = new System.Drawing.Point(457, 264);
            this.labelSuccessCount.Name = "labelSuccessCount";
            this.labelSuccessCount.Size = new System.Drawing.Size(148, 24);
            this.labelSuccessCount.TabIndex = 27;
            this.labelSuccessCount.Text = "*0";
            this.labelSuccessCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelError
            // 
            this.labelError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelError.Location = new System.Drawing.Point(11, 288);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(440, 24);
            this.labelError.TabIndex = 28;
            this.labelError.Text = "*SaveBatchError";
            this.labelError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSuccess
            // 
            this.labelSuccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSuccess.Location = new System.Drawing.Point(11, 264);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(440, 24);
            this.labelSuccess.TabIndex = 26;
            this.labelSuccess.Text = "*SaveBatchNormallyProcessed";
            this.labelSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDstFile
            // 
            this.labelDstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDstFile.AutoEllipsis = true;
            this.labelDstFile.Location = new System.Drawing.Point(13, 100);
            this.labelDstFile.Name = "labelDstFile";
            this.labelDstFile.Size = new System.Drawing.Size(594, 18);
            this.labelDstFile.TabIndex = 19;
            this.labelDstFile.Text = "*file";
            // 
            // labelDstDir
            // 
            this.labelDstDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDstDir.AutoEllipsis = true;
            this.labelDstDir.Location = new System.Drawing.Point(13, 82);
            this.labelDstDir.Name = "labelDstDir";
            this.labelDstDir.Size = new System.Drawing.Size(594, 18);
            this.labelDstDir.TabIndex = 18;
            this.labelDstDir.Text = "*dir";
            // 
            // labelDst
            // 
            this.labelDst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDst.Location = new System.Drawing.Point(13, 64);
            this.labelDst.Name = "labelDst";
            this.labelDst.Size = new System.Drawing.Size(594, 18);
            this.labelDst.TabIndex = 16;
            this.labelDst.Text = "*SaveBatchOutputFile";
            // 
            // labelSrcFile
            // 
            this.labelSrcFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSrcFile.AutoEllipsis = true;
            this.labelSrcFile.Location = new System.Drawing.Point(13, 46);
            this.labelSrcFile.Name = "labelSrcFile";
            this.labelSrcFile.Size = new System.Drawing.Size(594, 18);
            this.labelSrcFile.TabIndex = 15;
            this.labelSrcFile.Text = "*file";
            // 
            // labelSrcDir
            // 
            this.labelSrcDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSrcDir.AutoEllipsis = true;
            this.labelSrcDir.Location = new System.Drawing.Point(13, 28);
            this.labelSrcDir.Name = "labelSrcDir";
            this.labelSrcDir.Size = new System.Drawing.Size(594, 18);
            this.labelSrcDir.TabIndex = 14;
            this.labelSrcDir.Text = "*dir";
            // 
            // labelSrc
            // 
            this.labelSrc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSrc.Location = new System.Drawing.Point(13, 10);
            this.labelSrc.Name = "labelSrc";
            this.labelSrc.Size = new System.Drawing.Size(594, 18);
            this.labelSrc.TabIndex = 17;
            this.labelSrc.Text = "*SaveBatchProsessingFile";
            // 
            // progressBarOverall
            // 
            this.progressBarOverall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarOverall.Location = new System.Drawing.Point(13, 121);
            this.progressBarOverall.Name = "progressBarOverall";
            this.progressBarOverall.Size = new System.Drawing.Size(594, 25);
            this.progressBarOverall.TabIndex = 20;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(618, 477);
            this.Controls.Add(this.textBoxErrorDetail);
            this.Controls.Add(this.checkBoxAutoCloseWhenNoError);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonShowHideErrorDetail);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelCurrent);
            this.Controls.Add(this.progressBarCurrent);
            this.Controls.Add(this.labelOverall);
            this.Controls.Add(this.labelErrorCount);
            this.Controls.Add(this.labelSuccessCount);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.labelDstFile);
            this.Controls.Add(this.labelDstDir);
            this.Controls.Add(this.labelDst);
            this.Controls.Add(this.labelSrcFile);
            this.Controls.Add(this.labelSrcDir);
            this.Controls.Add(this.labelSrc);
            this.Controls.Add(this.progressBarOverall);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxErrorDetail;
        private System.Windows.Forms.CheckBox checkBoxAutoCloseWhenNoError;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonShowHideErrorDetail;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelCurrent;
        private System.Windows.Forms.ProgressBar progressBarCurrent;
        private System.Windows.Forms.Label labelOverall;
        private System.Windows.Forms.Label labelErrorCount;
        private System.Windows.Forms.Label labelSuccessCount;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.Label labelDstFile;
        private System.Windows.Forms.Label labelDstDir;
        private System.Windows.Forms.Label labelDst;
        private System.Windows.Forms.Label labelSrcFile;
        private System.Windows.Forms.Label labelSrcDir;
        private System.Windows.Forms.Label labelSrc;
        private System.Windows.Forms.ProgressBar progressBarOverall;
    }
}
