/*
 * Builds a pane submenu with Top, Left, Right and Bottom items under a given parent menu item.
 * Each item's check mark is kept in step with pane-checked notifications from the controller.
 * Every item's Tag holds a Tuple of the last notified checked state and this menu, so a disabled
 * item can show unchecked while its state is kept, and the shared enable callback restores the
 * mark when the item is re-enabled. Clicking an item sends two controller requests carrying the
 * pane's name; the Bottom item may redirect to the left pane and also requests the thumbnail
 * control panel.
 */
namespace Selnevel.Jalletor.App.View.Layout.ContextMenu
{
    using Selnevel.Jalletor.App.Controller;
    using Selnevel.Jalletor.App.Utility;
    using Selnevel.Jalletor.App.View.Window;
    using DAPStrings.Properties;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// weڊ@ӓt̃Rtg֘AȃR[hQƊReN^
    /// </summary>
    public class DAPContextMenuPane : DAPContextMenu
    {
        /// <summary>
        /// EPane̓I
        /// </summary>
        private ToolStripMenuItem menuItemPane = new ToolStripMenuItem();

        /// <summary>
        /// EPane[Top]
        /// </summary>
        private ToolStripMenuItem menuItemTopPane = new ToolStripMenuItem();

        /// <summary>
        /// EPane[Left]
        /// </summary>
        private ToolStripMenuItem menuItemLeftPane = new ToolStripMenuItem();

        /// <summary>
        /// EPane[Right]
        /// </summary>
        private ToolStripMenuItem menuItemRightPane = new ToolStripMenuItem();

        /// <summary>
        /// EPane[Bottom]
        /// </summary>
        private ToolStripMenuItem menuItemBottomPane = new ToolStripMenuItem();

        /// <summary>
        /// eqjb[ɓoo悤NeNȂ̂choB
        /// </summary>
        private DAPContextMenuPane(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            // InitContextMenu runs first so the Tag tuples exist before the notification handler,
            // which casts them, is registered.
            this.InitContextMenu();
            this.AddNotifyEventHandler();
            // Only the top-level Pane item is attached to the parent; the four pane items sit
            // under it as its submenu.
            parentMenuItem.DropDownItems.Add(this.menuItemPane);
        }

        /// <summary>
        /// weڊ@ӓt̃Rtg֘AȃR[h𐶐
        /// </summary>
        /// <param name="mainController">C󋵂peR}hReN^</param>
        /// <param name="parentMenuItem">eqjb[ɓo悤NeNȂ̂chotB
        /// </param>
        public static DAPContextMenuPane Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            // The constructor is private, so instances come only through this factory, which also
            // attaches the menu to parentMenuItem.
            return new DAPContextMenuPane(mainController, parentMenuItem);
        }

        /// <summary>
        /// EPane[Top]ݒ菈
        /// </summary>
        private void menuItemTopPane_Click(object sender, EventArgs e)
        {
            // I[peRg[폜鐄ݒ
            const string TopPane = "TopPane";
            // The hide-change request is sent before the checked request; the other pane items
            // keep the same order.
            this.mainController.EventContextMenuPaneHideChanged.Request(TopPane);
            // EKC[s`FbNAE̕rp̂߁A
            // EPanẽCxgɍœKɍs
            this.mainController.EventContextMenuPaneChecked.Request(TopPane);
        }

        /// <summary>
        /// EPane[Left]ݒ菈
        /// </summary>
        private void menuItemLeftPane_Click(object sender, EventArgs e)
        {
            // I[peRg[폜鐄ݒ
            const string LeftPane = "LeftPane";
            this.mainController.EventContextMenuPaneHideChanged.Request(LeftPane);
            // EKC[s`FbNAE̕rp̂߁A
            // EPanẽCxgɍœKɍs
            this.mainController.EventContextMenuPaneChecked.Request(LeftPane);
        }

        /// <summary>
        /// EPane[Right]ݒ菈
        /// </summary>
        private void menuItemRightPane_Click(object sender, EventArgs e)
        {
            // I[peRg[폜鐄ݒ
            const string RightPane = "RightPane";
            this.mainController.EventContextMenuPaneHideChanged.Request(RightPane);
            // EKC[s`FbNAE̕rp̂߁A
            // EPanẽCxgɍœKɍs
            this.mainController.EventContextMenuPaneChecked.Request(RightPane);
        }

        /// <summary>
        /// EPane[Bottom]ݒ菈
        /// </summary>
        private void menuItemBottomPane_Click(object sender, EventArgs e)
        {
            string bottomPane = "BottomPane";
            // In the QuickMultiLeft layout the Bottom item acts on the pane named "LeftPane", so
            // both requests below carry that name instead of "BottomPane".
            if (DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.QuickMultiLeft)
            {
                bottomPane = "LeftPane";
            }

            // I[peRg[폜鐄ݒ
            this.mainController.EventContextMenuPaneHideChanged.Request(bottomPane);
            // EKC[s`FbNAE̕rp̂߁A
            // EPanẽCxgɍœKɍs
            this.mainController.EventContextMenuPaneChecked.Request(bottomPane);

            // Only the Bottom item also asks for the thumbnail control panel's visibility to
            // change, after both pane requests and in every layout.
            this.mainController.EventContextMenuControlPanelVisibleChanged.Request(DAPControlPanelType.Thumbnail);
        }

