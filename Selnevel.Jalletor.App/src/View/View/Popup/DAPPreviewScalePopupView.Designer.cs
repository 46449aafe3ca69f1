namespace Selnevel.Jalletor.App.View.View.Popup
{
    partial class DAPPreviewScalePopupView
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.scale300RadioButton = new System.Windows.Forms.RadioButton();
            this.scale200RadioButton = new System.Windows.Forms.RadioButton();
            this.scale400RadioButton = new System.Windows.Forms.RadioButton();
            this.scale50RadioButton = new System.Windows.Forms.RadioButton();
            this.scale25RadioButton = new System.Windows.Forms.RadioButton();
            this.scale12_5RadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rdo300
            // 
            this.scale300RadioButton.AutoSize = true;
            this.scale300RadioButton.Location = new System.Drawing.Point(15, 103);
            this.scale300RadioButton.Name = "rdo300";
            this.scale300RadioButton.Size = new System.Drawing.Size(108, 16);
            this.scale300RadioButton.TabIndex = 4;
            this.scale300RadioButton.Tag = "3";
            this.scale300RadioButton.Text = "*PreviewSize300";
            this.scale300RadioButton.UseVisualStyleBackColor = true;
            this.scale300RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdo200
            // 
            this.scale200RadioButton.AutoSize = true;
            this.scale200RadioButton.Checked = true;
            this.scale200RadioButton.Location = new System.Drawing.Point(15, 81);
            this.scale200RadioButton.Name = "rdo200";
            this.scale200RadioButton.Size = new System.Drawing.Size(108, 16);
            this.scale200RadioButton.TabIndex = 3;
            this.scale200RadioButton.TabStop = true;
            this.scale200RadioButton.Tag = "2";
            this.scale200RadioButton.Text = "*PreviewSize200";
            this.scale200RadioButton.UseVisualStyleBackColor = true;
            this.scale200RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdo400
            // 
            this.scale400RadioButton.AutoSize = true;
            this.scale400RadioButton.Location = new System.Drawing.Point(15, 125);
            this.scale400RadioButton.Name = "rdo400";
            this.scale400RadioButton.Size = new System.Drawing.Size(108, 16);
            this.scale400RadioButton.TabIndex = 5;
            this.scale400RadioButton.Tag = "4";
            this.scale400RadioButton.Text = "*PreviewSize400";
            this.scale400RadioButton.UseVisualStyleBackColor = true;
            this.scale400RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdo50
            // 
            this.scale50RadioButton.AutoSize = true;
            this.scale50RadioButton.Location = new System.Drawing.Point(15, 59);
            this.scale50RadioButton.Name = "rdo50";
            this.scale50RadioButton.Size = new System.Drawing.Size(102, 16);
            this.scale50RadioButton.TabIndex = 2;
            this.scale50RadioButton.Tag = "0.5";
            this.scale50RadioButton.Text = "*PreviewSize50";
            this.scale50RadioButton.UseVisualStyleBackColor = true;
            this.scale50RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdo25
            // 
            this.scale25RadioButton.AutoSize = true;
            this.scale25RadioButton.Location = new System.Drawing.Point(15, 37);
            this.scale25RadioButton.Name = "rdo25";
            this.scale25RadioButton.Size = new System.Drawing.Size(102, 16);
            this.scale25RadioButton.TabIndex = 1;
            this.scale25RadioButton.Tag = "0.25";
            this.scale25RadioButton.Text = "*PreviewSize25";
            this.scale25RadioButton.UseVisualStyleBackColor = true;
            this.scale25RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdo12_5
            // 
            this.scale12_5RadioButton.AutoSize = true;
            this.scale12_5RadioButton.Location = new System.Drawing.Point(15, 15);
            this.scale12_5RadioButton.Name = "rdo12_5";
            this.scale12_5RadioButton.Size = new System.Drawing.Size(112, 16);
            this.scale12_5RadioButton.TabIndex = 0;
            this.scale12_5RadioButton.Tag = "0.125";
            this.scale12_5RadioButton.Text = "*PreviewSize12_5";
            this.scale12_5RadioButton.UseVisualStyleBackColor = true;
            this.scale12_5RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // DAPPreviewScalePopupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.scale300RadioButton);
            this.Controls.Add(this.scale200RadioButton);
            this.Controls.Add(this.scale400RadioButton);
            this.Controls.Add(this.scale50RadioButton);
            this.Controls.Add(this.scale25RadioButton);
            this.Controls.Add(this.scale12_5RadioButton);
            this.Name = "DAPPreviewScalePopupView";
            this.Size = new System.Drawing.Size(400, 200);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton scale12_5RadioButton;
        private System.Windows.Forms.RadioButton scale25RadioButton;
        private System.Windows.Forms.RadioButton scale50RadioButton;
        private System.Windows.Forms.RadioButton scale200RadioButton;
        private System.Windows.Forms.RadioButton scale300RadioButton;
        private System.Windows.Forms.RadioButton scale400RadioButton;
    }
}
