/*
 * Builds a preview-window-setting submenu with two mutually exclusive check items and attaches it
 * to a parent drop-down menu. Clicking the unchecked item asks the layout manager to change the
 * thumbnail layout type. The handler then reads the layout manager's single-preview state to set
 * the check marks and raises the controller's preview-setting update request. The check marks are
 * also taken from the layout manager when the submenu is built. The whole submenu is registered to
 * be disabled in select-edit and quick-check modes.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// プレビュー設定を指定するコンテキストメニュークラス
    /// </summary>
    public class DAPContextMenuPreviewWindowSetting : DAPContextMenu
    {
        /// <summary>
        /// プレビューウインドウ設定の親メニューアイテム
        /// </summary>
        private ToolStripMenuItem menuItemPreviewWindowSetting = new ToolStripMenuItem();

        /// <summary>
        /// プレビューウインドウ設定のメニュー
        /// </summary>
        private ToolStripMenuItem menuItemPreviewWindowSettingMulti = new ToolStripMenuItem();

        /// <summary>
        /// プレビューウインドウ設定[１画面固定]のメニュー
        /// </summary>
        private ToolStripMenuItem menuItemPreviewWindowSettingSimple = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        private DAPContextMenuPreviewWindowSetting(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            InitContextMenu();
            parentMenuItem.DropDownItems.Add(menuItemPreviewWindowSetting);
        }

        /// <summary>
        /// DAPContextMenuPreviewWindowSetting クラスのインスタンスを作成します
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        public static DAPContextMenuPreviewWindowSetting Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuPreviewWindowSetting(mainController, parentMenuItem);
        }

        /// <summary>
        /// プレビューウィンド設定のメニュークリック 
        /// </summary>
        /// <param name="sender">クリックイベント発生クラス</param>
        /// <param name="e">クリックイベントアイテム</param>
        void menuItemPreviewWindowSetting_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem senderMenu = sender as ToolStripMenuItem;

            // 既に選択されているメニューなら何もしない
            if (senderMenu != null && senderMenu.Checked)
            {
                // Clicking the item that is already checked returns early, so no layout change or
                // update request is raised for a choice already in effect.
                return;
            }

            // The clicked item is recognised by its text. Only the Simple item carries LOCAL0521,
            // so true means that item was clicked and false means the Multi item was.
            DAPLayoutManager.Instance.ChangeThumbnailLayoutType(sender.ToString() == DAPStrings.Properties.Resources.LOCAL0521);

            // The check marks come from the layout manager's state after the change, not from the
            // clicked item, so the menu shows whatever layout was actually applied.
            SetPreviewType(DAPLayoutManager.Instance.IsSinglePreviewThumbnailLayout);
            mainController.EventPreviewWindowSettingUpdate.Request();
        }

        private void InitContextMenu()
        {
            // Tagの設定
            menuItemPreviewWindowSetting.Tag = this;

            // 各メニューアイテム初期化
            SetSubMenuItemInfo(menuItemPreviewWindowSetting, "menuItemPreviewWindowSetting", DAPStrings.Properties.Resources.LOCAL0178, new ToolStripMenuItem[] { menuItemPreviewWindowSettingMulti, menuItemPreviewWindowSettingSimple });
            // Both items share one click handler, which tells them apart by text.
            SetMenuItemInfo(menuItemPreviewWindowSettingMulti, "menuItemPreviewWindowSettingMulti", DAPStrings.Properties.Resources.LOCAL0520, null, null, menuItemPreviewWindowSetting_Click);
            SetMenuItemInfo(menuItemPreviewWindowSettingSimple, "menuItemPreviewWindowSettingSimple", DAPStrings.Properties.Resources.LOCAL0521, null, null, menuItemPreviewWindowSetting_Click);

            // The initial check marks are taken from the current layout, so the submenu is correct
            // before the first click.
            SetPreviewType(DAPLayoutManager.Instance.IsSinglePreviewThumbnailLayout);

            // 選択編集モードではメニューを選択不可
            RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode, menuItemPreviewWindowSetting);
        }

        /// <summary>
        /// プレビュー設定が[１画面固定]を指定されているか否かで表示を更新
        /// </summary>
        public void SetPreviewType(bool previewType)
        {
            //プレビュー設定[全画面プレビュー]を選択していない場合
            menuItemPreviewWindowSettingMulti.CheckState = previewType ? CheckState.Unchecked : CheckState.Checked;
            //プレビュー設定[１画面固定]を選択していない場合
            menuItemPreviewWindowSettingSimple.CheckState = previewType ? CheckState.Checked : CheckState.Unchecked;
        }
    }
}
