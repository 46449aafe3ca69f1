/*
 * Adds four histogram-type items straight into a context menu strip and keeps them acting like
 * radio buttons. The constructor checks the item matching the starting type. Each item's click
 * handler maps that item to one DAPStandardHistogramType value. HistogramMenuItemClicked then
 * moves the check mark to the clicked item and asks the controller to switch the histogram to that
 * type. Creation goes through the static Create method because the constructor is private.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout {
	public class DAPContextMenuHistogram : DAPContextMenu {
		/// <summary>
		/// 平均するだけ
		/// </summary>
		private ToolStripMenuItem menuItemBrightnessOnly = new ToolStripMenuItem();

		/// <summary>
		/// RGBを個々にする
		/// </summary>
		private ToolStripMenuItem menuItemRGBIndividually = new ToolStripMenuItem();

		/// <summary>
		/// 輝度とRGBを個々にする
		/// </summary>
		private ToolStripMenuItem menuItemYRGBIndividually = new ToolStripMenuItem();

		/// <summary>
		/// RGBする
		/// </summary>
		private ToolStripMenuItem menuItemRGBSuperimpose = new ToolStripMenuItem();

		/// <summary>
		/// Checks are set in InitContextMenu before the items are added, so the strip shows the
		/// correct item checked the first time it opens.
		/// </summary>
		private DAPContextMenuHistogram(DAPController mainController, IWin32Window owner, ContextMenuStrip parentMenuItem, DAPStandardHistogramType type) : base(mainController) {
			this.InitContextMenu(type);
			parentMenuItem.Items.AddRange(this.CreateToolStripItems());
		}

		public static DAPContextMenuHistogram Create(DAPController mainController, IWin32Window owner, ContextMenuStrip parentMenuItem, DAPStandardHistogramType type) {
			return new DAPContextMenuHistogram(mainController, owner, parentMenuItem, type);
		}

		private void InitContextMenu(DAPStandardHistogramType type) {
			this.SetMenuItemInfo(this.menuItemBrightnessOnly, "menuItemBrightnessOnly", DAPStrings.Properties.Resources.LOCAL0209, null, string.Empty, new EventHandler(this.menuItemBrightnessOnly_Click));
			this.SetMenuItemInfo(this.menuItemRGBIndividually, "menuItemRGBIndividually", DAPStrings.Properties.Resources.LOCAL0210, null, string.Empty, new EventHandler(this.menuItemRGBIndividually_Click));
			this.SetMenuItemInfo(this.menuItemYRGBIndividually, "menuItemYRGBIndividually", DAPStrings.Properties.Resources.LOCAL0211, null, string.Empty, new EventHandler(this.menuItemYRGBIndividually_Click));
			this.SetMenuItemInfo(this.menuItemRGBSuperimpose, "menuItemRGBSuperimpose", DAPStrings.Properties.Resources.LOCAL0212, null, string.Empty, new EventHandler(this.menuItemRGBSuperimpose_Click));
			// Only these four types check an item; the default branch returns with every item
			// unchecked. For example, RGBSeparate checks menuItemRGBIndividually alone.
			switch (type) {
			default:
				return;
			case DAPStandardHistogramType.Y:
				this.menuItemBrightnessOnly.Checked = true;
				return;
			case DAPStandardHistogramType.RGBSeparate:
				this.menuItemRGBIndividually.Checked = true;
				return;
			case DAPStandardHistogramType.YRGBSeparate:
				this.menuItemYRGBIndividually.Checked = true;
				return;
			case DAPStandardHistogramType.RGBStack:
				this.menuItemRGBSuperimpose.Checked = true;
				return;
			}
		}

		/// <summary>
		/// The array order is the order in which the items appear in the strip.
		/// </summary>
		private ToolStripItem[] CreateToolStripItems() {
			ToolStripItem[] toolStripItems = new ToolStripMenuItem[]{
				this.menuItemBrightnessOnly,
				this.menuItemRGBIndividually,
				this.menuItemYRGBIndividually,
				this.menuItemRGBSuperimpose
			};
			return toolStripItems;
		}

		/// <summary>
		/// The sender cast holds because this method is reached only from the four click handlers,
		/// which are wired only to these menu items. The check mark is moved before the controller
		/// is asked to change the type.
		/// </summary>
		private void HistogramMenuItemClicked(object sender, DAPStandardHistogramType histogramType) {
			this.ChangeContextMenuChecked((ToolStripMenuItem)sender);
			this.mainController.EventChangeHistogramType.Request(histogramType);
		}

		/// <summary>
		/// Each item is compared with the clicked one, so exactly one item ends checked when the
		/// clicked item is one of the four.
		/// </summary>
		private void ChangeContextMenuChecked(ToolStripMenuItem clickItem) {
			this.menuItemBrightnessOnly.Checked = clickItem == this.menuItemBrightnessOnly;
			this.menuItemRGBIndividually.Checked = clickItem == this.menuItemRGBIndividually;
			this.menuItemYRGBIndividually.Checked = clickItem == this.menuItemYRGBIndividually;
			this.menuItemRGBSuperimpose.Checked = clickItem == this.menuItemRGBSuperimpose;
		}

		/// <summary>
		/// Item-to-type mapping: brightness only gives Y, RGB individually gives RGBSeparate, Y and
		/// RGB individually gives YRGBSeparate, and superimpose gives RGBStack.
		/// </summary>
		private void menuItemBrightnessOnly_Click(object sender, EventArgs e) {
			this.HistogramMenuItemClicked(sender, DAPStandardHistogramType.Y);
		}

		private void menuItemRGBIndividually_Click(object sender, EventArgs e) {
			this.HistogramMenuItemClicked(sender, DAPStandardHistogramType.RGBSeparate);
		}

		private void menuItemYRGBIndividually_Click(object sender, EventArgs e) {
			this.HistogramMenuItemClicked(sender, DAPStandardHistogramType.YRGBSeparate);
		}

		private void menuItemRGBSuperimpose_Click(object sender, EventArgs e) {
			this.HistogramMenuItemClicked(sender, DAPStandardHistogramType.RGBStack);
		}
	}
}
