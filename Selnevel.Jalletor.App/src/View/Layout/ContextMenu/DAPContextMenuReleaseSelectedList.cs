/*
 * Creates a single item that asks the controller to release the selected thumbnail list. Depending
 * on which Create overload is called, the item goes under a drop-down menu item or directly into a
 * context menu strip. It is registered to be disabled under the main-edit, tether and
 * no-thumbnail-focus conditions.
 */
namespace Selnevel.Jalletor.App.View.Layout.ContextMenu
{
    using Selnevel.Jalletor.App.Controller;
    using Selnevel.Jalletor.App.Utility;
    using DAPStrings.Properties;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// ӏ̑Iʏ󋵂pRg[p쐬pNX
    /// </summary>
    public class DAPContextMenuReleaseSelectedList : DAPContextMenu
    {
        /// <summary>
        /// EIΉ
        /// </summary>
        private ToolStripMenuItem menuItemReleaseSelectedList = new ToolStripMenuItem();

        /// <summary>
        /// R[h
        /// </summary>
        /// <param name="mainController">C󋵂pe}l[WReN^</param>
        /// <param name="parentMenuItem">eqbRNV</param>
        private DAPContextMenuReleaseSelectedList(
            DAPController mainController, 
            ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            this.InitContextMenu();

            // The drop-down overload adds the item to the parent's DropDownItems.
            parentMenuItem.DropDownItems.Add(this.menuItemReleaseSelectedList);
        }

        /// <summary>
        /// R[h
        /// </summary>
        /// <param name="mainController">C󋵂pe}l[WReN^</param>
        /// <param name="parentMenuItem">eqbRNV</param>
        private DAPContextMenuReleaseSelectedList(
            DAPController mainController,
            ContextMenuStrip parentMenuItem)
            : base(mainController)
        {
            this.InitContextMenu();

            // The strip overload adds the item to the strip's top-level Items.
            parentMenuItem.Items.Add(this.menuItemReleaseSelectedList);
        }

        /// <summary>
        /// weڊ@ӓt̃Rtg֘AȃR[h𐶐
        /// </summary>
        /// <param name="mainController">C󋵂pe}l[WReN^</param>
        /// <param name="parentMenuItem">eqbRNV</param>
        public static DAPContextMenuReleaseSelectedList Create(
            DAPController mainController,
            ToolStripDropDownItem parentMenuItem)
        {
            // Overload resolution on the parent's static type picks the constructor, and so which
            // collection receives the item.
            return new DAPContextMenuReleaseSelectedList(mainController, parentMenuItem);
        }

        /// <summary>
        /// weڊ@ӓt̃Rtg֘AȃR[h𐶐
        /// </summary>
        /// <param name="mainController">C󋵂pe}l[WReN^</param>
        /// <param name="parentMenuItem">eqbRNV</param>
        public static DAPContextMenuReleaseSelectedList Create(
            DAPController mainController,
            ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuReleaseSelectedList(mainController, parentMenuItem);
        }

        /// <summary>
        /// EIΉFbNƂ̏
        /// </summary>
        private void menuItemReleaseSelectedList_Click(object sender, EventArgs e)
        {
            // The request carries no arguments; the menu passes nothing about which thumbnails are
            // selected.
            this.mainController.EventReleaseSelectedThumbnailList.Request();
        }

        /// <summary>
        /// j[pRg[̏
        /// </summary>
        private void InitContextMenu()
        {
            // Unlike the pane menu, the Tag here is the menu object itself, not a tuple. The key
            // flags given to SetMenuItemInfo OR together as 2|4|8|32 = 0x2E, which is Keys.Delete,
            // so with Keys.Alt the shortcut is Alt+Delete.
            this.menuItemReleaseSelectedList.Tag = this;

            // Iԉ
            this.SetMenuItemInfo(
                this.menuItemReleaseSelectedList,
                "menuItemReleaseSelectedList",
                Resources.LOCAL1039,
                Keys.RButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Alt,
                null,
                this.menuItemReleaseSelectedList_Click);

            // ʏԂ̏ꍇɖ
            // EtH[J[NZEs\ȏԂł͖ӏł͂Ȃ
            // ӏIς݂ϔj󂳂悤ȏԂ͔
            this.RegisterDisableMenuItem(
                DAPTargetDisableConditions.MainEditMode
                | DAPTargetDisableConditions.TetherMode
                | DAPTargetDisableConditions.NoThumbnailFocus,
                this.menuItemReleaseSelectedList);
        }
    }
}
