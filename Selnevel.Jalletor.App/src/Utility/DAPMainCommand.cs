namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// メインウィンドウから一括処理（DAPBatchTaskProgressDlg）に渡す処理コマンド
    /// </summary>
    public enum DAPMainCommand : uint
    {
        /// <summary>レンズ補正（周辺光量・収差）の補正データ有無を一括確認する</summary>
        CMD_CHECK_PERASSIST_PROC = 0x8001,
    }
}
