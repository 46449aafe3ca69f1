/*
 * Base form for the application's dialogs. It sets a dark colour scheme, a fixed non-resizable
 * border without maximize or minimize, no taskbar entry or icon, and opening centred on the
 * parent. Derived dialogs set their own mainController.
 */
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// アプリのダイアログの基底。暗い配色の固定枠のダイアログで、タスクバーに出さず、親の中央に開く。
    /// 派生クラスはメインコントローラを mainController に置いて使う。
    /// </summary>
    public class DAPDialog : Form
    {
        /// <summary>
        /// ダイアログの背景色
        /// </summary>
        private static readonly Color DialogBackColor = Color.FromArgb(64, 64, 64);

        /// <summary>
        /// ダイアログの文字色
        /// </summary>
        private static readonly Color DialogForeColor = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// メインコントローラ
        /// </summary>
        protected DAPController mainController;

        public DAPDialog()
        {
            this.BackColor = DialogBackColor;
            this.ForeColor = DialogForeColor;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // Dpi scaling resizes the controls to the monitor's DPI, so fixed pixel layouts keep
            // their proportions.
            this.AutoScaleMode = AutoScaleMode.Dpi;
        }
    }
}
