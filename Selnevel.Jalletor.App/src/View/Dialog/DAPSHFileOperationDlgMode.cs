namespace Selnevel.Jalletor.App.View.Dialog {
    /// <summary>
    /// SHFileOperation API 関数で、サポートする機能
    /// </summary>
    enum DAPSHFileOperationDlgMode {
        /// <summary>なし</summary>
        None = 0x00000000,
        /// <summary>コピー</summary>
        Copy = 0x00000001,
        /// <summary>移動</summary>
        Move = 0x00000002,
        /// <summary>ごみ箱へ移動</summary>
        Recycle = 0x00000003,
    }
}
