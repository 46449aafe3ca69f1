using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.Navigator
{
    partial class DAPNavigatorView
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ContextMenuStrip contextMenuStripContents;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStripContents = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // contextMenuStripContents
            // 
            this.contextMenuStripContents.Name = "contextMenuStripContents";
            this.contextMenuStripContents.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripContents.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripContents_Opening);
            // 
            // DAPNavigatorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.ContextMenuStrip = this.contextMenuStripContents;
            this.MinimumSize = new System.Drawing.Size(300, 80);
            this.Name = "DAPNavigatorView";
            this.Size = new System.Drawing.Size(300, 120);
            this.Tag = "";
            this.Load += new System.EventHandler(this.DAPNavigatorView_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DAPNavigatorView_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DAPNavigatorView_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DAPNavigatorView_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
