/*
 * Toolbar button that requests EventExecuteHDRTool on click and otherwise keeps every base
 * default.
 */
using System.Xml.Serialization;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// HDR合成ツールのボタン情報を持つクラス
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfoHDRComposite")]
    public class DAPToolBarButtonInfoHDRComposite : DAPToolBarButtonInfo
    {
        /// <summary>
        ///  ボタン処理
        /// </summary>
        public override void Button_Click(object sender, System.EventArgs e)
        {
            // The base handler is empty.
            base.Button_Click(sender, e);

            // Sent without any file-type check.
            mainController.EventExecuteHDRTool.Request();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // 日本語を設定
            Name = DAPStrings.Properties.Resources.LOCAL1454;
            // Name and Description come from two separate string resources.
            Description = DAPStrings.Properties.Resources.LOCAL1453;
        }
    }
}
