/*
 * Adds preview display settings to a drop-down: an AF-frame submenu and commands that open the
 * grid and highlight/shadow popups. The AF-frame submenu offers two exclusive choices, focus point
 * only or all points. The AF choice is sent to the controller through EventSetAFFrameFocusOnly.
 * The check marks are read back from EventGetAFFrameFocusOnly at start-up and again each time the
 * AF-frame item paints, so they follow changes made elsewhere. The popups run as modal dialogs and
 * are disposed when they close. Another handler saves a preview-property tab index and opens the
 * settings dialog on its metadata view tab.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.View.Popup;

using DAPStrings;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// プレビュー(静止画)表示設定メニュー
    /// </summary>
    public class DAPContextMenuPreviewSettings : DAPContextMenu
    {
        #region [メンバ]

        /// <summary>AFフレーム表示</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemShowAFFrame = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>グリッド表示</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemShowGrid = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>明暗部表示</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemShowHighLightShadow = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>プレビュー画像に現像条件を表示</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemShowPreviewRecipe = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>AFフレームはフォーカスのみ表示</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemShowAFFrameOnly = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>AFフレームは全て表示</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemShowAFFrameAll = new System.Windows.Forms.ToolStripMenuItem();
        #endregion

        #region [Create]

        /// <summary>コンストラクタ</summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        private DAPContextMenuPreviewSettings(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            // 各メニュー初期化
            this.InitContextMenu();

            // 自メニューはDDメニューのItemに追加する
            parentMenuItem.DropDownItems.AddRange( this.CreateToolStripItems() );
        }

        /// <summary>コントロールの作成</summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        public static DAPContextMenuPreviewSettings Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuPreviewSettings(mainController, parentMenuItem);
        }
        #endregion

        #region [Event Handler]

        /// <summary>AFフレーム表示メニュー押下</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void menuItemShowAFFrame_Click(object sender, System.EventArgs e)
        {
            // AF枠表示メニューが押された時
            bool displayFocusOnly = sender.ToString() == global::DAPStrings.Properties.Resources.LOCAL0534;

            // AF枠の表示状態を切り替える
            mainController.EventSetAFFrameFocusOnly.Request(displayFocusOnly);
        }

        /// <summary>グリッド表示メニュー押下</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void menuItemShowGrid_Click(object sender, System.EventArgs e)
        {
            // The view is created first and handed to the dialog. The nested using statements
            // dispose the dialog before the view once ShowDialog returns.
            using (DAPPreviewGridPopupView popupView = new DAPPreviewGridPopupView(mainController))
            using (DAPPopupDlg popupDlg = new DAPPopupDlg(mainController, popupView, FormStartPosition.CenterScreen, Point.Empty))
            {
                // Blocks until the popup is closed.
                popupDlg.ShowDialog();
            }
        }

        /// <summary>明暗部警告表示メニュー押下</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void menuItemShowHighLightShadow_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the grid popup, but with the highlight/shadow view.
            using (DAPPreviewHighlightShadowPopupView popupView = new DAPPreviewHighlightShadowPopupView(mainController))
            using (DAPPopupDlg popupDlg = new DAPPopupDlg(mainController, popupView, FormStartPosition.CenterScreen, Point.Empty))
            {
                popupDlg.ShowDialog();
            }
        }

        /// <summary>プレビュー画像に現像条件を表示メニュー押下</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void menuItemShowPreviewRecipe_Click(object sender, System.EventArgs e)
        {
            // メタデータタブを表示するインデックスを設定
            Properties.Settings.Default.PreviewPropatyDisplayIndex = 2;
            // Persists the index before the settings dialog is shown.
            Properties.Settings.Default.Save();

            // 個人設定画面を表示
            using (DAPSettingsDlgEx dlg = new DAPSettingsDlgEx(this.mainController, DAPConst.SettingDialogMetaDataViewSettingsTabIndex))
            {
                // Set before ShowDialog, which does not return until the dialog closes.
                dlg.FocusPrintColorProfile = true;
                dlg.ShowDialog();
            }
        }

        #endregion

        #region [private methods]

        /// <summary>
        /// メニュー初期化
        /// </summary>
        private void InitContextMenu()
        {
            // Only the four top-level items are tagged with this menu object; the two AF sub-items
            // are not tagged here.
            this.menuItemShowAFFrame.Tag = this;
            this.menuItemShowGrid.Tag = this;
            this.menuItemShowHighLightShadow.Tag = this;
            this.menuItemShowPreviewRecipe.Tag = this;

            // Installs the two AF choices as the AF-frame item's submenu before they receive their
            // own text and handler.
            this.SetSubMenuItemInfo(this.menuItemShowAFFrame, "menuItemShowAFFrame", global::DAPStrings.Properties.Resources.LOCAL0173, new ToolStripMenuItem[] { this.menuItemShowAFFrameOnly, this.menuItemShowAFFrameAll });

            // Both choices share one click handler. It tells them apart by comparing the sender's
            // text with LOCAL0534, the text given to the focus-only item.
            this.SetMenuItemInfo(this.menuItemShowAFFrameOnly, "menuItemShowAFFrameOnly", global::DAPStrings.Properties.Resources.LOCAL0534, null, null, new System.EventHandler(this.menuItemShowAFFrame_Click));
            this.SetMenuItemInfo(this.menuItemShowAFFrameAll, "menuItemShowAFFrameAll", global::DAPStrings.Properties.Resources.LOCAL0535, null, null, new System.EventHandler(this.menuItemShowAFFrame_Click));

            // AF枠のチェック状態を先に行う
            bool displayFocusOnly = mainController.EventGetAFFrameFocusOnly.Request();
            // Sets the initial check marks from the controller's current AF setting.
            this.MainControllerNotifySetAFFrameFocusOnly(displayFocusOnly);

            this.SetMenuItemInfo(this.menuItemShowGrid, "menuItemShowGrid", global::DAPStrings.Properties.Resources.LOCAL0174_E, null, null, new System.EventHandler(this.menuItemShowGrid_Click));
            this.SetMenuItemInfo(this.menuItemShowHighLightShadow, "menuItemShowHighLightShadow", global::DAPStrings.Properties.Resources.LOCAL0175_E, null, null, new System.EventHandler(this.menuItemShowHighLightShadow_Click));
            this.SetMenuItemInfo(this.menuItemShowPreviewRecipe, "menuItemShowPreviewRecipe", global::DAPStrings.Properties.Resources.LOCAL0176_E, null, null, new System.EventHandler(this.menuItemShowPreviewRecipe_Click));

            // 無効状態を登録する
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode, this.menuItemShowAFFrame, this.menuItemShowGrid, this.menuItemShowHighLightShadow, this.menuItemShowPreviewRecipe);

            // Each paint of the AF-frame item re-reads the setting. This keeps the sub-item checks
            // in step with the controller without a change notification, at the cost of one
            // controller request per paint.
            this.menuItemShowAFFrame.Paint += this.reloadAFFrameDisplaySetting;
        }

        /// <summary>
        /// トップメニューの作成
        /// </summary>
        private ToolStripItem[] CreateToolStripItems()
        {
            // Menu order: AF frame, grid, highlight/shadow.
            ToolStripItem[] itemArray
                = {this.menuItemShowAFFrame,
                    this.menuItemShowGrid,
                    this.menuItemShowHighLightShadow
                  };

            return itemArray;
        }

        /// <summary>
        /// MainControllerからのAF枠の表示状態を変更する通知を受け取る
        /// </summary>
        /// <param name="displayFocusOnly">フォーカスポイントのみの表示の場合は、true。全ポイントの場合はfalse</param>
        private void MainControllerNotifySetAFFrameFocusOnly(bool displayFocusOnly)
        {
            // 押したメニューの項目にチェックを入れる
            this.menuItemShowAFFrameOnly.CheckState = displayFocusOnly ? CheckState.Checked : CheckState.Unchecked;
            // One of the two AF choices is checked at a time: true checks focus-only, false checks
            // all points.
            this.menuItemShowAFFrameAll.CheckState = !displayFocusOnly ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>
        /// AFフレーム表示メニューの表示処理
        /// フォーカスポイント限定表示を別途行われている場合に備えて、再度設定状態を見て、表示を行う。
        /// </summary>
        private void reloadAFFrameDisplaySetting(object sender, PaintEventArgs e)
        {
            // AF枠のチェック状態を先に行う
            bool displayFocusOnly = mainController.EventGetAFFrameFocusOnly.Request();
            // Runs on every paint of the AF-frame item and repeats the start-up read, so the
            // checks match the current setting.
            this.MainControllerNotifySetAFFrameFocusOnly(displayFocusOnly);
        }

        #endregion

    }
}
