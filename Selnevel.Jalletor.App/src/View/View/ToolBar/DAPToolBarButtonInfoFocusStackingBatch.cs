/*
 * Toolbar button whose click requests EventExecuteFocusStackingBatch; its images and disable
 * condition are the base defaults.
 */
using System.Xml.Serialization;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// 被写界深度合成バッチトレーのボタン情報を持つクラス
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfoFocusStackingBatch")]
    public class DAPToolBarButtonInfoFocusStackingBatch : DAPToolBarButtonInfo
    {
        /// <summary>
        ///  ボタン処理
        /// </summary>
        public override void Button_Click(object sender, System.EventArgs e)
        {
            // The base handler is empty, so nothing happens before the request.
            base.Button_Click(sender, e);

            // Sent on every click without checking the current selection.
            mainController.EventExecuteFocusStackingBatch.Request();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // 日本語を設定
            Name = DAPStrings.Properties.Resources.LOCAL1472;
            Description = DAPStrings.Properties.Resources.LOCAL1470;
        }
    }
}
