namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// Rating members mean that rating or above, as their names say; SelectAll is first. Checkmark
    /// members each pick one mark number, 1 to 5.
    /// </summary>
    public enum DAPThumbnailSpecialSelectType {
        /// <summary>
        /// 全て選択
        /// </summary>
        SelectAll,
        /// <summary>
        /// 全て解除
        /// </summary>
        ClearAll,
        /// <summary>
        /// 選択反転
        /// </summary>
        InvertSelection,
        /// <summary>
        /// RAWのみ
        /// </summary>
        RawOnly,
        /// <summary>
        /// JPEGのみ
        /// </summary>
        JpegOnly,
        /// <summary>
        /// ✓1のみ
        /// </summary>
        Checkmark1Only,
        /// <summary>
        /// ✓2のみ
        /// </summary>
        Checkmark2Only,
        /// <summary>
        /// ✓3のみ
        /// </summary>
        Checkmark3Only,
        /// <summary>
        /// ✓4のみ
        /// </summary>
        Checkmark4Only,
        /// <summary>
        /// ✓5のみ
        /// </summary>
        Checkmark5Only,
        /// <summary>
        /// ★1のみ
        /// </summary>
        Rating1Over,
        /// <summary>
        /// ★2のみ
        /// </summary>
        Rating2Over,
        /// <summary>
        /// ★3のみ
        /// </summary>
        Rating3Over,
        /// <summary>
        /// ★4のみ
        /// </summary>
        Rating4Over,
        /// <summary>
        /// ★5のみ
        /// </summary>
        Rating5Over,
        /// <summary>
        /// レーティング却下のみ
        /// </summary>
        RejectedOnly,
    }
}
