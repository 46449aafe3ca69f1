/*
 * Builds a submenu that switches palettes between floating and docked, with one item per palette.
 * The parent class creates the submenu entry without a click handler or shortcut and fills it with
 * five palette items, each given a Ctrl+Shift+letter key combination. Each palette item stores its
 * palette name, uses it to pick the conditions that disable it, and sends that name to the
 * controller when clicked. A second factory adds a single palette item, with the same default
 * label as the submenu entry, directly to a context menu strip.
 */
using Selnevel.Jalletor.App.Controller;
using System.Windows.Forms;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    public class DAPContextMenuPaletteFloatingDockingParent : DAPContextMenu
    {
        private ToolStripMenuItem menuItemChangeFloatingDocking = new ToolStripMenuItem();

        private DAPContextMenuPaletteFloatingDockingParent(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();
            parentMenuItem.DropDownItems.Add(this.menuItemChangeFloatingDocking);
        }

        public static DAPContextMenuPaletteFloatingDockingParent Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuPaletteFloatingDockingParent(mainController, parentMenuItem);
        }

        private void InitContextMenu()
        {
            this.menuItemChangeFloatingDocking.Tag = this;

            // No click handler is passed, so this entry does nothing when clicked and only holds
            // the palette items.
            this.SetMenuItemInfo(this.menuItemChangeFloatingDocking, "menuItemChangeFloatingDocking", Resources.LOCAL0077, null, null, null);

            // Each call creates an item that appends itself to the submenu, so the order of these
            // calls sets the display order; the returned objects are not kept.
            DAPContextMenuPaletteFloatingDocking.Create(this.mainController, this.menuItemChangeFloatingDocking, "ToolPalette", Resources.LOCAL0074, Keys.T | Keys.Shift | Keys.Control);
            DAPContextMenuPaletteFloatingDocking.Create(this.mainController, this.menuItemChangeFloatingDocking, "NavigatorPalette", Resources.LOCAL0072, Keys.N | Keys.Shift | Keys.Control);
            DAPContextMenuPaletteFloatingDocking.Create(this.mainController, this.menuItemChangeFloatingDocking, "HistogramPalette", Resources.LOCAL0073, Keys.H | Keys.Shift | Keys.Control);
            DAPContextMenuPaletteFloatingDocking.Create(this.mainController, this.menuItemChangeFloatingDocking, "QctPalette", Resources.LOCAL0075, Keys.Q | Keys.Shift | Keys.Control);
            DAPContextMenuPaletteFloatingDocking.Create(this.mainController, this.menuItemChangeFloatingDocking, "CameraControlPalette", Resources.LOCAL0076, Keys.M | Keys.Shift | Keys.Control);
        }
    }

    public class DAPContextMenuPaletteFloatingDocking : DAPContextMenu
    {
        private ToolStripMenuItem menuItemFloatingDocking = new ToolStripMenuItem();
        /// <summary>
        /// Name sent to the controller on click; it must equal one of the switch labels exactly (an
        /// ordinal, case-sensitive match) for any disabling condition to be registered.
        /// </summary>
        private string paletteName;

        /// <summary>
        /// Shared by the other two constructors. It stores the name before InitContextMenu runs,
        /// because that method switches on it.
        /// </summary>
        private DAPContextMenuPaletteFloatingDocking(DAPController mainController, string paletteName, string text, Keys? keys) : base(mainController)
        {
            this.paletteName = paletteName;
            this.InitContextMenu(text, keys);
            this.menuItemFloatingDocking.Tag = this;
        }

        /// <summary>
        /// Submenu variant, where the label and key combination come from the caller.
        /// </summary>
        private DAPContextMenuPaletteFloatingDocking(DAPController mainController, ToolStripMenuItem parentMenuItem, string paletteName, string text, Keys? keys) : this(mainController, paletteName, text, keys)
        {
            parentMenuItem.DropDownItems.Add(this.menuItemFloatingDocking);
        }

        /// <summary>
        /// Context-menu variant, which uses the same label as the parent submenu entry and no key
        /// combination.
        /// </summary>
        private DAPContextMenuPaletteFloatingDocking(DAPController mainController, ContextMenuStrip parentMenuItem, string paletteName) : this(mainController, paletteName, Resources.LOCAL0077, null)
        {
            parentMenuItem.Items.Add(this.menuItemFloatingDocking);
        }

        public static DAPContextMenuPaletteFloatingDocking Create(DAPController mainController, ToolStripMenuItem parentMenuItem, string paletteName, string text, Keys? keys)
        {
            return new DAPContextMenuPaletteFloatingDocking(mainController, parentMenuItem, paletteName, text, keys);
        }

        public static DAPContextMenuPaletteFloatingDocking Create(DAPController mainController, ContextMenuStrip parentMenuItem, string paletteName)
        {
            return new DAPContextMenuPaletteFloatingDocking(mainController, parentMenuItem, paletteName);
        }

        private void menuItemDockingFloating_Click(object sender, System.EventArgs e)
        {
            // Only the palette name is sent; what changes between floating and docked is decided
            // by the controller.
            this.mainController.EventChangePaletteDockingFloating.Request(this.paletteName);
        }

        private void InitContextMenu(string name, Keys? keys)
        {
            this.SetMenuItemInfo(this.menuItemFloatingDocking, "menuItemFloatingDocking", name, keys, null, this.menuItemDockingFloating_Click);

            // A name with no matching case registers no conditions. The parent submenu creates no
            // FilterPalette item, so that case applies only to items made through a direct Create
            // call.
            switch (this.paletteName)
            {
                case "ToolPalette":
                    this.RegisterDisableMenuItem(DAPTargetDisableConditions.ToolPaletteNonDisplay | DAPTargetDisableConditions.QuickCheckMode, this.menuItemFloatingDocking);
                    break;

                case "NavigatorPalette":
                    this.RegisterDisableMenuItem(DAPTargetDisableConditions.NavigatorPaletteNonDisplay, this.menuItemFloatingDocking);
                    break;

                case "HistogramPalette":
                    this.RegisterDisableMenuItem(DAPTargetDisableConditions.HistogramPaletteNonDisplay, this.menuItemFloatingDocking);
                    break;

                case "QctPalette":
                    // Unlike the first three palettes, these conditions also include editing
                    // modes, not only whether the palette is displayed.
                    this.RegisterDisableMenuItem(DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.TetherMode | DAPTargetDisableConditions.QctPaletteNonDisplay, this.menuItemFloatingDocking);
                    break;

                case "CameraControlPalette":
                    this.RegisterDisableMenuItem(DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.CameraControlPaletteNonDisplay, this.menuItemFloatingDocking);
                    break;

                case "FilterPalette":
                    this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.FilterPaletteNonDisplay, this.menuItemFloatingDocking);
                    break;
            }
        }
    }
}
