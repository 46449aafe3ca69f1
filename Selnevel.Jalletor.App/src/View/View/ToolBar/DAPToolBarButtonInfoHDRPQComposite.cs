/*
 * Toolbar button that requests EventExecuteHDRPQTool on click, with the base images, size and
 * disable condition.
 */
using System.Xml.Serialization;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// HDR PQ 合成ツールのボタン情報を持つクラス
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfoHDRPQComposite")]
    public class DAPToolBarButtonInfoHDRPQComposite : DAPToolBarButtonInfo
    {
        /// <summary>
        ///  ボタン処理
        /// </summary>
        public override void Button_Click(object sender, System.EventArgs e)
        {
            // Empty base handler; no work happens before the request.
            base.Button_Click(sender, e);

            // No file-type check is made before the request.
            mainController.EventExecuteHDRPQTool.Request();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // 日本語を設定
            Name = DAPStrings.Properties.Resources.LOCAL1670;
            Description = DAPStrings.Properties.Resources.LOCAL1669;
        }
    }
}
