namespace Selnevel.Jalletor.App.View.View.Popup
{
    partial class DAPPrintTypePopupView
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
            this.printDetailRadioButton = new System.Windows.Forms.RadioButton();
            this.printRadioButton = new System.Windows.Forms.RadioButton();
            this.printContactSheetRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // printDetailRadioButton
            // 
            this.printDetailRadioButton.AutoSize = true;
            this.printDetailRadioButton.Location = new System.Drawing.Point(15, 37);
            this.printDetailRadioButton.Name = "printDetailRadioButton";
            this.printDetailRadioButton.Size = new System.Drawing.Size(116, 16);
            this.printDetailRadioButton.TabIndex = 1;
            this.printDetailRadioButton.TabStop = true;
            this.printDetailRadioButton.Tag = "1";
            this.printDetailRadioButton.Text = "*ConfigPrintDetail";
            this.printDetailRadioButton.UseVisualStyleBackColor = true;
            this.printDetailRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // printRadioButton
            // 
            this.printRadioButton.AutoSize = true;
            this.printRadioButton.Checked = true;
            this.printRadioButton.Location = new System.Drawing.Point(15, 15);
            this.printRadioButton.Name = "printRadioButton";
            this.printRadioButton.Size = new System.Drawing.Size(75, 16);
            this.printRadioButton.TabIndex = 0;
            this.printRadioButton.TabStop = true;
            this.printRadioButton.Tag = "0";
            this.printRadioButton.Text = "*ToolPrint";
            this.printRadioButton.UseVisualStyleBackColor = true;
            this.printRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // printContactSheetRadioButton
            // 
            this.printContactSheetRadioButton.AutoSize = true;
            this.printContactSheetRadioButton.Location = new System.Drawing.Point(15, 59);
            this.printContactSheetRadioButton.Name = "printContactSheetRadioButton";
            this.printContactSheetRadioButton.Size = new System.Drawing.Size(158, 16);
            this.printContactSheetRadioButton.TabIndex = 2;
            this.printContactSheetRadioButton.TabStop = true;
            this.printContactSheetRadioButton.Tag = "2";
            this.printContactSheetRadioButton.Text = "*ContactSheetgPrintDetail";
            this.printContactSheetRadioButton.UseVisualStyleBackColor = true;
            this.printContactSheetRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // DAPPrintTypePopupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.printContactSheetRadioButton);
            this.Controls.Add(this.printDetailRadioButton);
            this.Controls.Add(this.printRadioButton);
            this.Name = "DAPPrintTypePopupView";
            this.Size = new System.Drawing.Size(400, 140);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton printDetailRadioButton;
        private System.Windows.Forms.RadioButton printRadioButton;
        private System.Windows.Forms.RadioButton printContactSheetRadioButton;
    }
}
