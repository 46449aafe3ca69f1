namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// 並び替え情報の更新種別
    /// </summary>
    public enum DAPUpdateSortKeyTextType {
        /// <summary>
        /// ユーザー評価したので"A"を付ける
        /// </summary>
        AddUserCustom = 0,
        /// <summary>
        /// ユーザーが評価クリアしたので"A"を外す
        /// </summary>
        RemoveUserCustom,
        /// <summary>
        /// ファイル操作等したので末尾に"*"を付ける
        /// </summary>
        AppendAsterisk,
        /// <summary>
        /// ファイル操作等が完了したので"*"を外す
        /// </summary>
        RemoveAsterisk,
    }
}
