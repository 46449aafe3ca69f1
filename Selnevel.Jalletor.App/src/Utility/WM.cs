namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// ウィンドウメッセージ (プレビューのキー処理が使うもの)
    /// </summary>
    public enum WM
    {
        WM_KEYDOWN = 0x0100,
        WM_SYSKEYDOWN = 0x0104,
    }
}
