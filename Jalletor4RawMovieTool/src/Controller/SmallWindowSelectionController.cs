/*
 * Turns mouse and key input on a control into point selections while a selection mode is on. While
 * IsSelecting is true, mouse moves and left presses raise Selected with the cursor location.
 * Holding Space pauses this. Escape, a right-button release or a left click end the mode and raise
 * IsSelectingChanged. Callers start the mode by setting IsSelecting, and Create returns null for a
 * null view.
 */
using Selnevel.Jalletor.Common.Utility;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Jalletor4RawMovieTool.Controller
{
    internal class SmallWindowSelectionController
    {
        private Control view = null;
        private bool isSelectionSuspended = false;

        public Control View => view;
        public event EventHandler IsSelectingChanged;
        public event EventHandler<JALLETOREventArgs<Point>> Selected;
        /// <summary>
        /// Setting this from outside raises nothing; IsSelectingChanged is raised only by the
        /// handlers below when they end the mode.
        /// </summary>
        public bool IsSelecting { get; set; } = false;

        private SmallWindowSelectionController(Control view)
        {
            this.view = view;
            // These handlers stay attached for the controller's lifetime, and each one returns at
            // once unless IsSelecting is true.
            view.KeyDown += View_KeyDown;
            view.KeyUp += View_KeyUp;
            view.MouseDown += View_MouseDown;
            view.MouseUp += View_MouseUp;
            view.MouseMove += View_MouseMove;
        }

        public static SmallWindowSelectionController Create(Control view)
        {
            if (view == null)
            {
                return null;
            }

            return new SmallWindowSelectionController(view);
        }

        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (!IsSelecting)
            {
                return;
            }

            // KeyData includes modifiers, so Shift+Space or Ctrl+Space does not suspend.
            if (e.KeyData == Keys.Space)
            {
                // Stays suspended until Space is released; meanwhile moves and left presses are
                // ignored, but Escape and a right-button release still end the mode.
                this.isSelectionSuspended = true;
                e.Handled = true;
                return;
            }
        }

        private void View_KeyUp(object sender, KeyEventArgs e)
        {
            if (!IsSelecting)
            {
                return;
            }

            if (e.KeyData == Keys.Space)
            {
                this.isSelectionSuspended = false;
                e.Handled = true;
                return;
            }

            if (e.KeyData == Keys.Escape)
            {
                this.IsSelecting = false;
                this.IsSelectingChanged?.Invoke(this, EventArgs.Empty);
                e.Handled = true;
                return;
            }
        }

        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            if (!IsSelecting)
            {
                return;
            }

            // A left press while Space is held neither selects nor ends the mode.
            if (this.isSelectionSuspended)
            {
                return;
            }

            switch (e.Button)
            {
                case MouseButtons.Left:
                    this.Selected?.Invoke(this, new JALLETOREventArgs<Point>(e.Location));
                    // 移動中にクリック操作がたまに2回クリックと判定されるため、0.2秒後に変更
                    Task.Run(async () =>
                    {
                        // During these 200 ms IsSelecting stays true, so moves still raise
                        // Selected, and another left press raises Selected again and queues a
                        // second end.
                        await Task.Delay(200);
                        // The delay resumes on a thread-pool thread, so BeginInvoke runs the state
                        // change and event on the view's UI thread.
                        view.BeginInvoke((Action)(() =>
                        {
                            this.IsSelecting = false;
                            this.IsSelectingChanged?.Invoke(this, EventArgs.Empty);
                        }));
                    });
                    return;
            }
        }

        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            if (!IsSelecting)
            {
                return;
            }

            switch (e.Button)
            {
                // Ending on right-button release raises no Selected, and this works even while
                // Space is held.
                case MouseButtons.Right:
                    // 右クリック終了
                    this.IsSelecting = false;
                    this.IsSelectingChanged?.Invoke(this, EventArgs.Empty);
                    return;
            }
        }

        private void View_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsSelecting)
            {
                return;
            }

            if (this.isSelectionSuspended)
            {
                return;
            }

            // Raised on every move, with or without a button held, using coordinates relative to
            // the view.
            this.Selected?.Invoke(this, new JALLETOREventArgs<Point>(e.Location));
        }
    }
}
