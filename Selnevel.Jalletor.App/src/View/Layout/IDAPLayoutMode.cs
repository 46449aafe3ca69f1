namespace Selnevel.Jalletor.App.View.Layout {
    /// <summary>
    /// レイアウトの各モードの IF クラスです
    /// </summary>
    public interface IDAPLayoutMode {
        /// <summary>
        /// サムネイル表示エリアのレイアウト設定変更を行ないます
        /// </summary>
        void ChangeThumbnailLayoutType();
        /// <summary>
        /// マルチ表示エリアのレイアウト設定変更を行ないます
        /// BOTTOM指定
        /// </summary>
        void ChangeMultiBottomLayoutType();
        /// <summary>
        /// マルチ表示エリアのレイアウト設定変更を行ないます
        /// LEFT指定
        /// </summary>
        void ChangeMultiLeftLayoutType();
    }
}
