/*
 * Trackbar that filters two window messages before base handling: background-erase messages become
 * null messages so the background is not erased, and mouse-wheel messages are dropped so the wheel
 * cannot change the value.
 */
namespace Selnevel.Jalletor.App.View.CustomControl
{
    using System.Windows.Forms;

    using Selnevel.Jalletor.Common.Win32;

    /// <summary>
    /// TrackBarの機能を拡張する(マウスホイール操作を無効化する)
    /// </summary>
    public class DAPTrackBarEx : DAPTrackBar
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAPTrackBarEx()
        {
        }

        /// <summary>
        /// ウインドウメッセージ処理
        /// </summary>
        /// <param name="m">m</param>
        protected override void WndProc(ref Message m)
        {
            int intMsg = m.Msg;

            switch (intMsg)
            {
                case (int)WindowsMessage.WM_ERASEBKGND:

                    // 背景消去をキャンセル
                    m.Msg = (int)WindowsMessage.WM_NULL;
                    break;

                case (int)WindowsMessage.WM_MOUSEWHEEL:
                    // Returning without calling base.WndProc discards the message entirely.
                    return;
            }

            // 親クラスの処理を呼び出し
            base.WndProc(ref m);
        }
    }
}
