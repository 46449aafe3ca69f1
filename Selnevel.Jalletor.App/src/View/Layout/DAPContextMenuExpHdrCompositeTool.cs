using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Builds the compositing, focus stacking, RAW burst and movie tool entries under a parent menu
    /// item. Which entries appear is decided once, when the menu is built.
    /// </summary>
    public class DAPContextMenuExpHdrCompositeTool : DAPContextMenu
    {
        /// <summary>
        /// Creates the specified main controller.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="parentMenuItem">The parent menu item.</param>
        /// <returns>DAPContextMenuExpHdrCompositeTool</returns>
        public static DAPContextMenuExpHdrCompositeTool Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuExpHdrCompositeTool(mainController, parentMenuItem);
        }

        #region private variable

        private ToolStripMenuItem menuItemExpTool = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemHdrTool = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemHdrPQTool = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemDPRAWTool = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemRAWBurstModeTool = new ToolStripMenuItem();

        private ToolStripMenuItem menuItemFocusStacking = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemFocusStackingBatch = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemFocusStackingTool = new ToolStripMenuItem();

        private ToolStripMenuItem menuItemRawMovieTool = new ToolStripMenuItem();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPContextMenuExpHdrCompositeTool"/> class.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="parentMenuItem">The parent menu item.</param>
        DAPContextMenuExpHdrCompositeTool(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            // Items are configured before they are attached, so each one carries its text,
            // shortcut and handler from the moment it is added.
            InitContextMenu();

            // Each entry is added only when its feature check passes. An entry that fails the
            // check is still configured and registered, but it never shows up in the menu.
            if (JALLETORUtility.EnableExpComposite()) { parentMenuItem.DropDownItems.Add(menuItemExpTool); }
            if (JALLETORUtility.EnabelHDRComposite()) { parentMenuItem.DropDownItems.Add(menuItemHdrTool); }
            // The HDR PQ entry needs both the composite check and the batch check to pass, so
            // either one alone keeps it out of the menu.
            if (JALLETORUtility.EnabelHDRPQComposite() && JALLETORUtility.EnabelHDRPQCompositeBatch()) { parentMenuItem.DropDownItems.Add(menuItemHdrPQTool); }
            if (JALLETORUtility.EnableDPRAWTool()) { parentMenuItem.DropDownItems.Add(menuItemDPRAWTool); }
            if (JALLETORUtility.EnableRAWBurstModeTool()) { parentMenuItem.DropDownItems.Add(menuItemRAWBurstModeTool); }

            // Only the parent focus stacking item is added here, with the batch and tool entries
            // as its children. Both feature checks must pass, otherwise neither child is
            // reachable.
            if (JALLETORUtility.EnableFocusStackingBatch() && JALLETORUtility.EnableFocusStackingTool()) { parentMenuItem.DropDownItems.Add(menuItemFocusStacking); }

            if (JALLETORUtility.EnableRawMovieTool()) { parentMenuItem.DropDownItems.Add(menuItemRawMovieTool); }
        }

        #region EventHandler

        /// <summary>
        /// Handles the Click event of the menuItemExpTool control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemExpTool_Click(object sender, EventArgs e)
        {
            mainController.EventExecuteExpTool.Request();
        }

        /// <summary>
        /// Handles the Click event of the menuItemHdrTool control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemHdrTool_Click(object sender, EventArgs e)
        {
            mainController.EventExecuteHDRTool.Request();
        }

        /// <summary>
        /// Handles the Click event of the menuItemHdrPQTool control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemHdrPQTool_Click(object sender, EventArgs e)
        {
            mainController.EventExecuteHDRPQTool.Request();
        }

        /// <summary>
        /// Handles the Click event of the menuItemDPRAWTool control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemDPRAWTool_Click(object sender, EventArgs e)
        {
            // The menu state only requires a focused thumbnail, not a DPRAW file. The file type is
            // therefore checked at click time, and the user gets a warning instead of the tool
            // starting.
            if (!mainController.FocusThumbnail.IsDPRAWFile)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703, MessageBoxIcon.Exclamation);
                return; 
            }

            mainController.EventExecuteDPRAWTool.Request();
        }

        /// <summary>
        /// Handles the Click event of the menuItemRAWBurstModeTool control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemRAWBurstModeTool_Click(object sender, EventArgs e)
        {
            // As with DPRAW, the burst mode file type is checked only when the item is clicked,
            // because the disable conditions cannot test it.
            if (!mainController.FocusThumbnail.IsRAWBurstModeFile)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1504, MessageBoxIcon.Exclamation);
                return;
            }

            mainController.EventExecuteRAWBurstModeTool.Request();
        }

        /// <summary>
        /// Handles the Click event of the menuItemFocusStackingBatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemFocusStackingBatch_Click(object sender, EventArgs e)
        {
            this.mainController.EventExecuteFocusStackingBatch.Request();
        }

        /// <summary>
        /// Handles the Click event of the menuItemFocusStackingTool control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemFocusStackingTool_Click(object sender, EventArgs e)
        {
            this.mainController.EventExecuteFocusStackingTool.Request();
        }

        /// <summary>
        /// Handles the Click event of the menuItemRawMovieTool control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemRawMovieTool_Click(object sender, EventArgs e)
        {
            this.mainController.EventExecuteRawMovieTool.Request();
        }

        #endregion

        #region public method

        /// <summary>
        /// Inits the context menu.
        /// </summary>
        void InitContextMenu()
        {
            // The first four entries all share the name "menuItemRenameTool". Any lookup by name
            // will match more than one item.
            SetMenuItemInfo(menuItemExpTool, "menuItemRenameTool", DAPStrings.Properties.Resources.LOCAL1088, Keys.X | Keys.Alt, null, this.menuItemExpTool_Click);
            SetMenuItemInfo(menuItemHdrTool, "menuItemRenameTool", DAPStrings.Properties.Resources.LOCAL1463, Keys.Y | Keys.Alt, null, this.menuItemHdrTool_Click);
            // Shift+Alt+O, unlike the single-modifier Alt+X and Alt+Y above.
            SetMenuItemInfo(menuItemHdrPQTool, "menuItemRenameTool", DAPStrings.Properties.Resources.LOCAL1668, Keys.O | Keys.Shift | Keys.Alt, null, this.menuItemHdrPQTool_Click);
            SetMenuItemInfo(menuItemDPRAWTool, "menuItemRenameTool", DAPStrings.Properties.Resources.LOCAL1222, Keys.D | Keys.Alt, null, this.menuItemDPRAWTool_Click);
            SetMenuItemInfo(menuItemRAWBurstModeTool, "menuItemRAWBurstModeTool", DAPStrings.Properties.Resources.LOCAL1430, Keys.B | Keys.Alt, null, this.menuItemRAWBurstModeTool_Click);

            // Focus Stacking Tool.
            SetSubMenuItemInfo(this.menuItemFocusStacking, "menuItemFocusStacking", DAPStrings.Properties.Resources.LOCAL1484,
                new ToolStripMenuItem[] { menuItemFocusStackingBatch, menuItemFocusStackingTool });
            // Shift+Alt+B, kept apart from the Alt+B used by the RAW burst entry.
            SetMenuItemInfo(this.menuItemFocusStackingBatch, "menuItemFocusStackingBatch", DAPStrings.Properties.Resources.LOCAL1468,
                shortcutKeys: Keys.B | Keys.Shift | Keys.Alt,
                toolTip: null,
                eventHandler: this.menuItemFocusStackingBatch_Click);
            SetMenuItemInfo(this.menuItemFocusStackingTool, "menuItemFocusStackingTool", DAPStrings.Properties.Resources.LOCAL1469,
                shortcutKeys: Keys.M | Keys.Shift | Keys.Alt,
                toolTip: null,
                eventHandler: this.menuItemFocusStackingTool_Click);

            SetMenuItemInfo(menuItemRawMovieTool, "menuItemRawMovieTool", DAPStrings.Properties.Resources.LOCAL1538, Keys.R | Keys.Shift | Keys.Alt, null, this.menuItemRawMovieTool_Click);

            // Composite tools are disabled only in quick check mode or with no focused thumbnail.
            // The DPRAW, burst, stacking and movie tools are also disabled in crop/rotate, copy
            // stamp and partial adjustment modes.
            RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[] { menuItemExpTool });
            RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[] { menuItemHdrTool });
            RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[] { menuItemHdrPQTool });
            RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsCopyStamp | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[] { menuItemDPRAWTool });
            RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsCopyStamp | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[] { menuItemRAWBurstModeTool });

            // Focus Stacking Tool.
            RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsCopyStamp | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[] { menuItemFocusStackingBatch });
            RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsCopyStamp | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[] { menuItemFocusStackingTool });

            RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsCopyStamp | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[] { menuItemRawMovieTool });
        }

        #endregion
    }
}
