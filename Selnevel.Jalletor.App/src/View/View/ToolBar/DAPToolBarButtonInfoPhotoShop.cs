/*
 * Toolbar button that requests EventExecutePhotoshop on click; everything else, including the
 * Save-style default images, comes from the base class.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using System.Xml.Serialization;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// フォトショップトレーのボタン情報を持つクラス
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfoPhotoShop")]
    public class DAPToolBarButtonInfoPhotoShop : DAPToolBarButtonInfo
    {
        /// <summary>
        ///  ボタン処理
        /// </summary>
        public override void Button_Click(object sender, System.EventArgs e)
        {
            // The base handler is empty.
            base.Button_Click(sender, e);

            // Sent on every click without checking what is selected.
            mainController.EventExecutePhotoshop.Request();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // 日本語を設定
            Name = DAPStrings.Properties.Resources.LOCAL0222;
            // Label and description use the same string resource, so both show identical text.
            Description = DAPStrings.Properties.Resources.LOCAL0222;
        }
    }
}
