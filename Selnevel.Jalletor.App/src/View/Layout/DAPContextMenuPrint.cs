/*
 * Builds the print section of a menu: three fixed print commands plus a submenu with one entry per
 * print plug-in that the controller reports, all added under a drop-down item the caller supplies.
 * Each click goes to the controller's EventExecutePrint with a numeric selector: 0, 1 or 2 for the
 * fixed entries, or the plug-in's ID for a plug-in entry. Instances come from Create. Its
 * constructor runs InitContextMenu before attaching the items, so the plug-in items and their
 * submenu are built by the time they are added to the parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;
namespace Selnevel.Jalletor.App.View.Layout
{
	public class DAPContextMenuPrint : DAPContextMenu
	{
		/// <summary>
		/// Yields the images a print applies to. It is set in the constructor and queries the
		/// controller each time it is invoked rather than caching a result.
		/// </summary>
		private readonly Func<DSFImage[]> GetPrintImageList;

		private ToolStripMenuItem menuItemPrint = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemPrintDetail = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemPrintContactSheets = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemPrintPlugIn = new ToolStripMenuItem();

		/// <summary>
		/// Holds the plug-in entries built by InitContextMenu. It starts as an empty array so the
		/// membership check in menuItemPlugInPrint_Click never sees null.
		/// </summary>
		private ToolStripMenuItem[] menuItemPrintPlugInTargetList = new ToolStripMenuItem[0];

		private DAPContextMenuPrint(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
		{
			this.InitContextMenu();
			parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItems());
			// Captures the constructor's mainController parameter. Outside select-edit mode the
			// request is made with three true flags; in select-edit mode it uses the request's
			// default arguments.
			this.GetPrintImageList = delegate()
			{
				if (!DAPLayoutManager.Instance.IsSelectEditMode)
				{
					return mainController.EventGetApplyTargetImageList.Request(true, true, true);
				}
				return mainController.EventGetApplyTargetImageList.Request();
			};
		}

		public static DAPContextMenuPrint Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
		{
			return new DAPContextMenuPrint(mainController, parentMenuItem);
		}

		/// <summary>
		/// Selector 0 is the plain print; the detail and contact-sheet handlers below pass 1 and 2.
		/// </summary>
		private void menuItemPrint_Click(object sender, EventArgs e)
		{
			this.mainController.EventExecutePrint.Request(0u);
		}

		private void menuItemPrintDetail_Click(object sender, EventArgs e)
		{
			this.mainController.EventExecutePrint.Request(1u);
		}

		private void menuItemPrintContactSheets_Click(object sender, EventArgs e)
		{
			this.mainController.EventExecutePrint.Request(2u);
		}

		/// <summary>
		/// Shared handler for every plug-in entry. It ignores senders that are not menu items or
		/// are not in menuItemPrintPlugInTargetList, compared by reference, and otherwise sends the
		/// plug-in ID stored in Item1 of the item's Tag.
		/// </summary>
		private void menuItemPlugInPrint_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			if (item == null)
			{
				return;
			}
			if (Array.Exists<ToolStripMenuItem>(this.menuItemPrintPlugInTargetList, (ToolStripMenuItem i) => i == item))
			{
				// The cast holds because InitContextMenu tags each plug-in item with a Tuple of
				// its ID and this menu. For example, an item built for ID 7 sends Request(7u).
				this.mainController.EventExecutePrint.Request(((Tuple<uint, DAPContextMenuPrint>)item.Tag).Item1);
			}
		}

		private void InitContextMenu()
		{
			// The fixed items carry the same Tuple shape as the plug-in items, with 0 as the ID;
			// their own click handlers do not read the Tag.
			this.menuItemPrint.Tag = Tuple.Create<uint, DAPContextMenuPrint>(0u, this);
			this.menuItemPrintDetail.Tag = Tuple.Create<uint, DAPContextMenuPrint>(0u, this);
			this.menuItemPrintContactSheets.Tag = Tuple.Create<uint, DAPContextMenuPrint>(0u, this);
			this.menuItemPrintPlugIn.Tag = Tuple.Create<uint, DAPContextMenuPrint>(0u, this);
			// Shortcuts are Ctrl+P for print, Ctrl+Alt+P for detail and Shift+Alt+P for contact
			// sheets.
			this.SetMenuItemInfo(this.menuItemPrint, "menuItemPrint", Resources.LOCAL0025_E, new Keys?(Keys.P | Keys.Control), null, new EventHandler(this.menuItemPrint_Click));
			this.SetMenuItemInfo(this.menuItemPrintDetail, "menuItemPrintDetail", Resources.LOCAL0026_E, new Keys?(Keys.P | Keys.Control | Keys.Alt), null, new EventHandler(this.menuItemPrintDetail_Click));
			this.SetMenuItemInfo(this.menuItemPrintContactSheets, "menuItemPrintContactSheets", Resources.LOCAL1169, new Keys?(Keys.P | Keys.Shift | Keys.Alt), null, new EventHandler(this.menuItemPrintContactSheets_Click));
			// Each fixed item is registered separately, but all three share the same two disable
			// conditions: no focused thumbnail, or quick-check mode.
			base.RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.QuickCheckMode, new ToolStripMenuItem[]
			{
				this.menuItemPrint
			});
			base.RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.QuickCheckMode, new ToolStripMenuItem[]
			{
				this.menuItemPrintDetail
			});
			base.RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.QuickCheckMode, new ToolStripMenuItem[]
			{
				this.menuItemPrintContactSheets
			});
			List<ToolStripMenuItem> menuList = new List<ToolStripMenuItem>();
			// Builds one item per (ID, name) pair from the controller. The item name gets the ID
			// appended, and the text is the ID-specific format string filled with the plug-in's
			// name; for example, ID 3 gives the name menuItemPrintPlugIn3.
			Array.ForEach<Tuple<uint, string>>(this.mainController.PlugInPrintIDNameList, delegate(Tuple<uint, string> idName)
			{
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
				toolStripMenuItem.Tag = Tuple.Create<uint, DAPContextMenuPrint>(idName.Item1, this);
				menuList.Add(toolStripMenuItem);
				this.SetMenuItemInfo(toolStripMenuItem, "menuItemPrintPlugIn" + idName.Item1.ToString(), string.Format(DAPTextUtility.GetPluginPrintStringFormat(idName.Item1), idName.Item2), null, null, new EventHandler(this.menuItemPlugInPrint_Click));
			});
			this.menuItemPrintPlugInTargetList = menuList.ToArray();
			// When plug-ins exist, the submenu holds their items and they share the fixed items'
			// disable conditions. The early return skips the placeholder below.
			if (this.menuItemPrintPlugInTargetList.Length != 0)
			{
				this.SetSubMenuItemInfo(this.menuItemPrintPlugIn, "menuItemPrintPlugIn", Resources.LOCAL0027, this.menuItemPrintPlugInTargetList);
				base.RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.QuickCheckMode, this.menuItemPrintPlugInTargetList);
				return;
			}
			// With no plug-ins, the submenu gets a single disabled placeholder so it is never
			// empty. The placeholder is not registered for disabling.
			ToolStripMenuItem disableMenuItemPlugInPrint = new ToolStripMenuItem
			{
				Text = Resources.LOCAL0755,
				Enabled = false
			};
			this.SetSubMenuItemInfo(this.menuItemPrintPlugIn, "menuItemPrintPlugIn", Resources.LOCAL0027, new ToolStripMenuItem[]
			{
				disableMenuItemPlugInPrint
			});
		}

		/// <summary>
		/// This order is the display order under the parent item, with the plug-in submenu last.
		/// </summary>
		private ToolStripItem[] CreateToolStripItems()
		{
			return new ToolStripMenuItem[]
			{
				this.menuItemPrint,
				this.menuItemPrintDetail,
				this.menuItemPrintContactSheets,
				this.menuItemPrintPlugIn
			};
		}
	}
}
