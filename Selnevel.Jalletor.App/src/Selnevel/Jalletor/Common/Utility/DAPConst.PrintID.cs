namespace Selnevel.Jalletor.Common.Utility {
    public static partial class DAPConst {
        /// <summary>
        /// 印刷処理ID (印刷メニューの組み込みの 3 項目。これ以外の値はプラグインの印刷処理ID)
        /// </summary>
        public enum PrintID : uint {
            /// <summary>印刷実施有無 (通常の印刷)</summary>
            ID_PRINT_STAT_NONE = 0,
            /// <summary>簡易印刷 (詳細設定印刷)</summary>
            ID_PRINT_STAT_ONE = 1,
            /// <summary>お気に入り印刷 (インデックス印刷)</summary>
            ID_PRINT_STAT_FAVORITE = 2,
        }
    }
}
