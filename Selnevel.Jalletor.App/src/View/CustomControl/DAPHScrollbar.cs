/*
 * Adapts the scrollbar base class to the horizontal axis: each override maps length, thumb
 * position, thumb size and hit tests onto X and Width, and the height is fixed to a constant. The
 * base class calls these overrides for layout, dragging and track clicks.
 */
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    public class DAPHScrollbar : DAPScrollbar
    {
        private System.ComponentModel.IContainer components;

        protected override int Length
        {
            get { return this.Width; }
        }

        protected override int ThumbBasePosition
        {
            get { return ArrowWidth + ThumbMarginLeft; }
        }

        protected override int ThumbLength
        {
            get { return thumbInfo.ThumbRect.Width; }
        }

        protected override int ThumbRange
        {
            // The thumb's travel is the width minus both arrows and both thumb margins; for
            // example, a width of 300 with arrows of 16 and margins of 2 leaves 300 - (32 + 4) =
            // 264.
            get { return Length - (ArrowWidth * 2 + ThumbMarginLeft + ThumbMarginRight); }
        }

        public DAPHScrollbar()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            Orientation = ScrollOrientation.HorizontalScroll;
        }

        protected override void SetBgRect()
        {
            // The background spans the space between the two arrows, and the control's own height
            // is forced to the constant height.
            Rectangle rect = Rectangle.Empty;
            rect.X = ArrowWidth;
            rect.Y = 0;
            rect.Width = this.Width - ArrowWidth * 2;
            rect.Height = DAPConst.HScrollbarHeight;
            this.Height = rect.Height;

            if (bgInfo != null)
            {
                bgInfo.SetBgRect(rect);
            }
        }

        protected override void SetThumbRect(int thumbLocation, int thumbLength)
        {
            // The thumb is inset vertically by the top and bottom margins.
            thumbInfo.SetThumbRect(new Rectangle(thumbLocation, ThumbMarginTop, thumbLength, JALLETORConst.HScrollbarHeight - (ThumbMarginTop + ThumbMarginBottom)));
        }

        protected override void ValueChangedWithMouseMove(Point mousePos)
        {
            // This is the thumb's offset along the track, taken when the mouse went down.
            int track = thumbInfo.MouseDownPos.X - bgInfo.BgRect.X - ThumbMarginLeft;
            // If the pointer strays more than 130 pixels vertically, the horizontal drag is
            // ignored and the thumb returns to its mouse-down offset.
            if (System.Math.Abs(mouseDownPos.Y - mousePos.Y) <= 130)
            {
                int value = (mousePos.X - mouseDownPos.X);
                track = track + value;
            }
            SetThumbTrackValue(track);
        }

        protected override bool IsDecreBgClick(Point mousePos)
        {
            // These comparisons are strict, so a click exactly on a thumb edge counts as neither a
            // decrease nor an increase.
            return mousePos.X < thumbInfo.ThumbRect.X;
        }

        protected override bool IsIncreBgClick(Point mousePos)
        {
            return thumbInfo.ThumbRect.X + thumbInfo.ThumbRect.Width < mousePos.X;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Name = "DAPHScrollbar";
            this.Size = new Size(300, 16);
            this.ResumeLayout(false);
        }

    }
}
