/*
 * Sets up the vertical scrollbar's initial layout and releases its component container when the
 * control is disposed.
 */
namespace Selnevel.Jalletor.App.View.CustomControl
{
    public partial class DAPVScrollbar
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 16 by 300 size is only a starting size; SetBgRect resets Width from the scrollbar
        /// width constant.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "DAPVScrollbar";
            this.Size = new System.Drawing.Size(16, 300);
            this.ResumeLayout(false);
        }
    }
}
