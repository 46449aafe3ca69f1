/*
 * Builds the Paste menu item, which pastes files or folders from the clipboard into the folder
 * selected in the tree. The selected folder path is tracked from the controller's tree-selection
 * notification and read when the item is clicked. The click handler reads the clipboard, stops
 * thumbnail processing for the affected paths, and then asks the controller to move or copy the
 * files into that folder.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Framework;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Windows.Forms;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    public class DAPContextMenuPaste : DAPContextMenu
    {
        private ToolStripMenuItem menuItemPaste = new ToolStripMenuItem();
        /// <summary>
        /// Paste destination; it is empty until a tree node is reported as selected, and again
        /// after a null node is reported.
        /// </summary>
        private string selectedFolderPath = string.Empty;

        private DAPContextMenuPaste(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow) : base(mainController)
        {
            this.InitContextMenu(isPreviewWindow);
            this.AddNotifyEventHandler();
            parentMenuItem.DropDownItems.Add(this.menuItemPaste);
        }

        private DAPContextMenuPaste(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
        {
            this.InitContextMenu(false);
            this.AddNotifyEventHandler();
            parentMenuItem.Items.Add(this.menuItemPaste);
        }

        public static DAPContextMenuPaste Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            return new DAPContextMenuPaste(mainController, parentMenuItem, isPreviewWindow);
        }

        public static DAPContextMenuPaste Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuPaste(mainController, parentMenuItem);
        }

        private void menuItemPaste_Click(object sender, EventArgs e)
        {
            string[] printDataArray = null;
            DragDropEffects dragDrop = DragDropEffects.None;
            // Returns early when the clipboard yields nothing to paste, so no controller request
            // is made.
            if(!DAPFileUtility.GetPasteFileOrFolderFromClipboard(out printDataArray, out dragDrop))
            {
                return;
            }
            // Thumbnail processing for the destination and the incoming paths is stopped before
            // any file operation starts.
            this.mainController.EventStopThumbnailProcessing.Request(this.selectedFolderPath, printDataArray);
            // Only a Move effect moves the files; any other effect, including None, falls through
            // to copying.
            if(dragDrop == DragDropEffects.Move)
            {
                this.mainController.EventMoveFiles.Request(DAPMainWindow.Instance.Handle, printDataArray, this.selectedFolderPath, true);
                // Clearing after a move means a cut can be pasted only once, while copied paths
                // stay on the clipboard for repeated pastes.
                Clipboard.Clear();
            }
            else
            {
                this.mainController.EventCopyFiles.Request(DAPMainWindow.Instance.Handle, printDataArray, this.selectedFolderPath, true);
            }
        }

        private void InitContextMenu(bool isPreviewWindow)
        {
            this.menuItemPaste.Tag = this;

            this.SetMenuItemInfo(this.menuItemPaste, "menuItemPaste", Resources.LOCAL0043, Keys.V | Keys.Control, string.Empty, this.menuItemPaste_Click);

            if (isPreviewWindow)
            {
                this.menuItemPaste.Enabled = false;
            }
            else
            {
                // Besides the editing modes, the item is disabled when folder or thumbnail
                // clipboard data is missing, or when the selected node has no valid real path.
                this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.NoClipBoardDataFolder | DAPTargetDisableConditions.NoClipBoardDataThumbnail | DAPTargetDisableConditions.ThumbnailListCollection | DAPTargetDisableConditions.IsBookmarkOperationalObject | DAPTargetDisableConditions.SelectedInvalidRealPathNode, this.menuItemPaste);
            }
        }

        private void AddNotifyEventHandler()
        {
            this.mainController.EventSelectedTreeNodeChanged.Notify += NotifySelectedTreeNodeChanged;
        }

        private void NotifySelectedTreeNodeChanged(TreeNode node, DAPReasonForChangedTreeNode reasonForChanged, bool folderChanged)
        {
            this.selectedFolderPath = node != null ? node.GetRealPath() : string.Empty;
        }
    }
}
