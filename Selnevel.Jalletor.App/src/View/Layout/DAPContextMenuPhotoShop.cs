/*
 * Adds a single menu item with the Ctrl+Shift+P shortcut to the drop-down of a parent menu item.
 * Clicking it only raises the controller's EventExecutePhotoshop request with no arguments and
 * makes no checks of its own. Its registration combines the QuickCheckMode and NoThumbnailFocus
 * condition flags.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニューの設定
    /// </summary>
    public class DAPContextMenuPhotoShop : DAPContextMenu
    {
        // Photoshopで開くメニュー
        private ToolStripMenuItem menuItemPhotoShop = new ToolStripMenuItem();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController"></param>
        /// <param name="parentMenuItem"></param>
        private DAPContextMenuPhotoShop(DAPController mainController, ToolStripDropDownItem parentMenuItem) :
            base(mainController)
        {
            // The item is configured first and then added to the parent's DropDownItems.
            InitContextMenu();
            parentMenuItem.DropDownItems.Add(menuItemPhotoShop);
        }

        /// <summary>
        /// PhotoShop
        /// Create an instance of this class.
        /// </summary>
        /// <param name="mainController"></param>
        /// <returns></returns>
        public static DAPContextMenuPhotoShop Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuPhotoShop(mainController, parentMenuItem);
        }

        #region イベント ハンドラ
        /// <summary>
        /// Photoshopで開くメニューの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemPhotoShop_Click(object sender, EventArgs e)
        {
            // No image or state is passed, and this handler does no checks before the request.
            this.mainController.EventExecutePhotoshop.Request();
        }

        #endregion

        // ------ 以下、private メソッド

        private void InitContextMenu()
        {
            // Setting Tag to this lets code that holds only the menu item reach the owning
            // instance.
            this.menuItemPhotoShop.Tag = this;
            // Keys.P | Keys.Shift | Keys.Control is the Ctrl+Shift+P shortcut.
            this.SetMenuItemInfo(this.menuItemPhotoShop,
                                "menuItemPhotoShop", Resources.LOCAL0168, Keys.P | Keys.Shift | Keys.Control,
                                null, menuItemPhotoShop_Click);

            this.RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.NoThumbnailFocus, this.menuItemPhotoShop);
        }
    }
}
