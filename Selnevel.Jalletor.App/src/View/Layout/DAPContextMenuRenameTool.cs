/*
 * Adds a single rename-tool entry, with shortcut Alt+R, under a drop-down item; clicking it sends
 * a no-argument request to the controller's EventExecuteRenameTool.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;
namespace Selnevel.Jalletor.App.View.Layout
{
	public class DAPContextMenuRenameTool : DAPContextMenu
	{
		private ToolStripMenuItem menuItemRenameTool = new ToolStripMenuItem();

		private DAPContextMenuRenameTool(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
		{
			this.InitContextMenu();
			// Uses Add rather than AddRange because there is only one item.
			parentMenuItem.DropDownItems.Add(this.menuItemRenameTool);
		}

		public static DAPContextMenuRenameTool Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
		{
			return new DAPContextMenuRenameTool(mainController, parentMenuItem);
		}

		private void menuItemRenameTool_Click(object sender, EventArgs e)
		{
			this.mainController.EventExecuteRenameTool.Request();
		}

		private void InitContextMenu()
		{
			this.menuItemRenameTool.Tag = this;
			this.SetMenuItemInfo(this.menuItemRenameTool, "menuItemRenameTool", Resources.LOCAL0167, new Keys?(Keys.R | Keys.Alt), null, new EventHandler(this.menuItemRenameTool_Click));
			// Besides no focused thumbnail and quick-check mode, the entry is disabled in
			// select-edit mode and for a thumbnail list collection.
			base.RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.ThumbnailListCollection, new ToolStripMenuItem[]
			{
				this.menuItemRenameTool
			});
		}
	}
}
