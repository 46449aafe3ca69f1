/*
 * Draws a one-pixel splitter line along the bottom or right edge of the visible image area,
 * marking the boundary between preview panes; DockStyle.None or any other style draws nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    public class DAPImageSeparaterOverlay : IDAPImageOverlay
    {
        public DAPImageSeparaterOverlay()
        {
            SeparatorDockStyle = DockStyle.None;
        }

        public DockStyle SeparatorDockStyle { get; set; }

        public int ZOrder => 1;

        public bool RespondToMouseMove => false;

        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            if (overlayInfo.IsInvalidImage) return;
            // Clipping the image rectangle to the control bounds keeps the line on screen when the
            // image is larger than the control or scrolled.
            Rectangle drawRect = Rectangle.Intersect(overlayInfo.ActualImageDrawRect, new Rectangle(Point.Empty, overlayInfo.PreviewControlSize));
            // Rectangle.Right and Bottom lie one past the last pixel, so shrinking by one moves
            // the line onto the last visible column or row; for example, a width of 800 puts it at
            // x 799.
            drawRect.Width -= 1;
            drawRect.Height -= 1;
            switch (SeparatorDockStyle)
            {
                case DockStyle.Bottom:
                    g.DrawLine(JALLETORConst.ImageSplitterLinePen, drawRect.LowerRightLocation(), drawRect.LowerLeftLocation());
                    break;
                case DockStyle.Right:
                    g.DrawLine(JALLETORConst.ImageSplitterLinePen, drawRect.UpperRightLocation(), drawRect.LowerRightLocation());
                    break;
            }
        }

        public void Update(DSFPreviewProcess previewProcess) { }
    }
}