        /// <summary>
        /// Rg[pCߒ
        /// </summary>
        private void InitContextMenu()
        {
            // All five tags start unchecked; NotifyContextMenuPaneChecked and the enable callback
            // both cast Tag to Tuple<bool, DAPContextMenuPane>, so these must be set before either
            // can run.
            this.menuItemPane.Tag = Tuple.Create(false, this);
            this.menuItemTopPane.Tag = Tuple.Create(false, this);
            this.menuItemLeftPane.Tag = Tuple.Create(false, this);
            this.menuItemRightPane.Tag = Tuple.Create(false, this);
            this.menuItemBottomPane.Tag = Tuple.Create(false, this);

            // Puts the four pane items under menuItemPane as its submenu.
            this.SetSubMenuItemInfo(
                this.menuItemPane,
                "menuItemPane",
                Resources.LOCAL0067,
                new[]
                {
                    this.menuItemTopPane,
                    this.menuItemLeftPane,
                    this.menuItemRightPane,
                    this.menuItemBottomPane
                });

            this.SetMenuItemInfo(
                this.menuItemTopPane,
                "menuItemTopPane",
                Resources.LOCAL0068,
                null,
                String.Empty,
                this.menuItemTopPane_Click);

            this.SetMenuItemInfo(
                this.menuItemLeftPane,
                "menuItemLeftPane",
                Resources.LOCAL0069,
                null,
                String.Empty,
                this.menuItemLeftPane_Click);

            this.SetMenuItemInfo(
                this.menuItemRightPane,
                "menuItemRightPane",
                Resources.LOCAL0070,
                null,
                String.Empty,
                this.menuItemRightPane_Click);

            this.SetMenuItemInfo(
                this.menuItemBottomPane,
                "menuItemBottomPane",
                Resources.LOCAL0071,
                null,
                String.Empty,
                this.menuItemBottomPane_Click);

            // Shared by all four pane items despite its name. On disable the item is unchecked; on
            // enable its check mark is restored from the Tag's stored state, so a pane notified as
            // checked while its item was disabled shows checked again once enabled.
            Action<ToolStripMenuItem, bool> CheckedChanged_MenuItemTopPane = (menuItem, enable) =>
            {
                if (enable && (menuItem.Tag != null))
                {
                    // DisableԂ`FbNƊyȈׁ̃^OLĂ
                    if (menuItem.Tag is Tuple<bool, DAPContextMenuPane>)
                    {
                        menuItem.Checked = ((Tuple<bool, DAPContextMenuPane>)menuItem.Tag).Item1;
                    }
                }
                else if (!enable)
                {
                    menuItem.Checked = false;
                }
            };
            // Each pane item gets its own set of condition flags, combined with bitwise OR, and
            // the same check-restoring callback.
            this.RegisterDisableMenuItem(
                DAPTargetDisableConditions.QuickCheckMode
                | DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow,
                CheckedChanged_MenuItemTopPane,
                this.menuItemTopPane);

            this.RegisterDisableMenuItem(
                DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow
                | DAPTargetDisableConditions.SelectEditMulti1AndQuickCheckMulti1,
                CheckedChanged_MenuItemTopPane,
                this.menuItemLeftPane);

            this.RegisterDisableMenuItem(
                DAPTargetDisableConditions.ActiveWindowIsNoControlToolPalette
                | DAPTargetDisableConditions.RightPaneNoDockingItem,
                CheckedChanged_MenuItemTopPane,
                this.menuItemRightPane);

            this.RegisterDisableMenuItem(
                DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow
                | DAPTargetDisableConditions.Multi2Layout
                | DAPTargetDisableConditions.ThumbnailSinglePreviewLayout
                | DAPTargetDisableConditions.ThumbnailMultiPreviewLayout,
                CheckedChanged_MenuItemTopPane,
                this.menuItemBottomPane);
        }

        /// <summary>
        /// ʒm֐ւ̓o^Ă
        /// </summary>
        private void AddNotifyEventHandler()
        {
            // Pane-checked notifications update the items only after this subscription.
            this.mainController.EventContextMenuPaneChecked.Notify += this.NotifyContextMenuPaneChecked;
        }

        #region ʒm֐[CxgLbNz

        /// <summary>
        /// EPane`FbNԒʒm֐
        /// </summary>
        private void NotifyContextMenuPaneChecked(string paneName, bool check)
        {
            // `FbÑpl̃j[TuCăCPanẽCxgt
            var menuItem = paneName == "TopPane" ? this.menuItemTopPane :
                           paneName == "LeftPane" ? this.menuItemLeftPane :
                           paneName == "RightPane" ? this.menuItemRightPane :
                           paneName == "BottomPane" ? this.menuItemBottomPane : (ToolStripMenuItem)null;
            // Names other than the four pane names map to null and are ignored.
            if (menuItem != null)
            {
                // The new state is always stored in the Tag, keeping the menu reference, so it
                // survives while the item is disabled.
                menuItem.Tag = Tuple.Create(check, ((Tuple<bool, DAPContextMenuPane>)menuItem.Tag).Item2);
                // RẼ`FbNذłˁ@ڂZbgpƂĂ͎Ă͂Ȃ
                if (menuItem.Enabled)
                {
                    // A disabled item keeps its check mark off; the stored state is applied when
                    // the enable callback runs.
                    menuItem.Checked = check;
                }
            }
        }
        #endregion
    }
}
