/*
 * Adds a single settings item to an existing item's submenu. Clicking it opens a modal
 * DAPSettingsDlgEx built with the main controller and disposes the dialog once it closes. The item
 * has Ctrl+K as its shortcut and is registered with the QuickCheckMode disable condition.
 */
using System;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;

namespace Selnevel.Jalletor.App.View.Layout
{
    using DAPStrings = DAPStrings.Properties;
    /// <summary>
    /// DAPコンテキストメニュー───設定
    /// </summary>
    public class DAPContextMenuSettings : DAPContextMenu
    {
        #region メニュー

        /// <summary>
        /// メニュー項目───[環境設定]
        /// </summary>
        private ToolStripMenuItem menuItemSettings = new ToolStripMenuItem();

        #endregion

        #region メソッド───コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メイン画面のコントローラのインスタンス</param>
        /// <param name="parentMenuItem">親メニュー項目</param>
        private DAPContextMenuSettings(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            // メニュー初期化
            this.InitContextMenu();
            // メニューに項目追加
            parentMenuItem.DropDownItems.Add(this.menuItemSettings);
        }

        #endregion

        #region スタティックメソッド

        /// <summary>
        /// 新しいDAPContextMenuSettings型インスタンスを生成する
        /// </summary>
        /// <param name="mainController">メイン画面のコントローラのインスタンス</param>
        /// <param name="parentMenuItem">親メニュー項目</param>
        /// <returns>生成したインスタンス</returns>
        public static DAPContextMenuSettings Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            // The constructor is private, so Create is the only entry point; the returned instance
            // has already added its single item to parentMenuItem.DropDownItems.
            return new DAPContextMenuSettings(mainController, parentMenuItem);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// メニュー項目のクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void menuItemSettings_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns. The DialogResult is not
            // read, so the handler ends the same way however the dialog is closed.
            using (DAPSettingsDlgEx dlgSettings = new DAPSettingsDlgEx(this.mainController))
            {
                // 設定ダイアログの表示
                dlgSettings.ShowDialog();
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// メニュー初期化
        /// </summary>
        private void InitContextMenu()
        {
            // Tags the item with this instance, as the other context menus do, then sets its text,
            // its Ctrl+K shortcut and its click handler. There is no preview-window case here,
            // only the QuickCheckMode registration.
            this.menuItemSettings.Tag = this;
            // メニューの設定
            this.SetMenuItemInfo(this.menuItemSettings, "menuItemSetEnviroment", DAPStrings.Resources.LOCAL0181_E, Keys.K | Keys.Control, null, this.menuItemSettings_Click);
            // 無効状態の条件
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode, new ToolStripMenuItem[]
            {
                this.menuItemSettings,
            });
        }

        #endregion
    }
}
