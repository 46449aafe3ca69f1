/*
 * Toolbar button that starts the RAW burst mode tool, but only when the focused thumbnail is a RAW
 * burst mode file.
 */
using System.Xml.Serialization;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// RAWバーストモードツールボタン情報
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfoRAWBurstModeTool")]
    public class DAPToolBarButtonInfoRAWBurstModeTool : DAPToolBarButtonInfo
    {
        /// <summary>
        ///  ボタン処理
        /// </summary>
        public override void Button_Click(object sender, System.EventArgs e)
        {
            // フォーカス選択ファイルがRAWバーストモードファイルでないとき
            if (!mainController.FocusThumbnail.IsRAWBurstModeFile)
            {
                // メッセージボックスを表示
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1504, System.Windows.Forms.MessageBoxIcon.Exclamation);

                // Leaves without a request, so the tool never opens for other files.
                return;
            }

            // Reached only after the check; the base handler is empty.
            base.Button_Click(sender, e);

            // The controller event does the actual work.
            mainController.EventExecuteRAWBurstModeTool.Request();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // 日本語を設定
            Name = DAPStrings.Properties.Resources.LOCAL1432;
            // Label and description come from two separate string resources.
            Description = DAPStrings.Properties.Resources.LOCAL1431;
        }
    }
}
