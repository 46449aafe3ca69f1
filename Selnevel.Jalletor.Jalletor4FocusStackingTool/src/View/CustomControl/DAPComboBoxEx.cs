/*
 * A ComboBox that ignores key-down messages and, while IsMouseOnImageView is set, forwards
 * mouse-wheel messages to its parent window instead of scrolling its own items.
 */
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Win32;
using static Selnevel.Jalletor.Common.Win32.NativeDefinitions;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl
{
    /// <summary>
    /// (Local Class) DAPコンボボックス拡張クラス
    /// </summary>
    public class DAPComboBoxEx : ComboBox
    {
        /// <summary>
        /// マウスが画像表示エリア上にいるか？
        /// </summary>
        public bool IsMouseOnImageView { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAPComboBoxEx()
            : base()
        {
            this.DoubleBuffered = true;
            this.IsMouseOnImageView = false;
        }

        /// <summary>
        /// Windows メッセージを書き換えて、
        /// WM_MOUSEWHEELイベントをハンドリングするため 
        /// </summary>
        /// <param name="m">Message</param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // WM_KEYDOWN is turned into message 0 before base.WndProc sees it, so arrow and
                // other keys never change the selection; selection changes come only from the
                // mouse or from code.
                case (int)WM.KEYDOWN:
                    {
                        // キーボードの ↑ ↓ キー操作でコンボボックスの値を連続変更した場合、
                        // SelectedIndexChangedが正しく発生しなかった問題に対して
                        // WM_KEYDOWNイベントを無効化
                        m.Msg = 0;
                    }
                    break;
                case (int)WM.MOUSEWHEEL:
                    {
                        // The owner sets IsMouseOnImageView; when it is true, the wheel message
                        // goes on to the parent with its original parameters, and the early return
                        // keeps the combo box from changing its selection.
                        if (this.IsMouseOnImageView)
                        {
                            // 以下のような流れにすることで、WM_MOUSEWHEELイベントをハンドリング
                            // 1.ComboBoxがFocusを持つようになり、WM_MOUSEWHEELイベントがComboBoxに送られる
                            // 2.ComboBoxは親のコントロールにメッセージを送ります
                            NativeMethods.SendMessage(this.Parent.Handle, (uint)m.Msg, m.WParam, m.LParam);
                            return;
                        }
                    }
                    break;
                default:
                    break;
            }

            // Every other message, and the wheel when the flag is false, gets the default ComboBox
            // handling.
            base.WndProc(ref m);
        }
    }
}
