namespace Selnevel.Jalletor.App.App
{
    /// <summary>
    /// ウィンドウメッセージの定義 (サムネイルビューのキー処理が使うもの)
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>WM_KEYDOWN</summary>
        public const int WM_KEYDOWN = 0x0100;

        /// <summary>WM_KEYUP</summary>
        public const int WM_KEYUP = 0x0101;
    }
}
