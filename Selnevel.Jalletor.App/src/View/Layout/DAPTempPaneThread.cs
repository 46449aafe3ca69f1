/*
 * Runs a polling loop, meant to be started on a worker thread, that hides the temporary display
 * panel once the cursor stays outside a padded rectangle around it. SetTempPanelRect must be
 * called first, because the loop tests the cursor against that rectangle. Each check marshals to
 * the panel's UI thread through Invoke, and the final hide does too. Stop, or an exception during
 * a check, sets StopThread, which ends the loop without hiding the panel.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    internal class DAPTempPaneThread
    {
        public bool StopThread { get; private set; }

        private Panel tempPanel;
        private Rectangle tempPanelRect = Rectangle.Empty;
        private Form parentForm;

        public DAPTempPaneThread(Panel panel, Form parentForm)
        {
            this.tempPanel = panel;
            this.parentForm = parentForm;
        }

        /// <summary>
        /// Widens the hit area by 8 pixels on the docked side. For example, with DockStyle.Bottom a
        /// rect of height 100 becomes 108. With Top or Left only the origin shifts by 8 and the
        /// size stays the same. Any other style stores the rect unchanged.
        /// </summary>
        public void SetTempPanelRect(Rectangle rect, DockStyle style)
        {
            switch (style)
            {
                case DockStyle.Bottom:
                    rect.Height += 8;
                    break;
                case DockStyle.Top:
                    rect.Y  -= 8;
                    break;
                case DockStyle.Left:
                    rect.X -= 8;
                    break;
                case DockStyle.Right:
                    rect.Width += 8;
                    break;
            }
            this.tempPanelRect = rect;
        }

        /// <summary>
        /// Polls every 20 ms while the cursor is inside. After the first miss it waits 200 ms, and
        /// a second consecutive miss ends the loop. Returning inside resets the count, so a brief
        /// exit does not close the panel.
        /// </summary>
        public void TempDisplayCloseThread()
        {
            int waitTime = 20;
            int count = 0;

            do
            {
                Thread.Sleep(waitTime);

                if (!CheckTempDisplayCursorPosition(tempPanelRect))
                {
                    count++;
                    waitTime = 200;
                    if (count == 2)
                    {
                        break;
                    }
                    continue;
                }

                count = 0;
                waitTime = 20;

            } while (!this.StopThread);

            // The panel is hidden only when the loop ended on two misses, not when it was stopped.
            if (!this.StopThread)
            {
                tempPanel.Invoke(new Action(SetTempDisplayPanelVisible));
            }
        }

        public void Stop()
        {
            this.StopThread = true;
        }

        /// <summary>
        /// Converts the screen cursor to panel client coordinates on the UI thread. Width and
        /// Height act directly as the exclusive upper bounds for X and Y.
        /// </summary>
        private bool CheckTempDisplayCursorPosition(Rectangle panelRect)
        {
            try
            {
                Point pos = Cursor.Position;
                Point p = (Point)this.tempPanel.Invoke(new Func<Point, Point>(GetPointToClient), pos);
                if (panelRect.X <= p.X && p.X < panelRect.Width && panelRect.Y <= p.Y && p.Y < panelRect.Height)
                {
                    DAPLayoutManager.Instance.DragDropFlag = (Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left;
                    return true;
                }

                // Outside the area, a drag flag that is already set keeps the panel open only
                // while the left button stays held. The flag is only set when the button is down
                // inside the area.
                if ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
                {
                    DAPLayoutManager.Instance.DragDropFlag = false;
                }

                if (DAPLayoutManager.Instance.DragDropFlag)
                {
                    return true;
                }
            }
            catch
            {
                this.StopThread = true;
            }

            return false;
        }

        private void SetTempDisplayPanelVisible()
        {
            if (DAPLayoutManager.Instance.GetTempDisplayPanelVisible())
            {
                DAPLayoutManager.Instance.SetTempDisplayPanelVisible(false);
            }
        }

        private Point GetPointToClient(Point pos)
        {
            return tempPanel.PointToClient(pos);
        }
    }
}
