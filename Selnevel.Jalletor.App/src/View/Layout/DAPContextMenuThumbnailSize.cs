/*
 * Builds two parallel sets of six thumbnail-size menu items, the visible ones and six hidden
 * twins, and attaches both to a parent drop-down or context menu. Clicking any item turns it into
 * a size index from 0 to 5 and passes it to DAPLayoutManager.Instance.ChangeThumbnailSize. The
 * check marks are not set by the click itself but by the controller's EventChangeThumbnailSize
 * notification, which ticks the matching item in both sets. Instances come only from the two
 * Create factories, whose private constructors set up the items, subscribe to the notification and
 * then add the items to the parent.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.DataType;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Implementation to change Thumbnail display size
    /// </summary>
    public class DAPContextMenuThumbnailSize : DAPContextMenu
    {
        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem menuItemThumbnailSize1 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem menuItemThumbnailSize2 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem menuItemThumbnailSize3 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem menuItemThumbnailSize4 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem menuItemThumbnailSize5 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem menuItemThumbnailSize6 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemThumbnailSize1 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemThumbnailSize2 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemThumbnailSize3 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemThumbnailSize4 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemThumbnailSize5 = new ToolStripMenuItem();

        /// <summary>
        /// Menu that's displayed when MenuItemView is Thumbnail
        /// </summary>
        private ToolStripMenuItem hiddenMenuItemThumbnailSize6 = new ToolStripMenuItem();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController">DAMConroller</param>
        /// <param name="parentMenuItem">parent menu item</param>
        private DAPContextMenuThumbnailSize(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            // Items are configured before they are attached, so text, shortcuts, handlers and
            // visibility are already set when the parent first holds them.
            InitContextMenu();
            AddNotifyEventHandler();
            // The visible set is added before the hidden set, so the six hidden items always sit
            // after the six visible ones in the parent's item list.
            parentMenuItem.DropDownItems.AddRange(CreateToolStripItems());
            //coverity FALSE:drop down items is array
            parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItemsHidden());
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController">DAMController</param>
        /// <param name="parentMenuItem">parent menu item</param>
        private DAPContextMenuThumbnailSize(DAPController mainController, ContextMenuStrip parentMenuItem)
            : base(mainController)
        {
            // Same setup order as the drop-down constructor; only the target collection differs
            // (Items rather than DropDownItems).
            InitContextMenu();
            AddNotifyEventHandler();
            // coverity FALSE:parentMenuItem.Items.AddRange accepts array type argument
            parentMenuItem.Items.AddRange(CreateToolStripItems());
            // The hidden twins are added to the same ContextMenuStrip as the visible items, after
            // them.
            parentMenuItem.Items.AddRange(this.CreateToolStripItemsHidden());
        }

        /// <summary>
        /// make the instance of this class
        /// </summary>
        /// <param name="mainController">DAMController</param>
        /// <param name="parentMenuItem">parent menu item</param>
        /// <returns>contextMenuSize</returns>
        public static DAPContextMenuThumbnailSize Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            // Factory for the menu-bar case. The new instance wires itself into parentMenuItem
            // during construction, so the caller gets it back already attached and subscribed.
            return new DAPContextMenuThumbnailSize(mainController, parentMenuItem);
        }

        /// <summary>
        /// make the instance of this class
        /// </summary>
        /// <param name="mainController">DAMController</param>
        /// <param name="parentMenuItem">parent menu item</param>
        /// <returns>contextMenuSize</returns>
        public static DAPContextMenuThumbnailSize Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            // Factory for the context-menu case. It behaves like the drop-down overload, but the
            // items go into the strip's Items collection.
            return new DAPContextMenuThumbnailSize(mainController, parentMenuItem);
        }

        /// <summary>
        /// Event when select thumbnail size menu item
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e"> parameter EventArgs</param>
        private void menuItemThumbnailSize_Click(object sender, System.EventArgs e)
        {
            // Maps the clicked item to a size index by reference comparison. A visible item and
            // its hidden twin give the same value, e.g. hiddenMenuItemThumbnailSize3 gives 2, just
            // like menuItemThumbnailSize3.
            int value;
            if (sender == this.menuItemThumbnailSize1 || sender == this.hiddenMenuItemThumbnailSize1)
            {
                value = 0;
            }

            else if (sender == this.menuItemThumbnailSize2 || sender == this.hiddenMenuItemThumbnailSize2)
            {
                value = 1;
            }

            else if (sender == this.menuItemThumbnailSize3 || sender == this.hiddenMenuItemThumbnailSize3)
            {
                value = 2;
            }

            else if (sender == this.menuItemThumbnailSize4 || sender == this.hiddenMenuItemThumbnailSize4)
            {
                value = 3;
            }

            else if (sender == this.menuItemThumbnailSize5 || sender == this.hiddenMenuItemThumbnailSize5)
            {
                value = 4;
            }

            else if (sender == this.menuItemThumbnailSize6 || sender == this.hiddenMenuItemThumbnailSize6)
            {
                value = 5;
            }
            else
            {
                // Any sender that is not one of the twelve items falls back to index 0, the same
                // as the first size.
                value = 0;
            }

            // The handler does not touch CheckState. The check marks change only when the
            // controller raises EventChangeThumbnailSize and NotifyChangeThumbnailSize runs.
            DAPLayoutManager.Instance.ChangeThumbnailSize(value, false);
        }

        /// <summary>
        /// The initialization of menu bar menu
        /// </summary>
        private void InitContextMenu()
        {
            // menu item set : Thumbnail
            this.menuItemThumbnailSize1.Tag = this;
            // Every item, hidden or visible, stores this instance in Tag, so code holding only a
            // menu item can reach the object that owns it.
            this.menuItemThumbnailSize2.Tag = this;
            this.menuItemThumbnailSize3.Tag = this;
            this.menuItemThumbnailSize4.Tag = this;
            this.menuItemThumbnailSize5.Tag = this;
            this.menuItemThumbnailSize6.Tag = this;
            this.hiddenMenuItemThumbnailSize1.Tag = this;
            this.hiddenMenuItemThumbnailSize2.Tag = this;
            this.hiddenMenuItemThumbnailSize3.Tag = this;
            this.hiddenMenuItemThumbnailSize4.Tag = this;
            this.hiddenMenuItemThumbnailSize5.Tag = this;
            this.hiddenMenuItemThumbnailSize6.Tag = this;

            // The shortcut flags add up to a digit key. LButton (1) | ShiftKey (16) | Space (32) =
            // 49, which equals Keys.D1, so this item's shortcut is Ctrl+1. The next five items use
            // the same pattern with RButton (2) and MButton (4) to reach 50 to 54, giving Ctrl+2
            // through Ctrl+6.
            SetMenuItemInfo(
                this.menuItemThumbnailSize1,
                "menuItemThumbnailSize1",
                DAPStrings.Properties.Resources.LOCAL0106,
                Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            SetMenuItemInfo(
                this.menuItemThumbnailSize2,
                "menuItemThumbnailSize2",
                DAPStrings.Properties.Resources.LOCAL0107,
                Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            SetMenuItemInfo(
                this.menuItemThumbnailSize3,
                "menuItemThumbnailSize3",
                DAPStrings.Properties.Resources.LOCAL0108,
                Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            SetMenuItemInfo(
                this.menuItemThumbnailSize4,
                "menuItemThumbnailSize4",
                DAPStrings.Properties.Resources.LOCAL0109,
                Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            SetMenuItemInfo(
                this.menuItemThumbnailSize5,
                "menuItemThumbnailSize5",
                DAPStrings.Properties.Resources.LOCAL0110,
                Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            SetMenuItemInfo(
                this.menuItemThumbnailSize6,
                "menuItemThumbnailSize6",
                DAPStrings.Properties.Resources.LOCAL0111,
                Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            // The hidden twins reuse the visible items' resource texts (LOCAL0106 to LOCAL0111)
            // and the same click handler, but carry Ctrl+NumPad1 to Ctrl+NumPad6 as their
            // shortcuts.
            SetMenuItemInfo(
                this.hiddenMenuItemThumbnailSize1,
                "hiddenMenuItemThumbnailSize1",
                DAPStrings.Properties.Resources.LOCAL0106,
                Keys.NumPad1 | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            SetMenuItemInfo(
                this.hiddenMenuItemThumbnailSize2,
                "hiddenMenuItemThumbnailSize2",
                DAPStrings.Properties.Resources.LOCAL0107,
                Keys.NumPad2 | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            SetMenuItemInfo(
                this.hiddenMenuItemThumbnailSize3,
                "hiddenMenuItemThumbnailSize3",
                DAPStrings.Properties.Resources.LOCAL0108,
                Keys.NumPad3 | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            SetMenuItemInfo(
                this.hiddenMenuItemThumbnailSize4,
                "hiddenMenuItemThumbnailSize4",
                DAPStrings.Properties.Resources.LOCAL0109,
                Keys.NumPad4 | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            SetMenuItemInfo(
                this.hiddenMenuItemThumbnailSize5,
                "hiddenMenuItemThumbnailSize5",
                DAPStrings.Properties.Resources.LOCAL0110,
                Keys.NumPad5 | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            SetMenuItemInfo(
                this.hiddenMenuItemThumbnailSize6,
                "hiddenMenuItemThumbnailSize6",
                DAPStrings.Properties.Resources.LOCAL0111,
                Keys.NumPad6 | Keys.Control,
                null,
                this.menuItemThumbnailSize_Click);
            // Hiding is done after SetMenuItemInfo, so the hidden items keep their shortcut and
            // handler setup but are not shown in the menu.
            this.hiddenMenuItemThumbnailSize1.Visible = false;
            this.hiddenMenuItemThumbnailSize2.Visible = false;
            this.hiddenMenuItemThumbnailSize3.Visible = false;
            this.hiddenMenuItemThumbnailSize4.Visible = false;
            this.hiddenMenuItemThumbnailSize5.Visible = false;
            this.hiddenMenuItemThumbnailSize6.Visible = false;
            // All twelve items, hidden twins included, are handed to the base class under the same
            // TableView and ActiveWindowIsExceptMainWindow conditions, so neither set can stay
            // enabled while the other is disabled.
            this.RegisterDisableMenuItem(
                DAPTargetDisableConditions.TableView |
                    DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow,
                this.menuItemThumbnailSize1,
                this.menuItemThumbnailSize2,
                this.menuItemThumbnailSize3,
                this.menuItemThumbnailSize4,
                this.menuItemThumbnailSize5,
                this.menuItemThumbnailSize6,
                this.hiddenMenuItemThumbnailSize1,
                this.hiddenMenuItemThumbnailSize2,
                this.hiddenMenuItemThumbnailSize3,
                this.hiddenMenuItemThumbnailSize4,
                this.hiddenMenuItemThumbnailSize5,
                this.hiddenMenuItemThumbnailSize6);
        }

        /// <summary>
        /// make the menu instances
        /// </summary>
        /// <returns>ToolStripItem object</returns>
        private ToolStripItem[] CreateToolStripItems()
        {
            // The array is created as ToolStripMenuItem[] and returned as ToolStripItem[] through
            // array covariance. AddRange accepts it, but storing a different ToolStripItem subtype
            // into this array would throw ArrayTypeMismatchException. The order here, size 1 to 6,
            // is the order the items appear in the parent.
            ToolStripItem[] items = new ToolStripMenuItem[]
                {
                    this.menuItemThumbnailSize1,
                    this.menuItemThumbnailSize2,
                    this.menuItemThumbnailSize3,
                    this.menuItemThumbnailSize4,
                    this.menuItemThumbnailSize5,
                    this.menuItemThumbnailSize6
                };

            return items;
        }

        /// <summary>
        /// make the menu instances for hidden
        /// </summary>
        /// <returns>ToolStripItem object</returns>
        private ToolStripItem[] CreateToolStripItemsHidden()
        {
            // Same covariant array as CreateToolStripItems but holding the hidden twins. Each call
            // builds a new array around the same twelve field instances; no new menu items are
            // created.
            ToolStripItem[] items = new ToolStripMenuItem[]
                {
                    this.hiddenMenuItemThumbnailSize1,
                    this.hiddenMenuItemThumbnailSize2,
                    this.hiddenMenuItemThumbnailSize3,
                    this.hiddenMenuItemThumbnailSize4,
                    this.hiddenMenuItemThumbnailSize5,
                    this.hiddenMenuItemThumbnailSize6
                };

            return items;
        }

        /// <summary>
        /// AddNotifyEventHandler
        /// </summary>
        private void AddNotifyEventHandler()
        {
            // This subscription is what keeps the check marks in line with the current size.
            // Whatever raises EventChangeThumbnailSize, even a change made outside this menu, ends
            // in NotifyChangeThumbnailSize.
            this.mainController.EventChangeThumbnailSize.Notify += this.NotifyChangeThumbnailSize;
        }

        /// <summary>
        /// Event when thumbnail disiplayed size changed
        /// </summary>
        /// <param name="value">display thumbnail image size 0-5</param>
        private void NotifyChangeThumbnailSize(int value)
        {
            // Exactly one visible item is checked for a value from 0 to 5. For example, value 3
            // checks only menuItemThumbnailSize4. A value outside that range leaves all six
            // unchecked.
            this.menuItemThumbnailSize1.CheckState = ((value == 0) ? CheckState.Checked : CheckState.Unchecked);
            this.menuItemThumbnailSize2.CheckState = ((value == 1) ? CheckState.Checked : CheckState.Unchecked);
            this.menuItemThumbnailSize3.CheckState = ((value == 2) ? CheckState.Checked : CheckState.Unchecked);
            this.menuItemThumbnailSize4.CheckState = ((value == 3) ? CheckState.Checked : CheckState.Unchecked);
            this.menuItemThumbnailSize5.CheckState = ((value == 4) ? CheckState.Checked : CheckState.Unchecked);
            this.menuItemThumbnailSize6.CheckState = ((value == 5) ? CheckState.Checked : CheckState.Unchecked);
            // The hidden twins get the same check pattern as the visible items, so both sets show
            // the same size whichever set was clicked.
            this.hiddenMenuItemThumbnailSize1.CheckState = ((value == 0) ? CheckState.Checked : CheckState.Unchecked);
            this.hiddenMenuItemThumbnailSize2.CheckState = ((value == 1) ? CheckState.Checked : CheckState.Unchecked);
            this.hiddenMenuItemThumbnailSize3.CheckState = ((value == 2) ? CheckState.Checked : CheckState.Unchecked);
            this.hiddenMenuItemThumbnailSize4.CheckState = ((value == 3) ? CheckState.Checked : CheckState.Unchecked);
            this.hiddenMenuItemThumbnailSize5.CheckState = ((value == 4) ? CheckState.Checked : CheckState.Unchecked);
            this.hiddenMenuItemThumbnailSize6.CheckState = ((value == 5) ? CheckState.Checked : CheckState.Unchecked);
        }
    }
}
