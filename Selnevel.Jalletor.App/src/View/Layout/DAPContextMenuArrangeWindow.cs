/*
 * Builds two submenu items under a supplied parent menu item, and both run one click handler. That
 * handler opens preview windows for the current thumbnail selection and, in the single-preview
 * layout, arranges them over the working area of the parent form's screen. The clicked item sets
 * the direction. The controller's IsLineMode flag is raised for the length of the handler and
 * lowered at its end.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout {
	public class DAPContextMenuArrangeWindow : DAPContextMenu {
		#region Member Variables

		/// <summary>
		/// 親フォーム
		/// </summary>
		private Form parentForm;

		/// <summary>
		/// ウインドウを水平にならべて
		/// </summary>
		private ToolStripMenuItem menuItemArrangeHorizontally = new ToolStripMenuItem();

		/// <summary>
		/// ウインドウを垂直にならべて
		/// </summary>
		private ToolStripMenuItem menuItemArrangeVertically = new ToolStripMenuItem();

		#endregion Member Variables

		/// <summary>
		/// The items are configured by InitContextMenu before they are attached, so they reach the
		/// parent menu already named, labelled, wired and disabled.
		/// </summary>
		public DAPContextMenuArrangeWindow(Form parentForm, DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController) {
			this.parentForm = parentForm;

			this.InitContextMenu();

			parentMenuItem.DropDownItems.AddRange(new ToolStripMenuItem[] {
				this.menuItemArrangeHorizontally,
				this.menuItemArrangeVertically
			});
		}

		public static DAPContextMenuArrangeWindow Create(Form parentForm, DAPController mainController, ToolStripMenuItem parentMenuItem) {
			return new DAPContextMenuArrangeWindow(parentForm, mainController, parentMenuItem);
		}

		/// <summary>
		/// Both items share this handler, and the sender tells them apart only at the arrange call
		/// below.
		/// </summary>
		private void menuItem_Click(object sender, EventArgs e) {
			this.mainController.IsLineMode = true;

			var selectedItems = this.mainController.EventGetSelectedThumbnailList.Request();
			if (selectedItems != null) {
				if (DAPLayoutManager.Instance.IsSinglePreviewLayout) {
					// Each selected image is selected, opened in a preview and made the active,
					// focused preview in turn, so every image gets its own window until no more
					// can be opened.
					foreach (var image in selectedItems) {
						this.mainController.EventThumbnailSelectChanged.Request(image, 0, selectedItems);
						this.mainController.EventOpenPreviewWindow.Request();

						this.mainController.EventChangeActivePreviewWindow.Request(image.ThumbnailID);
						this.mainController.SetFocusIndex((uint)this.mainController.GetFocusIndex(image));

						// The check comes after the open, so the current image is always opened
						// before the loop stops.
						if (!this.mainController.EventOpenPreviewWindow.IsAvailableOpenPreviewWindow()) {
							break;
						}
					}
				}

				// The first selected item is selected, opened and activated again after the loop,
				// so it ends as the focused preview whatever order the loop left things in.
				this.mainController.EventPreviewFocusChanged.Request(selectedItems[0].ThumbnailID, true);
				this.mainController.EventThumbnailSelectChanged.Request(selectedItems[0], 0, selectedItems);
				this.mainController.EventOpenPreviewWindow.Request();

				this.mainController.EventChangeActivePreviewWindow.Request(selectedItems[0].ThumbnailID);
				this.mainController.SetFocusIndex((uint)this.mainController.GetFocusIndex(selectedItems[0]));
			}

			if (DAPLayoutManager.Instance.IsSinglePreviewLayout) {
				// Only the horizontal item passes true; the vertical item, or any other sender,
				// passes false. For example, clicking the vertical item calls
				// ArrangePreviewWindow(area, false, focusID).
				DAPWindowUtility.ArrangePreviewWindow(Screen.GetWorkingArea(this.parentForm), sender == this.menuItemArrangeHorizontally, mainController.FocusThumbnailID);
			}

			this.mainController.IsLineMode = false;
		}

		private void InitContextMenu() {
			this.menuItemArrangeHorizontally.Tag = this;
			this.menuItemArrangeVertically.Tag = this;

			this.SetMenuItemInfo(this.menuItemArrangeHorizontally, "menuItemArrangeHorizontally", DAPStrings.Properties.Resources.LOCAL0183, null, string.Empty, new EventHandler(this.menuItem_Click));
			this.SetMenuItemInfo(this.menuItemArrangeVertically, "menuItemArrangeVertically", DAPStrings.Properties.Resources.LOCAL0184, null, string.Empty, new EventHandler(this.menuItem_Click));

			this.menuItemArrangeHorizontally.Enabled = false;
			this.menuItemArrangeVertically.Enabled = false;

			//無効になる条件
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[]{
				this.menuItemArrangeHorizontally,
				this.menuItemArrangeVertically
			});
		}
	}
}
