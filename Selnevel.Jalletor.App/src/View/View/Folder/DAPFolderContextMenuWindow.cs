/*
 * Builds the folder tree's right-click menu with rename and add-bookmark items, followed by the
 * shared refresh items, and opens it over one node. ShowContextMenu stores that node in targetNode
 * and asks the controller whether each action applies to it. The click handlers later act on that
 * same stored node, so the menu has to be opened through ShowContextMenu before either item can do
 * anything.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.Layout;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.Folder
{
    /// <summary>
    /// フォルダツリーのコンテキストメニュー (名前の変更、ブックマークに追加、最新の情報に更新)
    /// </summary>
    public class DAPFolderContextMenuWindow
    {
        /// <summary>
        /// Supplies the tree control that the menu is shown over, and whose selection and label
        /// editing the rename item drives.
        /// </summary>
        private readonly DAPFolderView folderView;

        private readonly DAPController mainController;

        private readonly ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

        private readonly ToolStripMenuItem menuItemRename = new ToolStripMenuItem();

        private readonly ToolStripMenuItem menuItemAddBookmark = new ToolStripMenuItem();

        /// <summary>メニューを開いたノード</summary>
        private TreeNode targetNode;

        public DAPFolderContextMenuWindow(DAPFolderView folderView, DAPController mainController)
        {
            this.folderView = folderView;
            this.mainController = mainController;

            this.menuItemRename.Name = "menuItemRenameFolder";
            this.menuItemRename.Text = DAPStrings.Properties.Resources.LOCAL0221;
            this.menuItemRename.Click += new EventHandler(this.menuItemRename_Click);
            this.contextMenuStrip.Items.Add(this.menuItemRename);
            this.menuItemAddBookmark.Name = "menuItemAddBookmarkFolder";
            this.menuItemAddBookmark.Text = DAPStrings.Properties.Resources.LOCAL0035;
            this.menuItemAddBookmark.Click += new EventHandler(this.menuItemAddBookmark_Click);
            this.contextMenuStrip.Items.Add(this.menuItemAddBookmark);
            // The strip is handed to the shared refresh-menu builder only after the two folder
            // items have been added.
            DAPContextMenuRefresh.Create(mainController, this.contextMenuStrip);
        }

        /// <summary>
        /// node のメニューをツリー上の mousePos (ツリーの座標) に開く
        /// </summary>
        public void ShowContextMenu(TreeNode node, Point mousePos)
        {
            this.targetNode = node;
            // A null node disables both items without querying the controller, because &&
            // short-circuits.
            this.menuItemRename.Enabled = (node != null) && this.mainController.EventCanRename.Request(node);
            this.menuItemAddBookmark.Enabled = (node != null) && this.mainController.EventCanBookmark.Request(node);
            // mousePos is relative to the tree control, not the screen.
            this.contextMenuStrip.Show(this.folderView.FolderTreeView, mousePos);
        }

        private void menuItemRename_Click(object sender, EventArgs e)
        {
            if (this.targetNode != null)
            {
                // Selecting the node first keeps the tree's selection on the node the menu was
                // opened for. TreeNode.BeginEdit only starts in-place editing when the tree's
                // LabelEdit is on.
                this.folderView.FolderTreeView.SelectedNode = this.targetNode;
                this.targetNode.BeginEdit();
            }
        }

        private void menuItemAddBookmark_Click(object sender, EventArgs e)
        {
            if (this.targetNode != null)
            {
                // The controller receives the node itself; turning it into a bookmark is up to the
                // event's handlers.
                this.mainController.EventAddBookmarkNode.Request(this.targetNode);
            }
        }
    }
}
