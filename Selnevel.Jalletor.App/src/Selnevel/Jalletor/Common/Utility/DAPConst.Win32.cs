/*
 * Raw Win32 message, edit-control and scroll-bar codes for driving native controls such as the
 * folder tree and its label editor.
 */
namespace Selnevel.Jalletor.Common.Utility {
    public static partial class DAPConst {
        // ウィンドウメッセージ (フォルダーツリーの編集・スクロール)
        public const uint WM_CUT = 0x0300;
        public const uint WM_COPY = 0x0301;
        public const uint WM_PASTE = 0x0302;
        public const uint WM_UNDO = 0x0304;
        public const uint WM_HSCROLL = 0x0114;
        public const uint WM_VSCROLL = 0x0115;
        // エディットコントロールのやり直し
        public const uint EM_REDO = 0x0454;
        // ツリービューのラベル編集中のエディットコントロール取得
        public const uint TVM_GETEDITCONTROL = 0x110F;
        // スクロールバーの操作
        public const int SB_LINEUP = 0;
        /// <summary>
        /// These go in the low word of wParam for WM_VSCROLL or WM_HSCROLL to scroll by one line.
        /// </summary>
        public const int SB_LINEDOWN = 1;
    }
}
