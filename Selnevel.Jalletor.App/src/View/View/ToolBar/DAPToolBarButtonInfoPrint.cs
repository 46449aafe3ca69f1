/*
 * Print toolbar button with its own print images and an optional arrow part that opens a
 * print-type menu. A click on the main part prints with the type returned by SelectPrintTypeEx for
 * the controller's plug-in print list. The menu preselects that same type and writes each pick the
 * user makes to the SelectPrintType setting.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.View.Popup;
using Selnevel.Jalletor.Common.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Selnevel.Jalletor.App.View.View.ToolBar
{
    /// <summary>
    /// プリントトレーのボタン情報を持つクラス
    /// </summary>
    [XmlRoot("DAPToolBarButtonInfoPrint")]
    public class DAPToolBarButtonInfoPrint : DAPToolBarButtonInfo
    {
        /// <summary>
        /// ボタン処理
        /// </summary>
        public override void Button_Click(object sender, System.EventArgs e)
        {
            base.Button_Click(sender, e);
            ProcPrint();
        }

        /// <summary>
        /// ボタンメニュークリック処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">マウスイベント</param>
        public override void OnMenuButtonClicked(object sender, MouseEventArgs e)
        {
            // The popup is disposed when this block ends, including on the early return below.
            using (DAPPrintTypePopupView popup = new DAPPrintTypePopupView(mainController))
            {
                DAPBitmapButton button = sender as DAPBitmapButton;
                // Only a DAPBitmapButton sender gives a position for the menu; anything else
                // returns without showing it.
                if (button == null)
                {
                    return;
                }

                // This is the button's bottom-left corner in its parent's coordinates. For
                // example, Left 120 and Bottom 40 with the parent's client origin at screen (300,
                // 100) place the menu at (420, 140).
                Point menuLocation = new Point(button.Left, button.Bottom);
                // Preselects the type the print button would use now.
                popup.SetPrintType(Settings.Default.SelectPrintTypeEx(mainController.PlugInPrintIDNameList));
                popup.NotifySelectPrintTypeChanged += delegate (uint type)
                 {
                     // Runs each time the popup reports a change, so the last pick made before the
                     // dialog closes is the one kept.
                     Settings.Default.SelectPrintType = type;
                 };

                // The dialog is placed manually at the screen point just under the button; it is
                // modal, and both dialog and popup are disposed after it closes.
                using (DAPPopupDlg dialog = new DAPPopupDlg(mainController, popup, FormStartPosition.Manual, button.Parent.PointToScreen(menuLocation)))
                {
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // 日本語を設定
            Name = DAPStrings.Properties.Resources.LOCAL0219;
            Description = DAPStrings.Properties.Resources.LOCAL0219;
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
            // Does not call the base method. It repeats the base steps with print background
            // images and also sets the icon images, so any change to the base steps must be copied
            // here.
            toolbarButton.Font = toolBarFont;
            toolbarButton.NormalDisableImage = Properties.Resources.Header_Print_Button_D;
            toolbarButton.NormalDownImage = Properties.Resources.Header_Print_Button_C;
            toolbarButton.NormalHoverImage = Properties.Resources.Header_Print_Button_R;
            toolbarButton.NormalImage = Properties.Resources.Header_Print_Button_N;
            toolbarButton.IconDisable = Properties.Resources.Header_Print_D;
            toolbarButton.IconDown = Properties.Resources.Header_Print_C;
            toolbarButton.IconHover = Properties.Resources.Header_Print_R;
            toolbarButton.IconNormal = Properties.Resources.Header_Print_N;
            toolbarButton.Size = ((System.Drawing.Image)toolbarButton.NormalImage).ScaledSize();
            toolbarButton.Text = Name;
            toolbarButton.Toggle = false;
            toolbarButton.Click += Button_Click;
            this.mainController = mainController;
            toolbarButton.Enabled = defaultEnable;
            condition = DAPTargetDisableConditions.NoThumbnailFocus;
        }

        /// <summary>
        /// ボタンにメニューを持つ場合追加
        /// </summary>
        /// <param name="toolbarButton">ツールバーボタン</param>
        public override void SetMenuButton(DAPBitmapButton toolbarButton)
        {
            // Overwrites the background images with arrow images for the menu part of the button.
            toolbarButton.NormalDisableImage = Properties.Resources.Header_Print_Arrow_D;
            toolbarButton.NormalDownImage = Properties.Resources.Header_Print_Arrow_C;
            toolbarButton.NormalHoverImage = Properties.Resources.Header_Print_Arrow_R;
            toolbarButton.NormalImage = Properties.Resources.Header_Print_Arrow_N;

            // Width and height are taken separately from the arrow image.
            toolbarButton.Size = new Size(((System.Drawing.Image)toolbarButton.NormalImage).ScaledWidth(), ((System.Drawing.Image)toolbarButton.NormalImage).ScaledHeight());
            toolbarButton.Toggle = false;
        }

        /// <summary>
        /// プリント処理
        /// </summary>
        private void ProcPrint()
        {
            // The print type is resolved afresh on every click, from the settings and the
            // controller's plug-in print list.
            mainController.EventExecutePrint.Request(Settings.Default.SelectPrintTypeEx(mainController.PlugInPrintIDNameList));
        }
    }
}
