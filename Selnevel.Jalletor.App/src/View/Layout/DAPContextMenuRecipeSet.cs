/*
 * Builds two entries that set a preview's recipe between its before and after sides and attaches
 * them under a drop-down item or directly to a context menu strip. The isSinglePreview flag is
 * only passed on to the DAPPreviewContextMenu base. Both clicks go to EventSetRecipeBeforeAfter,
 * with true for before-to-after and false for after-to-before.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;
namespace Selnevel.Jalletor.App.View.Layout
{
	public class DAPContextMenuRecipeSet : DAPPreviewContextMenu
	{
		private ToolStripMenuItem menuItemRecipeBeforeToAfter = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRecipeAfterToBefore = new ToolStripMenuItem();

		private DAPContextMenuRecipeSet(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isSinglePreview) : base(mainController, isSinglePreview)
		{
			this.InitContextMenu();
			parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItems());
		}

		private DAPContextMenuRecipeSet(DAPController mainController, ContextMenuStrip parentMenuItem, bool isSinglePreview) :base(mainController, isSinglePreview)
		{
			this.InitContextMenu();
			parentMenuItem.Items.AddRange(this.CreateToolStripItems());
		}

		public static DAPContextMenuRecipeSet Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isSinglePreview)
		{
			return new DAPContextMenuRecipeSet(mainController, parentMenuItem, isSinglePreview);
		}

		public static DAPContextMenuRecipeSet Create(DAPController mainController, ContextMenuStrip parentMenuItem, bool isSinglePreview)
		{
			return new DAPContextMenuRecipeSet(mainController, parentMenuItem, isSinglePreview);
		}

		private void menuItemRecipeAfterToBefore_Click(object sender, EventArgs e)
		{
			this.mainController.EventSetRecipeBeforeAfter.Request(false);
		}

		private void menuItemRecipeBeforeToAfter_Click(object sender, EventArgs e)
		{
			this.mainController.EventSetRecipeBeforeAfter.Request(true);
		}

		private void InitContextMenu()
		{
			this.menuItemRecipeBeforeToAfter.Tag = this;
			this.menuItemRecipeAfterToBefore.Tag = this;
			// Only after-to-before gets a shortcut, Ctrl+Alt+U. Both items pass an empty string
			// rather than null as the fifth argument.
			this.SetMenuItemInfo(this.menuItemRecipeAfterToBefore, "menuItemRecipeAfterToBefore", Resources.LOCAL0057, new Keys?(Keys.U | Keys.Control | Keys.Alt), string.Empty, new EventHandler(this.menuItemRecipeAfterToBefore_Click));
			this.SetMenuItemInfo(this.menuItemRecipeBeforeToAfter, "menuItemRecipeBeforeToAfter", Resources.LOCAL0058, null, string.Empty, new EventHandler(this.menuItemRecipeBeforeToAfter_Click));
			// Besides the focus, quick-check and movie-file conditions, these items are also
			// disabled when there is no compare display.
			base.RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.NoCompareDisplay | DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.IsMovieFile, new ToolStripMenuItem[]
			{
				this.menuItemRecipeAfterToBefore,
				this.menuItemRecipeBeforeToAfter
			});
		}

		/// <summary>
		/// After-to-before is listed first, the reverse of the field order.
		/// </summary>
		private ToolStripItem[] CreateToolStripItems()
		{
			return new ToolStripMenuItem[]
			{
				this.menuItemRecipeAfterToBefore,
				this.menuItemRecipeBeforeToAfter
			};
		}
	}
}
