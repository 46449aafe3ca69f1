/*
 * Opens a borderless popup that holds a given control and keeps its client area the same size as
 * that control. With a manual start position, the given location is used and then moved onto the
 * screen's working area after the popup is shown. The popup closes when it loses activation, for
 * example on a click elsewhere, or when Esc is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// ボタンの下などに開くポップアップ。枠のないダイアログに view を載せ、view の大きさに合わせる。
    /// ほかの場所をクリックする(非アクティブになる)か Esc で閉じる。
    /// </summary>
    public class DAPPopupDlg : DAPDialog
    {
        public DAPPopupDlg(DAPController mainController, Control view, FormStartPosition startPosition, Point location)
        {
            this.mainController = mainController;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = startPosition;
            this.KeyPreview = true;
            if (startPosition == FormStartPosition.Manual)
            {
                // The location argument is used only for a Manual start position and is ignored
                // otherwise.
                this.Location = location;
            }

            view.Location = Point.Empty;
            this.ClientSize = view.Size;
            this.Controls.Add(view);
            // Later size changes of the view resize the popup with it.
            view.SizeChanged += (s, e) => this.ClientSize = view.Size;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.StartPosition == FormStartPosition.Manual)
            {
                // 画面からはみ出さないように寄せる
                var area = Screen.FromPoint(this.Location).WorkingArea;
                // Clamps each axis into the working area. For example, with an area from 0 to
                // 1920, a width of 300 and Left = 1800, the result is max(0, min(1800, 1620)) =
                // 1620.
                this.Location = new Point(
                    Math.Max(area.Left, Math.Min(this.Left, area.Right - this.Width)),
                    Math.Max(area.Top, Math.Min(this.Top, area.Bottom - this.Height)));
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Any loss of activation closes the popup, including a switch to another window.
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                // Returning true consumes Esc so it is not processed any further.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
