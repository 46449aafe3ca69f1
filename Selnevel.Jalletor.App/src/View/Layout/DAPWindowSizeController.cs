/*
 * Lets the user resize a form vertically by dragging a 5-pixel band along its top or bottom edge.
 * Hovering over a band changes the cursor to SizeNS. MouseDown on a band records the pointer, the
 * form bounds and the AutoSize setting, then captures the mouse. MouseMove with the left button
 * resizes the form, and MouseUp restores AutoSize, capture and the cursor. NotifyWindowSizeChanged
 * fires when the bounds differ from those saved at mouse down.
 */
using Selnevel.Jalletor.Common.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    public class DAPWindowSizeController
    {
        enum SizeBorderStyle
        {
            None,
            Top,
            Bottom
        }

        private Form parentForm;
        /// <summary>
        /// Set in MouseDown, only when the press lands on a border band, and read during the drag
        /// and in MouseUp.
        /// </summary>
        private Point mouseDownPoint;
        private Rectangle mouseDownFormRect;
        private SizeBorderStyle sizeBorderStyle;
        private Cursor defaultCursor;
        private bool defaultAutoSize;

        public event Action NotifyWindowSizeChanged;


        public DAPWindowSizeController(Form form)
        {
            this.parentForm = form;
            this.defaultCursor = form.Cursor;
            form.MouseDown += parentForm_MouseDown;
            form.MouseMove += parentForm_MouseMove;
            form.MouseUp += parentForm_MouseUp;
            form.MouseLeave += parentForm_MouseLeave;
        }

        private void parentForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.IsOverWindowTopOrBottomBorder(e.Location, ref this.sizeBorderStyle))
            {
                this.mouseDownPoint = e.Location;
                this.mouseDownFormRect = this.parentForm.Bounds;
                this.parentForm.Cursor = Cursors.SizeNS;
                // AutoSize is switched off for the drag so it cannot override the height being
                // set, and MouseUp restores it.
                this.defaultAutoSize = this.parentForm.AutoSize;
                if (this.defaultAutoSize)
                {
                    this.parentForm.AutoSize = false;
                }
            }

            // Capture keeps MouseMove arriving while the pointer leaves the form during the drag.
            if (sizeBorderStyle != SizeBorderStyle.None)
            {
                this.parentForm.Capture = true;
            }
        }

        private void parentForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Without the left button this only updates which band is hovered. That same style
            // then drives the next drag.
            if (e.Button != MouseButtons.Left)
            {
                // Mouse is over the border?
                this.IsOverWindowTopOrBottomBorder(e.Location, ref this.sizeBorderStyle);
                this.parentForm.Cursor = (sizeBorderStyle == SizeBorderStyle.None) ? defaultCursor : Cursors.SizeNS;
            }
            else
            {
                Point delta = new Point(e.X - this.mouseDownPoint.X, e.Y - this.mouseDownPoint.Y);

                Size lastSize = this.parentForm.Size;
                Size newSize = this.parentForm.Size;
                if (this.sizeBorderStyle == SizeBorderStyle.Top)
                {
                    // Delta comes from the current event, and the form moves with each step, so
                    // the top edge resizes incrementally. For example, a 300-pixel form with the
                    // pointer moving 10 above the press point gets height 310 and Top reduced by
                    // 10. The clamped value only decides whether anything changes.
                    newSize.Height = JALLETORUtility.Clamp(this.parentForm.Height - delta.Y, this.parentForm.MinimumSize.Height, this.parentForm.MaximumSize.Height);

                    if (lastSize.Height != newSize.Height)
                    {
                        this.parentForm.Height = this.parentForm.Height - delta.Y;
                        // Shifting Top by the height change keeps the bottom edge in place while
                        // the top moves.
                        this.parentForm.Top = this.parentForm.Top + (lastSize.Height - this.parentForm.Height);

                        this.parentForm.Refresh();
                    }
                }
                else if (this.sizeBorderStyle == SizeBorderStyle.Bottom)
                {
                    // The bottom edge works from the height at mouse down, so the delta is
                    // cumulative. For example, 300 plus a 20-pixel drag gives 320, limited to the
                    // minimum and maximum height.
                    newSize.Height = JALLETORUtility.Clamp(this.mouseDownFormRect.Height + delta.Y, this.parentForm.MinimumSize.Height, this.parentForm.MaximumSize.Height);

                    if (lastSize.Height != newSize.Height)
                    {
                        this.parentForm.Height = newSize.Height;

                        this.parentForm.Refresh();
                    }
                }
            }
        }

        private void parentForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.defaultAutoSize)
            {
                this.parentForm.AutoSize = true;
            }

            this.parentForm.Capture = false;
            this.parentForm.Cursor = this.defaultCursor;

            // No event fires when the drag left the bounds unchanged.
            if (this.mouseDownFormRect != this.parentForm.Bounds && this.NotifyWindowSizeChanged != null)
            {
                this.NotifyWindowSizeChanged();
            }
        }

        private void parentForm_MouseLeave(object sender, EventArgs e)
        {
            this.parentForm.Cursor = this.defaultCursor;
        }

        /// <summary>
        /// The top band is tested before the bottom one, so on a form under 10 pixels tall an
        /// overlap resolves to Top.
        /// </summary>
        private bool IsOverWindowTopOrBottomBorder(Point mousePos, ref SizeBorderStyle style)
        {
            style = SizeBorderStyle.None;

            if (this.IsOverWindowBorder(mousePos, isTopBorder: true))
            {
                style = SizeBorderStyle.Top;
                return true;
            }
            else if (this.IsOverWindowBorder(mousePos, isTopBorder: false))
            {
                style = SizeBorderStyle.Bottom;
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool IsOverWindowBorder(Point mousePos, bool isTopBorder)
        {
            // The band spans the full form width. The top band covers rows 0 to 4 and the bottom
            // band covers Height−5 to Height−1.
            return new Rectangle(0, isTopBorder ? 0 : this.parentForm.Height - 5, this.parentForm.Width, 5).Contains(mousePos);
        }
    }
}
