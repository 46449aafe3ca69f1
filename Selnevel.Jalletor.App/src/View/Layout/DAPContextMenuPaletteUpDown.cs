/*
 * Adds "move up" and "move down" items for one DAPPalette to a context menu strip. Both items
 * share one click handler, which works out the direction from which item raised the event and
 * passes it to DAPLayoutManager.MovePalette. During setup, the palette's Name selects which
 * palette-specific top-most and bottom-most condition flags are registered for each item. A name
 * not listed in the switch leaves both items registered with DontCare alone. The palette is fixed
 * for the life of the instance.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Palette;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニューの設定
    /// </summary>
    public class DAPContextMenuPaletteUpDown : DAPContextMenu
    {
        // 移動させるパレット
        private DAPPalette palette;

        // パレットを上に移動
        private ToolStripMenuItem menuItemPaletteUp = new ToolStripMenuItem();

        // パレットを下に移動
        private ToolStripMenuItem menuItemPaletteDown = new ToolStripMenuItem();


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController"></param>
        /// <param name="parentMenuItem"></param>
        /// <param name="palette"></param>
        private DAPContextMenuPaletteUpDown(DAPController mainController, ContextMenuStrip parentMenuItem, DAPPalette palette) :
            base(mainController)
        {
            // This must be assigned before InitContextMenu, because that method switches on
            // palette.Name; a null palette would throw there.
            this.palette = palette;
            InitContextMenu();
            // Both items are added in the order that CreateToolStripItems returns them.
            parentMenuItem.Items.AddRange(CreateToolStripItems());
        }

        /// <summary>
        /// PaletteUpDown
        /// Create an instance of this class.
        /// </summary>
        /// <param name="mainController"></param>
        /// <returns></returns>
        public static DAPContextMenuPaletteUpDown Create(DAPController mainController, ContextMenuStrip parentMenuItem, DAPPalette palette)
        {
            return new DAPContextMenuPaletteUpDown(mainController, parentMenuItem, palette);
        }


        #region イベント ハンドラ

        /// <summary>
        /// パレットを上下に移動
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント引数</param>
        private void menuItemMove_Click(object sender, EventArgs e)
        {
            // True means up: the up item passes true, and any other sender, which here is only the
            // down item, passes false.
            DAPLayoutManager.Instance.MovePalette(palette, sender == menuItemPaletteUp);
        }

        #endregion

        // ------ 以下、private メソッド

        private void InitContextMenu()
        {
            this.SetMenuItemInfo(this.menuItemPaletteUp,
                                "menuItemPaletteUp", Resources.LOCAL0207, null,
                                string.Empty, menuItemMove_Click);
            this.SetMenuItemInfo(this.menuItemPaletteDown,
                                "menuItemPaletteDown", Resources.LOCAL0208, null,
                                string.Empty, menuItemMove_Click);

            // Both condition sets start at DontCare, and the switch then ORs in the flags for the
            // matching palette.
            var topMostDisableConditions = DAPTargetDisableConditions.DontCare;
            var bottomMostDisableConditions = DAPTargetDisableConditions.DontCare;
            // The match is an exact, case-sensitive string comparison. For example, "QctPalette"
            // selects the QuickCheckPalette flags, while "qctpalette" falls through to default.
            switch (palette.Name)
            {
                case "ToolPalette":
                    topMostDisableConditions |= DAPTargetDisableConditions.ToolPaletteTopMost;
                    bottomMostDisableConditions |= DAPTargetDisableConditions.ToolPaletteBottomMost;
                    break;
                case "NavigatorPalette":
                    topMostDisableConditions |= DAPTargetDisableConditions.NavigatorPaletteTopMost;
                    bottomMostDisableConditions |= DAPTargetDisableConditions.NavigatorPaletteBottomMost;
                    break;
                case "HistogramPalette":
                    topMostDisableConditions |= DAPTargetDisableConditions.HistogramPaletteTopMost;
                    bottomMostDisableConditions |= DAPTargetDisableConditions.HistogramPaletteBottomMost;
                    break;
                case "QctPalette":
                    topMostDisableConditions |= DAPTargetDisableConditions.QuickCheckPaletteTopMost;
                    bottomMostDisableConditions |= DAPTargetDisableConditions.QuickCheckPaletteBottomMost;
                    break;
                case "CameraControlPalette":
                    topMostDisableConditions |= DAPTargetDisableConditions.CameraControlPaletteTopMost;
                    bottomMostDisableConditions |= DAPTargetDisableConditions.CameraControlPaletteBottomMost;
                    break;
                case "FilterPalette":
                    topMostDisableConditions |= DAPTargetDisableConditions.FilterPaletteTopMost;
                    bottomMostDisableConditions |= DAPTargetDisableConditions.FilterPaletteBottomMost;
                    break;
                // For an unlisted name, each item is registered with DontCare only and no top-most
                // or bottom-most flag.
                default:
                    break;
            }

            // The up item is tied to the top-most flags and the down item to the bottom-most
            // flags, each in its own registration.
            this.RegisterDisableMenuItem(topMostDisableConditions, this.menuItemPaletteUp);
            this.RegisterDisableMenuItem(bottomMostDisableConditions, this.menuItemPaletteDown);
        }

        private ToolStripItem[] CreateToolStripItems()
        {
            // The array order sets the menu order, with up above down.
            ToolStripItem[] menuItems =
            {
                this.menuItemPaletteUp,
                this.menuItemPaletteDown,
            };
            return menuItems;
        }
    }
}
