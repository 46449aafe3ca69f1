/*
 * Adds three mutually exclusive size choices, large, medium and small, straight into a context
 * menu strip and keeps one of them checked. The initial check comes from
 * Settings.Default.NavigatorImageSizeType, falling back to medium. A click on an unchecked choice
 * moves the check locally and then asks the controller, through EventChangeNavigatorSize, to apply
 * that size. A click on the already checked choice does nothing. The check marks change only at
 * start-up and in the click handler, not from controller notifications.
 */
using System;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Navigatorサイズ切り替えメニュー
    /// </summary>
    public class DAPContextMenuNavigatorImageSize : DAPContextMenu
    {
        #region [メンバ]

        /// <summary>
        ///大
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemLarge = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>
        ///中
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemMedium = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>
        ///小
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemSmall = new System.Windows.Forms.ToolStripMenuItem();


        #endregion

        #region [Create]

        /// <summary>
        /// <summary>コンストラクタ</summary>
        /// </summary>
        private DAPContextMenuNavigatorImageSize(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
        {
            // 各メニュー初期化
            this.InitContextMenu();

            // 自メニューはDDメニューのItemに追加する
            parentMenuItem.Items.AddRange( this.CreateToolStripItems() );
        }

        /// <summary>
        /// <summary>コントロールの作成</summary>
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        public static DAPContextMenuNavigatorImageSize Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            // Construction also appends the three items to parentMenuItem.
            DAPContextMenuNavigatorImageSize menu = new DAPContextMenuNavigatorImageSize(mainController, parentMenuItem);

            return menu;
        }

        #endregion

        #region [Event Handler]

        /// <summary>
        /// <summary>サイズメニュー押下</summary>
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void menuItemSize_Click(object sender, System.EventArgs e)
        {
            // Starts without a value. It gets one only when the sender is one of the three items
            // and that item is not already checked.
            DAPNavigatorImageSizeType? selectedSizeType = new DAPNavigatorImageSizeType?();

            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if( item == this.menuItemLarge && (!this.menuItemLarge.Checked))
            {
                selectedSizeType = DAPNavigatorImageSizeType.Large;
            }
            else if (item == this.menuItemMedium && (!this.menuItemMedium.Checked))
            {
                selectedSizeType = DAPNavigatorImageSizeType.Medium;
            }
            else if (item == this.menuItemSmall && (!this.menuItemSmall.Checked))
            {
                selectedSizeType = DAPNavigatorImageSizeType.Small;
            }

            // Re-clicking the current size, or a click from any other sender, ends here without
            // sending a request.
            if (selectedSizeType.HasValue == false)
            {
                return;
            }

            // Moves the check mark first, then requests the size change from the controller.
            this.ChangeContextMenuChecked(item);
            this.mainController.EventChangeNavigatorSize.Request(selectedSizeType.Value);
        }

        #endregion

        #region[ 各種メニュー生成 ]

        /// <summary>
        /// メニュー初期化
        /// </summary>
        private void InitContextMenu()
        {

            // 各メニューにテキストをセットする
            this.SetMenuItemInfo(this.menuItemLarge, "menuItemLarge", global::DAPStrings.Properties.Resources.LOCAL0213, null, string.Empty, this.menuItemSize_Click);
            this.SetMenuItemInfo(this.menuItemMedium, "menuItemMidium", global::DAPStrings.Properties.Resources.LOCAL0214, null, string.Empty, this.menuItemSize_Click);
            this.SetMenuItemInfo(this.menuItemSmall, "menuItemSmall", global::DAPStrings.Properties.Resources.LOCAL0215, null, string.Empty, this.menuItemSize_Click);

            // 最初にチェックをつける場所を決定する
            ToolStripMenuItem checkedMenuItem = this.menuItemMedium;
            switch (Settings.Default.NavigatorImageSizeType)
            {
                case DAPNavigatorImageSizeType.Large:
                    checkedMenuItem = this.menuItemLarge;
                    break;
                case DAPNavigatorImageSizeType.Medium:
                    checkedMenuItem = this.menuItemMedium;
                    break;
                case DAPNavigatorImageSizeType.Small:
                    checkedMenuItem = this.menuItemSmall;
                    break;
            }

            // メニューについているチェックを切り替える
            this.ChangeContextMenuChecked(checkedMenuItem);
        }

        /// <summary>
        /// トップメニューの作成
        /// </summary>
        private ToolStripItem[] CreateToolStripItems()
        {
            // The array order is the menu order: large, medium, small.
            ToolStripItem[] itemArray = { this.menuItemLarge, this.menuItemMedium, this.menuItemSmall };
            return itemArray;
        }

        #endregion

        #region[ 共通処理 ]

        /// <summary>
        /// メニュー項目のチェックを切り替える
        /// </summary>
        /// <param name="clickItem">チェックを付ける項目</param>
        private void ChangeContextMenuChecked(System.Windows.Forms.ToolStripMenuItem clickItem)
        {
            // One item ends up checked when clickItem is one of the three; any other value clears
            // all three.
            this.menuItemLarge.Checked = (clickItem == this.menuItemLarge);
            this.menuItemMedium.Checked = (clickItem == this.menuItemMedium);
            this.menuItemSmall.Checked = (clickItem == this.menuItemSmall);
        }

        #endregion
    }
}
