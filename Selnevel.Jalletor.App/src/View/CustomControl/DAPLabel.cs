/*
 * Paints a label that, when disabled, draws its own image and text instead of Label's embossed
 * gray look. The disabled text color is ForeColor darkened. Enabled painting is left entirely to
 * the base Label. OnEnabledChanged forces a repaint so the switch between the two painting paths
 * shows at once. AlignRectangle places the image inside the client area according to ImageAlign.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// 暗い背景の画面用のラベル。無効のときは浮き彫りの灰色ではなく、文字色を暗くして描く。
    /// </summary>
    public class DAPLabel : Label
    {
        public DAPLabel()
        {
            // Double buffering cuts flicker on repaint, and SupportsTransparentBackColor lets
            // BackColor have an alpha value below 255.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            this.Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Enabled)
            {
                base.OnPaint(e);
                return;
            }

            if (this.Image != null)
            {
                var imageBounds = new Rectangle(Point.Empty, this.Image.Size);
                imageBounds = AlignRectangle(this.ClientRectangle, imageBounds.Size, this.ImageAlign);
                // The image keeps its natural size at the aligned position. If it is larger than
                // the label, drawing is clipped to the control.
                ControlPaint.DrawImageDisabled(e.Graphics, this.Image, imageBounds.X, imageBounds.Y, this.BackColor);
            }

            // Maps TextAlign onto TextFormatFlags. TopLeft has no case because the default flags
            // already mean top and left. WordBreak wraps long text within the bounds.
            var flags = TextFormatFlags.WordBreak;
            switch (this.TextAlign)
            {
                case ContentAlignment.TopCenter: flags |= TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: flags |= TextFormatFlags.Right; break;
                case ContentAlignment.MiddleLeft: flags |= TextFormatFlags.VerticalCenter; break;
                case ContentAlignment.MiddleCenter: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.MiddleRight: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
                case ContentAlignment.BottomLeft: flags |= TextFormatFlags.Bottom; break;
                case ContentAlignment.BottomCenter: flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.BottomRight: flags |= TextFormatFlags.Bottom | TextFormatFlags.Right; break;
            }

            // EndEllipsis and NoPrefix mirror the AutoEllipsis and UseMnemonic settings, so
            // disabled text truncates and shows ampersands the way the property values ask.
            if (this.AutoEllipsis)
            {
                flags |= TextFormatFlags.EndEllipsis;
            }

            if (!this.UseMnemonic)
            {
                flags |= TextFormatFlags.NoPrefix;
            }

            // Padding is split evenly between opposite sides. With Padding.Horizontal 6, the text
            // area shrinks by 3 pixels on both left and right, even when Left and Right differ.
            var bounds = Rectangle.Inflate(this.ClientRectangle, -this.Padding.Horizontal / 2, -this.Padding.Vertical / 2);
            // ControlPaint.Dark with 0.3 gives a dimmed ForeColor in place of the system disabled
            // color.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, bounds, ControlPaint.Dark(this.ForeColor, 0.3f), flags);
        }

        /// <summary>
        /// Returns a rectangle of the given size positioned inside bounds. The checks are bit masks
        /// over the three centered, right, middle or bottom ContentAlignment values. Example:
        /// bounds 100x40 at the origin, size 20x20 and MiddleCenter give x 40, y 10.
        /// </summary>
        private static Rectangle AlignRectangle(Rectangle bounds, Size size, ContentAlignment align)
        {
            int x = bounds.Left;
            int y = bounds.Top;
            if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
            {
                x += (bounds.Width - size.Width) / 2;
            }
            else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
            {
                x = bounds.Right - size.Width;
            }

            if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
            {
                y += (bounds.Height - size.Height) / 2;
            }
            else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
            {
                y = bounds.Bottom - size.Height;
            }

            return new Rectangle(new Point(x, y), size);
        }
    }
}
