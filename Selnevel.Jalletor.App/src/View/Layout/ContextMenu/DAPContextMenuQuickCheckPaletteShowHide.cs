/*
 * Adds three palette items, navigator, histogram and QCT, directly to a context menu strip, each
 * wired to one shared click handler. The handler turns the clicked item into a palette name and
 * sends it to the controller's palette show/hide event with false as the second argument. No
 * disable conditions are registered for these items.
 */
namespace Selnevel.Jalletor.App.View.Layout.ContextMenu
{
    using Selnevel.Jalletor.App.Controller;
    using Selnevel.Jalletor.App.Utility;
    using System;
    using System.Windows.Forms;
    using DAPStrings.Properties;
    using Selnevel.Jalletor.App.Model;

    /// <summary>
    /// QuickCheckMode pȌRg[pƂ
    /// ͈͓rpւ̓RNXB
    /// </summary>
    public class DAPContextMenuQuickCheckPaletteShowHide : DAPContextMenu
    {
        /// <summary>
        /// EPreview
        /// </summary>
        private ToolStripMenuItem menuItemNavigatorPalette = new ToolStripMenuItem();

        /// <summary>
        /// EHistogram
        /// </summary>
        private ToolStripMenuItem menuItemHistogramPalette = new ToolStripMenuItem();

        /// <summary>
        /// EQCT
        /// </summary>
        private ToolStripMenuItem menuItemQctPalette = new ToolStripMenuItem();

        /// <summary>
        /// QuickCheckModeظŖג񂹂邽߂̕rpւ̓o^X
        /// QuickCheckModep
        /// </summary>
        /// <param name="mainController">Coreɓn</param>
        /// <param name="parentMenuItem">Rg[Ǌothis</param>
        private DAPContextMenuQuickCheckPaletteShowHide(
            DAPController mainController,
            ContextMenuStrip parentMenuItem)
            : base(mainController)
        {
            // Items are configured before CreateToolStripItems hands them to the parent strip.
            this.InitContextMenu();

            parentMenuItem.Items.AddRange(this.CreateToolStripItems());
        }

        /// <summary>
        /// SÉuŊocKChgɕKvȂbZ[WAbvKł
        /// AȂ񂜂ɍs
        /// </summary>
        /// <param name="mainController">C󋵂peR}hReN^</param>
        /// <param name="parentMenuItem">eqjɓo悤NeNȂ̂this</param>
        public static DAPContextMenuQuickCheckPaletteShowHide Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            // The constructor is private; this factory builds the menu and adds its items to
            // parentMenuItem in one step.
            return new DAPContextMenuQuickCheckPaletteShowHide(mainController, parentMenuItem);
        }

        /// <summary>
        /// ErBA}QC^(GBTԂɐ㏸
        /// C쐬
        /// </summary>
        private void menuItemPalette_Click(object sender, EventArgs e)
        {
            // Any sender other than the navigator and histogram items maps to "QctPalette", so an
            // item added to this handler without its own branch is sent as the QCT palette.
            string showHidePalette = sender == this.menuItemNavigatorPalette ?
                "NavigatorPalette" : sender == this.menuItemHistogramPalette ?
                "HistogramPalette" : "QctPalette";

            // p݂m
            this.mainController.EventChangePaletteShowHide.Request(showHidePalette, false);
        }

        /// <summary>
        /// Rg[pCߒ
        /// </summary>
        private void InitContextMenu()
        {
            // tH[J[\ʂpelbgł
            this.SetMenuItemInfo(
                this.menuItemNavigatorPalette,
                "menuItemNavigatorPalette",
                Resources.LOCAL0072,
                null,
                null,
                this.menuItemPalette_Click);

            // ECY玞p
            this.SetMenuItemInfo(
                this.menuItemHistogramPalette, 
                "menuItemHistogramPalette",
                Resources.LOCAL0073,
                null,
                null,
                this.menuItemPalette_Click);

            // z[geBhEo͎p̂pelbgł peҏWҏW
            this.SetMenuItemInfo(
                this.menuItemQctPalette, 
                "menuItemQctPalette",
                Resources.LOCAL0075,
                null,
                null,
                this.menuItemPalette_Click);
        }

        /// <summary>
        /// eqjbg̍쐬
        /// </summary>
        private ToolStripItem[] CreateToolStripItems()
        {
            // The array is created as ToolStripMenuItem[] but typed ToolStripItem[] through array
            // covariance; AddRange only reads it, and storing a non-menu item into it would throw
            // ArrayTypeMismatchException.
            ToolStripItem[] items = new ToolStripMenuItem[]
            {
                this.menuItemNavigatorPalette,
                this.menuItemHistogramPalette,
                this.menuItemQctPalette,
            };

            return items;
        }
    }
}
