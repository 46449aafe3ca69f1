namespace Selnevel.Jalletor.App.View.View.SaveFile
{
    partial class DAPSaveConvert
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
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
            this.saveFileImageSizeControl = new Selnevel.Jalletor.App.View.CustomControl.DAPSaveFileImageSizeControl();
            this.SuspendLayout();
            // 
            // saveFileImageSizeControl
            // 
            this.saveFileImageSizeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveFileImageSizeControl.FileType = Selnevel.Jalletor.App.Utility.DAPSaveFileType.ExifJPEG;
            this.saveFileImageSizeControl.Location = new System.Drawing.Point(0, 0);
            this.saveFileImageSizeControl.Name = "saveFileImageSizeControl";
            this.saveFileImageSizeControl.OriginalSize = new System.Drawing.Size(100, 100);
            this.saveFileImageSizeControl.Size = new System.Drawing.Size(620, 247);
            this.saveFileImageSizeControl.TabIndex = 0;
            this.saveFileImageSizeControl.VisibleChangeImageSize = true;
            this.saveFileImageSizeControl.VisibleFileTypeAndRecipe = false;
            this.saveFileImageSizeControl.VisibleSaveExifInfoLevel = true;
            this.saveFileImageSizeControl.VisibleUpscaling = Selnevel.Jalletor.App.View.CustomControl.DAPSaveFileImageSizeControl.UpscalingDispState.hide;
            // 
            // DAPSaveConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.saveFileImageSizeControl);
            this.Name = "DAPSaveConvert";
            this.Size = new System.Drawing.Size(620, 247);
            this.ResumeLayout(false);
        }

        #endregion

        private Selnevel.Jalletor.App.View.CustomControl.DAPSaveFileImageSizeControl saveFileImageSizeControl;
    }
}
