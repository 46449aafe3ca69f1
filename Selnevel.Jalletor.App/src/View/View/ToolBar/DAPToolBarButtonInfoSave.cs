/*
 * Save toolbar button: a click saves a single selected thumbnail through EventSaveConvert or hands
 * any other selection to EventSaveBatch. SetButton adds save icons to the base defaults and
 * disables the button on a different condition.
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
    /// 保存トレーのボタン情報を持つクラス
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfoSave")]
    public class DAPToolBarButtonInfoSave : DAPToolBarButtonInfo
    {
        /// <summary>
        ///  ボタン処理
        /// </summary>
        public override void Button_Click(object sender, System.EventArgs e)
        {
            // The base handler is empty. The selection count decides the path: one selected
            // thumbnail goes to EventSaveConvert, while zero or three, for example, go to
            // EventSaveBatch.
            base.Button_Click(sender, e);

            // 選択しているサムネイルが1つの場合
            if (mainController.EventGetSelectedThumbnailList.Request().Length == 1)
            {
                // 1枚保存を呼ぶ
                mainController.EventSaveConvert.Request();
            }
            else
            {
                // そうでない場合は、バッチ保存を呼ぶ
                mainController.EventSaveBatch.Request();
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // 日本語を設定
            Name = DAPStrings.Properties.Resources.LOCAL0220;
            Description = DAPStrings.Properties.Resources.LOCAL0220;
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
            // Icons are set first; the base method does not touch the Icon properties, so they
            // survive its call.
            toolbarButton.IconDisable = Properties.Resources.Header_Save_D;
            toolbarButton.IconDown = Properties.Resources.Header_Save_C;
            toolbarButton.IconHover = Properties.Resources.Header_Save_R;
            toolbarButton.IconNormal = Properties.Resources.Header_Save_N;
            // Supplies the save background images, size, text, Click handler and controller.
            base.SetButton(toolbarButton, mainController, toolBarFont, defaultEnable, out condition);
            // Replaces the base NoThumbnailFocus with NoThumbnailItem as the only disable flag.
            condition = DAPTargetDisableConditions.NoThumbnailItem;
        }
    }
}
