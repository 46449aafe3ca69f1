/*
 * Adds a Ctrl+F item to a parent drop-down menu; a click asks the main controller to open the
 * thumbnail filter popup. How the item is disabled depends on where it is built. In a preview
 * window it is disabled outright. Elsewhere its state is left to the select-edit and quick-check
 * disable conditions.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// サムネイルフィルタ設定を呼び出すコンテキストメニュークラス
    /// </summary>
    public class DAPContextMenuThumbnailFilterSetting : DAPContextMenu
    {
        /// <summary>
        /// サムネイルフィルタ設定のメニュー
        /// </summary>
        private ToolStripMenuItem menuItemFilterSetting = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        private DAPContextMenuThumbnailFilterSetting(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow) : base(mainController)
        {
            // isPreviewWindow is only passed on to InitContextMenu and is not stored, so the
            // choice is fixed when the item is built.
            InitContextMenu(isPreviewWindow);
            parentMenuItem.DropDownItems.Add(menuItemFilterSetting);
        }

        /// <summary>
        /// DAPContextMenuThumbnailFilterSetting クラスのインスタンスを作成します
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        public static DAPContextMenuThumbnailFilterSetting Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            return new DAPContextMenuThumbnailFilterSetting(mainController, parentMenuItem, isPreviewWindow);
        }

        /// <summary>
        /// サムネイルフィルタ設定クリック 
        /// </summary>
        /// <param name="sender">クリックイベント発生クラス</param>
        /// <param name="e">クリックイベントアイテム</param>
        void menuItemFilterSetting_Click(object sender, EventArgs e)
        {
            // The click only raises the request; the popup itself is handled by whatever answers
            // EventContextMenuFilterPopup.
            mainController.EventContextMenuFilterPopup.Request();
        }

        private void InitContextMenu(bool isPreviewWindow)
        {
            // Tagの設定
            menuItemFilterSetting.Tag = this;

            // 各メニューアイテム初期化
            SetMenuItemInfo(menuItemFilterSetting, "menuItemFilterSetting", DAPStrings.Properties.Resources.LOCAL0172_E, Keys.F | Keys.Control, null, menuItemFilterSetting_Click);

            if (isPreviewWindow)
            {
                // The item is disabled once and never registered with any disable condition, so
                // nothing in this class enables it again in a preview window.
                menuItemFilterSetting.Enabled = false;
            }
            else
            {
                // 選択編集モードではメニューを選択不可
                RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode, menuItemFilterSetting);
            }
        }
    }
}
