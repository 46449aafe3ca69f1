/*
 * Adds one menu item to a parent drop-down that opens the settings dialog on its metadata view
 * tab. The item is disabled in select-edit mode and in quick check mode. Construction goes through
 * Create, which builds the item in InitContextMenu and then appends it to the parent's
 * DropDownItems.
 */
using System;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニュー - サムネイルアイコンの詳細表示設定
    /// </summary>
    public class DAPContextMenuThumbnailDetailSetting : DAPContextMenu
    {
        #region メンバー変数

        /// <summary>
        /// サムネイルアイコンの詳細表示設定
        /// </summary>
        private ToolStripMenuItem menuItemThumbnailDetailSetting = new ToolStripMenuItem();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem"></param>
        private DAPContextMenuThumbnailDetailSetting(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            // メニュー情報の初期化
            InitContextMenu();
            
            // 親コントロールへ追加
            parentMenuItem.DropDownItems.Add(this.menuItemThumbnailDetailSetting);
        }

        #endregion

        #region Public

        /// <summary>
        /// コンテキストメニューの生成
        /// </summary>
        public static DAPContextMenuThumbnailDetailSetting Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            // The constructor is private, so this factory is the only way to create the menu; the
            // item is added to the parent before it returns.
            return new DAPContextMenuThumbnailDetailSetting(mainController, parentMenuItem);
        }

        #endregion

        #region イベント

        /// <summary>
        /// サムネイルアイコンの詳細表示設定押下
        /// </summary>
        private void menuItemThumbnailDetailSetting_Click(object sender, EventArgs e)
        {
            // The display index is reset to 0 and saved before the dialog is constructed, so
            // whatever the dialog reads from the settings already holds that value.
            Settings.Default.PreviewPropatyDisplayIndex = 0;
            Settings.Default.Save();

            // ShowDialog is modal, so the using block disposes the dialog only after the user
            // closes it. The tab index constant chooses the page the dialog opens on.
            using (DAPSettingsDlgEx dlg = new DAPSettingsDlgEx(this.mainController, DAPConst.SettingDialogMetaDataViewSettingsTabIndex))
            {
                // Set before ShowDialog so the dialog has the flag when it is shown.
                dlg.FocusPrintColorProfile = true;
                dlg.ShowDialog();
            }
        }

        #endregion

        #region メニュー初期化

        /// <summary>
        /// メニューの初期化
        /// </summary>
        private void InitContextMenu()
        {
            // コントロールにこのインスタンスを保持させる
            menuItemThumbnailDetailSetting.Tag = this;

            // "サムネイルアイコンの詳細表示設定"メニュー
            this.SetMenuItemInfo(this.menuItemThumbnailDetailSetting, "menuItemThumbnailDetailSetting", DAPStrings.Properties.Resources.LOCAL0177_E, null, null, this.menuItemThumbnailDetailSetting_Click);

            // メニューの有効/無効設定を登録
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode, new ToolStripMenuItem[] {
                this.menuItemThumbnailDetailSetting,
            });
        }

        #endregion
    }
}
