using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Adds the add-on processing tool entry. The entry is always added but is enabled only when
    /// the feature check passes.
    /// </summary>
    public class DAPContextMenuExtensionTools : DAPContextMenu
    {
        /// <summary>
        /// Creates the specified main controller.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="parentMenuItem">The parent menu item.</param>
        /// <returns>DAPContextMenuExtensionTools</returns>
        public static DAPContextMenuExtensionTools Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuExtensionTools(mainController, parentMenuItem);
        }

        #region private variable

        private ToolStripMenuItem menuItemDLTool = new ToolStripMenuItem();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPContextMenuExtensionTools"/> class.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="parentMenuItem">The parent menu item.</param>
        DAPContextMenuExtensionTools(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            InitContextMenu();
            // Added regardless of the feature check, so the entry stays visible even when it is
            // disabled.
            parentMenuItem.DropDownItems.Add(menuItemDLTool);
        }

        #region EventHandler

        /// <summary>
        /// Handles the Click event of the menuItemDLTool control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemDLTool_Click(object sender, EventArgs e)
        {
            mainController.EventExecuteExtensionDLTool.Request();
        }

        #endregion
        #region public method

        /// <summary>
        /// Inits the context menu.
        /// </summary>
        void InitContextMenu()
        {
            // The label is built by inserting one resource string into the format of another, so
            // the format string must contain a {0} placeholder.
            this.SetMenuItemInfo(this.menuItemDLTool, "menuItemDeepLearningTool", string.Format(Resources.LOCAL1692, Resources.LOCAL1691), null, null, this.menuItemDLTool_Click);
            // Registration is skipped when the feature is off. If it were registered, the disable
            // logic could re-enable the item, which it would not otherwise do.
            if (JALLETORUtility.EnableExtensionDLTool())
            {
                RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsCopyStamp | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[] { this.menuItemDLTool });
            }
            else
            {
                this.menuItemDLTool.Enabled = false;
            }
        }
        #endregion
    }
}
