namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// プレビュー上での特殊処理
    /// </summary>
    public enum DAPPreviewSpecialMode {
        /// <summary>通常</summary>
        Normal = 0,
        /// <summary>
        /// レンズ補正
        /// </summary>
        LensCorrection = 1,
        /// <summary>
        /// 切り抜き
        /// </summary>
        CropRotate,
        /// <summary>
        /// コピースタンプ
        /// </summary>
        CopyStamp,
        /// <summary>
        /// Follows CopyStamp with the next implicit value, 4.
        /// </summary>
        Brush,
        None = Normal,
    }
}
