/*
 * Puts two bookmark commands, add and delete, into a parent drop-down menu and turns their clicks
 * into requests on the shared DAPController. Create builds both items and then appends them to the
 * parent's DropDownItems, add first. Adding asks the controller for the selected folder node and
 * passes that node back in the add request. Deleting is a single request with no argument. In a
 * preview window both items are disabled outright; elsewhere each item goes to
 * RegisterDisableMenuItem with its own set of condition flags.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    public class DAPContextMenuBookmark : DAPContextMenu
    {
        #region 実体

        private ToolStripMenuItem menuItemAddBookmark = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemDeleteBookmark = new ToolStripMenuItem();

        #endregion 実体

        private DAPContextMenuBookmark(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow) : base(mainController)
        {
            this.InitContextMenu(isPreviewWindow);

            parentMenuItem.DropDownItems.AddRange(CreateToolStripItems());
        }

        public static DAPContextMenuBookmark Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            return new DAPContextMenuBookmark(mainController, parentMenuItem, isPreviewWindow);
        }

        #region メニューイベント

        private void menuItemAddBookmark_Click(object sender, EventArgs e)
        {
            // ブックマークツリーの選択中のノードへブックマークを追加
            TreeNode node = this.mainController.EventGetSelectedFolderNode.Request();
            // The node fetched above is passed on unchanged, so the add goes to whatever folder
            // node the controller reported as selected.
            this.mainController.EventAddBookmarkNode.Request(node);
        }

        private void menuItemDeleteBookmark_Click(object sender, EventArgs e)
        {
            // ブックマークツリーの選択中のノードを削除
            this.mainController.EventDeleteSelectedBookmarkNode.Request();
        }

        #endregion メニューイベント

        #region 画面生成

        private void InitContextMenu(bool isPreviewWindow)
        {
            // Tag points back to this owner; the disposal code in the collection menus checks an
            // item's Tag for a DAPContextMenu and disposes it.
            this.menuItemAddBookmark.Tag = this;
            this.menuItemDeleteBookmark.Tag = this;
            SetMenuItemInfo(this.menuItemAddBookmark, "menuItemAddBookmark", DAPStrings.Properties.Resources.LOCAL0035, null, null, this.menuItemAddBookmark_Click);
            SetMenuItemInfo(this.menuItemDeleteBookmark, "menuItemDeleteBookmark", DAPStrings.Properties.Resources.LOCAL0036, null, null, this.menuItemDeleteBookmark_Click);

            // Preview-window items are switched off here and never registered, so this class never
            // turns them back on.
            if (isPreviewWindow)
            {
                this.menuItemAddBookmark.Enabled = false;
            }
            else
            {
                RegisterDisableMenuItem(
                        DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode
                      | DAPTargetDisableConditions.SelectedBookmarkTreeNode
                      , this.menuItemAddBookmark);
            }

            if (isPreviewWindow)
            {
                this.menuItemDeleteBookmark.Enabled = false;
            }
            else
            {
                // Delete uses different flags from add: ExceptRootNodeSelected and
                // ExceptSelectedBookmarkTreeNode, where add uses SelectedBookmarkTreeNode.
                RegisterDisableMenuItem(
                        DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode
                      | DAPTargetDisableConditions.ExceptRootNodeSelected | DAPTargetDisableConditions.ExceptSelectedBookmarkTreeNode
                      , this.menuItemDeleteBookmark);
            }

        }

        private ToolStripItem[] CreateToolStripItems()
        {
            // Array order is menu order, so add appears above delete in the parent.
            ToolStripItem[] menuList = new ToolStripMenuItem[]
            {
                this.menuItemAddBookmark, this.menuItemDeleteBookmark,
            };
            return menuList;
        }

        #endregion 画面生成
    }
}
