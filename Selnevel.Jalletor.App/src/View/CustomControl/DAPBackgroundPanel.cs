/*
 * Panel that draws its own background from three bitmaps: it skips the default background erase,
 * and on each paint it clears to BackColor and then passes the left, center and right images with
 * the full width to DAPImageUtility.DrawSeparateImage.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    public class DAPBackgroundPanel : Panel
    {
        /// <summary>
        /// These images are set only from code, and hiding them keeps bitmaps out of
        /// designer-generated code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Bitmap BackgroundLeftImage { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Bitmap BackgroundCenterImage { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Bitmap BackgroundRightImage { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // パネルのちらつきを防止する
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Clearing replaces the skipped background erase, so anything the images leave
            // uncovered shows BackColor.
            e.Graphics.Clear(BackColor);
            DAPImageUtility.DrawSeparateImage(e.Graphics, Point.Empty, Width, BackgroundLeftImage, BackgroundCenterImage, BackgroundRightImage);
        }
    }
}
