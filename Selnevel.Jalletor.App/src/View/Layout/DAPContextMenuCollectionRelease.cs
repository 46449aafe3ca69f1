using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Entry that removes the selected images from a collection. It can be attached either to a
    /// submenu or directly to a top-level context menu strip.
    /// </summary>
    public class DAPContextMenuCollectionRelease : DAPContextMenu
    {
        /// <summary>
        /// Creates the specified main controller.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="parentMenuItem">The parent menu item.</param>
        /// <returns>DAPContextMenuCollectionRelease</returns>
        public static DAPContextMenuCollectionRelease Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            return new DAPContextMenuCollectionRelease(mainController, parentMenuItem, isPreviewWindow);
        }

        /// <summary>
        /// Overload for a top-level context menu. It always uses the non-preview setup, so the
        /// disable conditions are registered.
        /// </summary>
        public static DAPContextMenuCollectionRelease Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuCollectionRelease(mainController, parentMenuItem);
        }

        #region private variable

        private ToolStripMenuItem menuItemCollectionSelectedImageRelease = new ToolStripMenuItem();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPContextMenuCollectionRelease"/> class.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="parentMenuItem">The parent menu item.</param>
        /// <param name="isPreviewWindow">if set to <c>true</c> [is preview window].</param>
        DAPContextMenuCollectionRelease(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
            : base(mainController)
        {
            InitContextMenu(isPreviewWindow);

            parentMenuItem.DropDownItems.Add(menuItemCollectionSelectedImageRelease);
        }

        DAPContextMenuCollectionRelease(DAPController mainController, ContextMenuStrip parentMenuItem)
            : base(mainController)
        {
            // Passes false so the item follows the registered disable conditions instead of being
            // permanently disabled.
            InitContextMenu(false);

            parentMenuItem.Items.Add(menuItemCollectionSelectedImageRelease);
        }

        #region EventHandler

        /// <summary>
        /// Handles the Click event of the menuItemCollectionSelectedImageRelease control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemCollectionSelectedImageRelease_Click(object sender, EventArgs e)
        {
            mainController.EventRemoveSelectedItemFromCollection.Request();
        }
        #endregion

        #region public method

        /// <summary>
        /// Inits the context menu.
        /// </summary>
        /// <param name="isPreviewWindow">if set to <c>true</c> [is preview window].</param>
        void InitContextMenu(bool isPreviewWindow)
        {
            menuItemCollectionSelectedImageRelease.Tag = this;
            this.SetMenuItemInfo(menuItemCollectionSelectedImageRelease, "menuItemCollectionSelectedImageRelease", Resources.LOCAL0032, Keys.G | Keys.Shift | Keys.Control, null, this.menuItemCollectionSelectedImageRelease_Click);

            // In the preview window the item is disabled for good and never registered, so no mode
            // change enables it.
            if (isPreviewWindow)
            {
                menuItemCollectionSelectedImageRelease.Enabled = false;
            }
            else
            {
                // Enabled only with a focused thumbnail while a collection is listed; it is
                // disabled for the cloud box list and for any non-collection list.
                RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.ThumbnailListCloudBox | DAPTargetDisableConditions.ThumbnailListExceptCollection,
                    new ToolStripMenuItem[] { menuItemCollectionSelectedImageRelease });
            }
        }
        #endregion
    }
}
