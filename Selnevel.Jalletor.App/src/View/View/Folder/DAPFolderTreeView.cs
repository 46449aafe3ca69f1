/*
 * A tree view for the folder pane that talks to the native control directly through SendMessage.
 * It passes a native image list to the control when its handle is created, and it routes cut,
 * copy, paste, undo and redo shortcuts to the label-edit box while a node is being renamed. During
 * a drag it scrolls one line when the mouse is near an edge, and it suppresses WM_ERASEBKGND. Set
 * ImageListHandle before the handle exists, because only the HandleCreated handler sends it to the
 * control.
 */
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.Folder
{
    /// <summary>
    /// フォルダビュー用ツリービュー
    /// </summary>
    public class DAPFolderTreeView : CustomControl.DAPTreeView
    {
        private const uint TVM_SETIMAGELIST = 0x1109;
        private const int WM_ERASEBKGND = 0x0014;

        /// <summary>
        /// Sizes of the edge bands that trigger drag scrolling: X uses the vertical scroll bar
        /// width and Y the horizontal scroll bar height. Both are read once from system metrics
        /// when the class is first used.
        /// </summary>
        private readonly static Point DragScrollAreaPoint = new Point(SystemInformation.VerticalScrollBarWidth, SystemInformation.HorizontalScrollBarHeight);

        /// <summary>
        /// Write-only. The value reaches the native control only in the HandleCreated handler, so
        /// setting it after the handle exists does not change the control.
        /// </summary>
        public IntPtr ImageListHandle { set { this.imageListHandle = value; } }
        private IntPtr imageListHandle = System.IntPtr.Zero;

        public DAPFolderTreeView()
        {
            this.ShowNodeToolTips = true;
            this.HandleCreated += new EventHandler(DAPFolderTreeView_HandleCreated);
        }

        private void DAPFolderTreeView_HandleCreated(object sender, EventArgs e)
        {
            // TVM_SETIMAGELIST with wParam zero sets the tree's normal image list to the native
            // list handle supplied from outside.
            NativeMethods.SendMessage(this.Handle, TVM_SETIMAGELIST, IntPtr.Zero, this.imageListHandle);
        }

        /// <summary>
        /// キー押下処理
        /// </summary>
        /// <param name="msg">Win32メッセージ</param>
        /// <param name="keyData">キー</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A non-zero handle means a node label is being edited. Only then are the clipboard
            // and undo keys sent to the edit box instead of going to base.ProcessCmdKey.
            IntPtr editControl = this.GetEditControl();

            if (editControl != IntPtr.Zero)
            {
                switch (keyData)
                {
                    case (Keys.X | Keys.Control):
                        NativeMethods.SendMessage(editControl, DAPConst.WM_CUT, IntPtr.Zero, IntPtr.Zero);
                        // Returning true marks the key as handled, so base.ProcessCmdKey and menu
                        // shortcuts do not process it as well.
                        return true;
                    case (Keys.C | Keys.Control):
                        NativeMethods.SendMessage(editControl, DAPConst.WM_COPY, IntPtr.Zero, IntPtr.Zero);
                        return true;
                    case (Keys.V | Keys.Control):
                        NativeMethods.SendMessage(editControl, DAPConst.WM_PASTE, IntPtr.Zero, IntPtr.Zero);
                        return true;
                    case (Keys.Z | Keys.Control):
                        NativeMethods.SendMessage(editControl, DAPConst.WM_UNDO, IntPtr.Zero, IntPtr.Zero);
                        return true;
                    case (Keys.Y | Keys.Control):
                        // Redo uses EM_REDO, an edit-control message, while the other four use the
                        // general WM_ messages.
                        NativeMethods.SendMessage(editControl, DAPConst.EM_REDO, IntPtr.Zero, IntPtr.Zero);
                        return true;
                }
            }

            // Any other key, or any key when no edit box is open, goes through the normal
            // processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// ドラッグ時のスクロール処理
        /// </summary>
        public void DragScroll()
        {
            // Converts the screen mouse position into this control's client coordinates.
            if (this.PointToClient(Control.MousePosition) is Point p)
            {
                // The vertical and horizontal checks are independent, so a corner scrolls on both
                // axes. For example, with a 17-pixel band and height 300, y up to 17 scrolls up
                // and y from 283 scrolls down. Each call scrolls one line, so the caller's call
                // rate sets the speed.
                if (p.Y <= DragScrollAreaPoint.Y)
                {
                    NativeMethods.SendMessage(this.Handle, DAPConst.WM_VSCROLL, (IntPtr)DAPConst.SB_LINEUP, IntPtr.Zero);
                }
                else if (this.Height - DragScrollAreaPoint.Y <= p.Y)
                {
                    NativeMethods.SendMessage(this.Handle, DAPConst.WM_VSCROLL, (IntPtr)DAPConst.SB_LINEDOWN, IntPtr.Zero);
                }

                if (p.X <= DragScrollAreaPoint.X)
                {
                    NativeMethods.SendMessage(this.Handle, DAPConst.WM_HSCROLL, (IntPtr)DAPConst.SB_LINEUP, IntPtr.Zero);
                }
                else if (this.Width - DragScrollAreaPoint.X <= p.X)
                {
                    NativeMethods.SendMessage(this.Handle, DAPConst.WM_HSCROLL, (IntPtr)DAPConst.SB_LINEDOWN, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Get Edit Control Handle
        /// </summary>
        public IntPtr GetEditControl()
        {
            // TVM_GETEDITCONTROL returns zero when no label edit is open. ProcessCmdKey and the
            // folder view's IsEditing rely on that.
            return NativeMethods.SendMessage(this.Handle, DAPConst.TVM_GETEDITCONTROL, IntPtr.Zero, IntPtr.Zero);
        }

        protected override void WndProc(ref Message m)
        {
            int message = m.Msg;

            switch (message)
            {
                case WM_ERASEBKGND:
                    // メッセージの除外
                    m.Msg = 0;
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);
        }
    }
}
