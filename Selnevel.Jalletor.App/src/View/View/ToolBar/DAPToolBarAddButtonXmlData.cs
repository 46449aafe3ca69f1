/*
 * Holds the toolbar button entries kept in the toolbar settings XML.
 */
using System.Collections.Generic;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    // ツールバー設定XMLデータ格納用クラス
    public class DAPToolBarAddButtonXmlData
    {
        /// <summary>
        /// ツールバーボタン情報
        /// </summary>
        public List<DAPToolBarButtonInfo> AddButtonInfos { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAPToolBarAddButtonXmlData()
        {
            // Starts empty, so a new instance never exposes a null list.
            AddButtonInfos = new List<DAPToolBarButtonInfo>();
        }
    }
}
