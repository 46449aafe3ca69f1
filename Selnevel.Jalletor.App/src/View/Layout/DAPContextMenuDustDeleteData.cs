using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Single entry that applies dust removal data through the copy stamp request.
    /// </summary>
    public class DAPContextMenuDustDeleteData : DAPContextMenu
    {
        /// <summary>
        /// Creates the specified main controller.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="parentMenuItem">The parent menu item.</param>
        /// <returns>DAPContextMenuDustDeleteData</returns>
        public static DAPContextMenuDustDeleteData Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuDustDeleteData(mainController, parentMenuItem);
        }

        #region private variable

        private ToolStripMenuItem menuItemDustDeleteData = new ToolStripMenuItem();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPContextMenuDustDeleteData"/> class.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="parentMenuItem">The parent menu item.</param>
        DAPContextMenuDustDeleteData(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            InitContextMenu();

            parentMenuItem.DropDownItems.Add(menuItemDustDeleteData);
        }

        #region EventHandler

        /// <summary>
        /// Handles the Click event of the menuItemDustDeleteData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemDustDeleteData_Click(object sender, EventArgs e)
        {
            mainController.EventCopyStampApplyDDD.Request();
        }
        #endregion
        #region public method

        /// <summary>
        /// Inits the context menu.
        /// </summary>
        void InitContextMenu()
        {
            menuItemDustDeleteData.Tag = this;
            SetMenuItemInfo(menuItemDustDeleteData, "menuItemDustDeleteData", Resources.LOCAL0157, null, null, this.menuItemDustDeleteData_Click);

            // Disabled in copy stamp mode too, even though the request it sends is a copy stamp
            // one.
            RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.SpecialModeIsCopyStamp,
                new ToolStripMenuItem[] { menuItemDustDeleteData });
        }
        #endregion
    }
}
