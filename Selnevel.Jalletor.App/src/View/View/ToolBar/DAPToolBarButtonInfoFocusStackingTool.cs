/*
 * Toolbar button that requests EventExecuteFocusStackingTool on click, using the base images, size
 * and NoThumbnailFocus disable condition.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using System.Xml.Serialization;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// 被写界深度合成トレーのボタン情報を持つクラス
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfoFocusStackingTool")]
    public class DAPToolBarButtonInfoFocusStackingTool : DAPToolBarButtonInfo
    {
        /// <summary>
        ///  ボタン処理
        /// </summary>
        public override void Button_Click(object sender, System.EventArgs e)
        {
            // Does nothing here; the request below carries the action.
            base.Button_Click(sender, e);

            // No selection check is made here, unlike the DPRAW and RAW burst buttons.
            mainController.EventExecuteFocusStackingTool.Request();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // 日本語を設定
            Name = DAPStrings.Properties.Resources.LOCAL1473;
            // Label and description use two different string resources.
            Description = DAPStrings.Properties.Resources.LOCAL1471;
        }
    }
}
