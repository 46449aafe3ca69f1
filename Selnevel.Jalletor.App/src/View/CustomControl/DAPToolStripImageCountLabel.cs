/*
 * Shows a "counted / total" image count in a status strip and can flag too many thumbnails with a
 * warning icon and window. The counted number comes from the list passed to UpdateImageCountLabel,
 * and the total comes from the delegate set through NotifyGetTotalThumbnailCount.
 * ShowTooManyThumbnailsWarning sets the icon flag and opens or closes a
 * DAPTooManyThumbnailsWarning window. While the icon is drawn, hovering over it shows a tooltip
 * and clicking it reopens the window. The closeTooManyThumbnailWarning field records whether a
 * window opened here is still open. It is set when the window is shown and cleared from its
 * FormClosing handler.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Common.Win32;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Common.Win32.NativeDefinitions;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    public class DAPToolStripImageCountLabel : DAPToolStripStatusLabel
    {
        /// <summary>
        /// Only passed on to each warning window this label creates.
        /// </summary>
        private DAPController mainController;

        private Func<int> getTotalThumbnailCountFunc;

        /// <summary>
        /// Set by ShowTooManyThumbnailsWarning. It gates both painting the icon and hit-testing it.
        /// </summary>
        private bool drawWarningIcon = false;
        /// <summary>
        /// Stored at the bitmap's unscaled size. X and Y are recomputed on every paint, and the
        /// size is scaled only when drawing and hit-testing.
        /// </summary>
        private RectangleF warningIconDrawRect = RectangleF.Empty;

        /// <summary>
        /// A ToolStripItem is not a Control, so the tooltip is attached to Parent. Tag records
        /// which label last set its text.
        /// </summary>
        private ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Holds the open window's Close method. It is null whenever no window opened by this label
        /// is open.
        /// </summary>
        private Action closeTooManyThumbnailWarning;

        public Func<int> NotifyGetTotalThumbnailCount
        {
            set { getTotalThumbnailCountFunc = value; }
        }

        public DAPToolStripImageCountLabel(DAPController mainController)
        {
            this.mainController = mainController;
            this.ForeColor = JALLETORConst.TextNomalColor;
            TextAlign = ContentAlignment.MiddleLeft;
            AutoEllipsis = true;
            AutoSize = false;
            warningIconDrawRect.Size = Properties.Resources.JALLETOR4_WARN.Size;
            MinWidthSize = 100;
            MaxWidthSize = 210;
            Disposed += DAPToolStripImageCountLabel_Disposed;
        }

        /// <summary>
        /// Closing the window raises FormClosing, which clears the field and unsubscribes the
        /// handler.
        /// </summary>
        private void DAPToolStripImageCountLabel_Disposed(object sender, EventArgs e)
        {
            if (closeTooManyThumbnailWarning != null)
            {
                closeTooManyThumbnailWarning();
            }

            if (getTotalThumbnailCountFunc != null)
            {
                getTotalThumbnailCountFunc = null;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Only a click on the icon opens the window, and nothing happens if one is already
            // open.
            if (IsCursorOnWarningIcon())
            {
                ShowTooManyThumbnailWarningWindow(true);
            }

            base.OnClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs mea)
        {
            base.OnMouseMove(mea);

            // Re-evaluated on every move, so leaving the icon or disabling tooltips globally hides
            // the tip.
            ShowToolTip(DAPToolTipManager.Instance.EnableToolTip && IsCursorOnWarningIcon());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // A zero height would mean the icon size was never set, so nothing is drawn.
            if (drawWarningIcon && warningIconDrawRect.Height != 0)
            {
                GraphicsState prevState = e.Graphics.Save();

                SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);
                warningIconDrawRect.X = textSize.Width;
                // The icon is vertically centered with its scaled height. For example, a height of
                // 22 and a scaled icon height of 16 give Y = 3.
                warningIconDrawRect.Y = (this.Height - (int)JALLETORUtility.ScaleY(warningIconDrawRect.Height)) / 2;

                // The destination rectangle is scaled, and the source is the whole bitmap in
                // pixels.
                Rectangle iconVisibleRect = new Rectangle((int)Math.Ceiling(warningIconDrawRect.Location.X),
                                                          (int)Math.Ceiling(warningIconDrawRect.Location.Y),
                                                          (int)JALLETORUtility.ScaleX(warningIconDrawRect.Width),
                                                          (int)JALLETORUtility.ScaleY(warningIconDrawRect.Height));
                e.Graphics.DrawImage(Properties.Resources.JALLETOR4_WARN,
                                     iconVisibleRect,
                                     new Rectangle(0, 0, (int)warningIconDrawRect.Width, (int)warningIconDrawRect.Height),
                                     GraphicsUnit.Pixel);
                // Restoring the saved state leaves the Graphics as it was for later painting.
                e.Graphics.Restore(prevState);
            }
        }

        /// <summary>
        /// Cursor.Position is in screen coordinates. It is converted to the parent strip's client
        /// coordinates, then shifted by Bounds to be relative to this label. For example, with
        /// Bounds.X 300 and a client x of 340, pt.x is 40, which falls on an icon at X 30 with a
        /// scaled width of 20.
        /// </summary>
        private bool IsCursorOnWarningIcon()
        {
            if (!drawWarningIcon)
            {
                return false;
            }

            System.Drawing.Point cursorPosition = Cursor.Position;
            POINT pt = new POINT { x = cursorPosition.X, y = cursorPosition.Y };
            NativeMethods.ScreenToClient(this.Parent.Handle, ref pt);
            pt.x -= Bounds.X;
            pt.y -= Bounds.Y;

            RectangleF scaledWarningIconRect = warningIconDrawRect;
            scaledWarningIconRect.Size = JALLETORUtility.Scale(scaledWarningIconRect.Size);
            return scaledWarningIconRect.Contains(pt.x, pt.y);
        }

        private void ShowToolTip(bool show)
        {
            if (show)
            {
                // The text is set only when another label, or none, owns the tooltip. This avoids
                // resetting it on every mouse move.
                if (toolTip.Tag == null || toolTip.Tag != this)
                {
                    toolTip.Active = false;
                    toolTip.SetToolTip(this.Parent, DAPStrings.Properties.Resources.LOCAL1083);
                    toolTip.Tag = this;
                    toolTip.Active = true;
                }
            }
            else
            {
                // Clearing Tag makes the next show set the text again.
                toolTip.SetToolTip(this.Parent, string.Empty);
                toolTip.Tag = null;
            }
        }

        /// <summary>
        /// A null list is ignored, and null entries are dropped. Outside select-edit and
        /// quick-check modes only Selected images are counted. In either of those modes every
        /// non-null image counts.
        /// </summary>
        public void UpdateImageCountLabel(List<DSFImage> targetThumbnailList)
        {
            if (targetThumbnailList == null)
            {
                return;
            }

            List<DSFImage> checkedImageList = targetThumbnailList.FindAll(i =>
            {
                return (i != null);
            });

            List<DSFImage> focusImageList = (!DAPLayoutManager.Instance.IsSelectEditMode
                                             && !DAPLayoutManager.Instance.IsQuickCheckMode) ? checkedImageList.FindAll(i => i.Selected)
                                                                                             : checkedImageList;

            Text = GetImageCountString(focusImageList.Count);
            Invalidate();
        }

        /// <summary>
        /// With no delegate the text is empty. A total of 0 always gives "0 / 0". For example, 3
        /// selected of 120 gives "3 / 120".
        /// </summary>
        private string GetImageCountString(int selectedThumbnailCount)
        {
            if (getTotalThumbnailCountFunc == null)
            {
                return string.Empty;
            }

            string result = string.Empty;
            int totalThumbnailCount = getTotalThumbnailCountFunc();
            if (totalThumbnailCount == 0)
            {
                result = string.Format("{0} / {1}", 0, 0);
            }
            else
            {
                result = string.Format("{0} / {1}", selectedThumbnailCount, totalThumbnailCount);
            }

            return result;
        }

        public void ShowTooManyThumbnailsWarning(bool show)
        {
            drawWarningIcon = show;
            // The flag changes at once. The strip refresh and the window change are posted with
            // BeginInvoke to the thread that owns Parent's handle.
            Parent.BeginInvoke(new Action(() =>
            {
                this.Parent.Refresh();
                ShowTooManyThumbnailWarningWindow(show);
            }));
        }

        /// <summary>
        /// Showing creates a window only when none is open, owned by the main window. Hiding closes
        /// only an open one. The other two combinations do nothing.
        /// </summary>
        private void ShowTooManyThumbnailWarningWindow(bool show)
        {
            if (show && closeTooManyThumbnailWarning == null)
            {
                DAPTooManyThumbnailsWarning tooManyWarningWindow = new DAPTooManyThumbnailsWarning(mainController);
                tooManyWarningWindow.Owner = DAPMainWindow.Instance;
                tooManyWarningWindow.FormClosing += tooManyThumbnailWarning_FormClosing;
                closeTooManyThumbnailWarning = tooManyWarningWindow.Close;
                tooManyWarningWindow.Show();
            }
            else if (!show && closeTooManyThumbnailWarning != null)
            {
                closeTooManyThumbnailWarning();
            }
        }

        /// <summary>
        /// Clearing the field lets the next show create a new window.
        /// </summary>
        private void tooManyThumbnailWarning_FormClosing(object sender, FormClosingEventArgs e)
        {
            closeTooManyThumbnailWarning = null;
            ((DAPTooManyThumbnailsWarning)sender).FormClosing -= tooManyThumbnailWarning_FormClosing;
        }
    }
}
