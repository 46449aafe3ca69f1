/*
 * Toolbar button that requests the rename tool and is disabled under more conditions than the
 * default.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using System.Xml.Serialization;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// リネームトレーのボタン情報を持つクラス
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfoRenameTool")]
    public class DAPToolBarButtonInfoRenameTool : DAPToolBarButtonInfo
    {
        /// <summary>
        ///  ボタン処理
        /// </summary>
        public override void Button_Click(object sender, System.EventArgs e)
        {
            // The base handler is empty; only the request acts.
            base.Button_Click(sender, e);
            // No check is made here; when the tool may run is left to the disable condition from
            // SetButton.
            mainController.EventExecuteRenameTool.Request();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // 日本語を設定
            Name = DAPStrings.Properties.Resources.LOCAL1055;
            // Name and Description use different string resources.
            Description = DAPStrings.Properties.Resources.LOCAL0221;
        }

        /// <summary>
        /// ボタンの設定
        /// </summary>
        /// <param name="toolbarButton">設定対象ボタン</param>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="toolBarFont">ツールバーフォント</param>
        /// <param name="defaultEnable">デフォルトの有効/無効指定</param>
        /// <param name="condition">ボタンの有効/無効条件フラグ</param>
        public override void SetButton(DAPBitmapButton toolbarButton, DAPController mainController, System.Drawing.Font toolBarFont, bool defaultEnable, out JALLETORFlag condition)
        {
            // The base sets images, size, text, handler and controller, and its condition value is
            // then replaced. The new flags are OR-combined and still include NoThumbnailFocus, so
            // the base default keeps applying.
            base.SetButton(toolbarButton, mainController, toolBarFont, defaultEnable, out condition);

            //  フォーカスなし,選択編集, QuickCheckモード,サムネイルリスト未回収 のとき無効
            condition = DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.ThumbnailListCollection;
        }
    }
}
