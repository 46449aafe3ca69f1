/*
 * Toolbar button that starts the DPRAW tool, but only when the focused thumbnail is a DPRAW file.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// DPRAWツールのボタン情報を持つクラス
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfoDPRAWTool")]
    public class DAPToolBarButtonInfoDPRAWTool : DAPToolBarButtonInfo
    {
        /// <summary>
        ///  ボタン処理
        /// </summary>
        public override void Button_Click(object sender, System.EventArgs e)
        {
            // Otherwise a warning box is shown and no request is sent.
            if (!mainController.FocusThumbnail.IsDPRAWFile)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703, MessageBoxIcon.Exclamation);
                return;
            }

            // Reached only after the check passes; the base handler is empty.
            base.Button_Click(sender, e);

            // Hands the work to the controller's DPRAW tool event.
            mainController.EventExecuteDPRAWTool.Request();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // 日本語を設定
            Name = DAPStrings.Properties.Resources.LOCAL1224;
            // Label and description come from separate string resources.
            Description = DAPStrings.Properties.Resources.LOCAL1223;
        }
    }
}
