using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Implementation to thumbnail display of AF frame
    /// </summary>
    public class DAPContextMenuThumbnailAFFrame : DAPContextMenu
    {
        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem menuItemThumbnailAFFrame = new ToolStripMenuItem();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController">DAMConroller</param>
        /// <param name="parentMenuItem">parent menu item</param>
        private DAPContextMenuThumbnailAFFrame(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            // Set up and subscribe before attaching the item, as the thumbnail-size menu does.
            this.InitContextMenu();
            this.AddNotifyEventHandler();
            // A single toggle item, so Add is used instead of AddRange.
            parentMenuItem.DropDownItems.Add(this.menuItemThumbnailAFFrame);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController">DAMController</param>
        /// <param name="parentMenuItem">parent menu item</param>
        private DAPContextMenuThumbnailAFFrame(DAPController mainController, ContextMenuStrip parentMenuItem)
            : base(mainController)
        {
            this.InitContextMenu();
            this.AddNotifyEventHandler();
            //coverity FALSE:parentMenuItem.Items.Add accepts ToolStripItem type argument
            parentMenuItem.Items.Add(this.menuItemThumbnailAFFrame);
        }

        /// <summary>
        /// make the instance of this class
        /// </summary>
        /// <param name="mainController">DAMController</param>
        /// <param name="parentMenuItem">parent menu item</param>
        /// <returns>contextMenuSize</returns>
        public static DAPContextMenuThumbnailAFFrame Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuThumbnailAFFrame(mainController, parentMenuItem);
        }

        /// <summary>
        /// make the instance of this class
        /// </summary>
        /// <param name="mainController">DAMController</param>
        /// <param name="parentMenuItem">parent menu item</param>
        /// <returns>contextMenuSize</returns>
        public static DAPContextMenuThumbnailAFFrame Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuThumbnailAFFrame(mainController, parentMenuItem);
        }

        /// <summary>
        /// Event when select AF frame menu item
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e"> parameter EventArgs</param>
        private void menuItemAFFrameThumbnail_Click(object sender, EventArgs e)
        {
            // The new state is worked out from the current check mark, not flipped here. If the
            // request is never answered with a notify, the item stays as it was and the next click
            // asks for the same value again.
            bool visible = !this.menuItemThumbnailAFFrame.Checked;
            // The check mark changes only when EventContextMenuThumbnailAFFrameChanged notifies
            // back, so a change from any other source also updates this item.
            this.mainController.EventContextMenuThumbnailAFFrameChanged.Request(visible);
        }

        /// <summary>
        /// The initialization of menu bar menu
        /// </summary>
        private void InitContextMenu()
        {
            // menu item set : display AFFrame by Thumbnail
            this.menuItemThumbnailAFFrame.Tag = this;
            // Ctrl+J toggles the AF frames. The shortcut only fires while the item is enabled and
            // attached to a strip.
            SetMenuItemInfo(
                this.menuItemThumbnailAFFrame,
                "menuItemThumbnailAFFrame",
                DAPStrings.Properties.Resources.LOCAL0112,
                Keys.J | Keys.Control,
                null,
                this.menuItemAFFrameThumbnail_Click);

            // The item is disabled under the same conditions as the thumbnail-size items: table
            // view, or a window other than the main one is active.
            this.RegisterDisableMenuItem(
                DAPTargetDisableConditions.TableView | DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow,
                this.menuItemThumbnailAFFrame);
        }

        /// <summary>
        /// AddNotifyEventHandler
        /// </summary>
        private void AddNotifyEventHandler()
        {
            // This handler is never removed, so the controller keeps this instance alive.
            this.mainController.EventContextMenuThumbnailAFFrameChanged.Notify += this.NotifyContextMenuThumbnailAFFrameChanged;
        }

        /// <summary>
        /// Event when change the display of AFFrame
        /// </summary>
        /// <param name="visible">AFFrame is visible or not</param>
        private void NotifyContextMenuThumbnailAFFrameChanged(bool visible)
        {
            // This is the only place the check state is set, and it uses the value sent by the
            // controller.
            this.menuItemThumbnailAFFrame.Checked = visible;
        }
    }
}
