using System.Windows;

namespace Selnevel.Jalletor.App.View.View.ImagePreviewBar
{
    /// <summary>
    /// DAPイメージバーに必要な情報を保持するクラス
    /// </summary>
    public class DAPImageBarInfo
    {
        #region プロパティ定義

        /// <summary>
        /// グリッド表示の情報
        /// </summary>
        public bool GridVisible { set; get; }

        /// <summary>
        /// グリッド表示間隔
        /// </summary>
        public int GridInterval { set; get; }

        /// <summary>
        /// AF枠表示の情報
        /// </summary>
        public bool AFFrameVisible { set; get; }

        /// <summary>
        /// AF枠表示（フォーカスがあったるものだけ表示）
        /// </summary>
        public bool AFFrameFocusOnly { get; set; }

        /// <summary>
        /// 白飛び・黒潰しアラート表示の情報
        /// </summary>
        public bool HighlightShadowAlertVisible { set; get; }

        /// <summary>
        /// 白飛びアラート表示の情報(true:表示 false:非表示)
        /// </summary>
        public bool HighlightEnable { set; get; }

        /// <summary>
        /// 白飛びアラート閾値
        /// </summary>
        public uint HighlightThreshold { set; get; }

        /// <summary>
        /// 白飛びアラート色
        /// </summary>
        public int HighlightColor { set; get; }

        /// <summary>
        /// 黒つぶしアラート表示の情報(true:表示 false:非表示)
        /// </summary>
        public bool ShadowEnable { set; get; }

        /// <summary>
        /// 黒つぶしアラート閾値
        /// </summary>
        public uint ShadowThreshold { set; get; }

        /// <summary>
        ///  黒つぶしアラート色
        /// </summary>
        public int ShadowColor { set; get; }

        /// <summary>
        /// 高輝度側・低輝度側クリッピングの警告表示の情報
        /// </summary>
        public bool PreviewPropertyVisible { set; get; }

        #endregion

    }
}
