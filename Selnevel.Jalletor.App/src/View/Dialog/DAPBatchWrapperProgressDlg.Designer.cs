namespace Selnevel.Jalletor.App.View.Dialog
{
    partial class DAPBatchWrapperProgressDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DAPBatchWrapperProgressDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(440, 115);
            this.Name = "DAPBatchWrapperProgressDlg";
            this.Text = "DAPBatchWrapperProgressDlg";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
