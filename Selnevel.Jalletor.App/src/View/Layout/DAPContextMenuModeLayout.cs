/*
 * Builds mode items (main edit, select edit, quick check, tether) and layout items (thumbnail
 * layout and two multi layouts), split by a separator, under a drop-down item. A mode click asks
 * the controller for a mode change only if the layout manager reports a different mode. A layout
 * click picks the layout type matching the current mode, requests it, then has related menus
 * refresh their checks and sets the thumbnail draw type. Check marks are never set in click
 * handlers; they are recomputed from controller notifications. The layout manager's
 * previousThumbnailDrawType carries the draw type across layout switches.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout {
	public class DAPContextMenuModeLayout : DAPContextMenu {
		#region Member Variables

		/// <summary>
		/// メイン編集モード
		/// </summary>
		private ToolStripMenuItem menuItemMainEditMode = new ToolStripMenuItem();

		/// <summary>
		/// セレクト編集モード
		/// </summary>
		private ToolStripMenuItem menuItemSelectEditMode = new ToolStripMenuItem();

		/// <summary>
		/// クイックチェックモード
		/// </summary>
		private ToolStripMenuItem menuItemQuickCheckMode = new ToolStripMenuItem();

		/// <summary>
		/// テザー撮影モード
		/// </summary>
		private ToolStripMenuItem menuItemTetherMode = new ToolStripMenuItem();

		/// <summary>
		/// サムネイルレイアウト
		/// </summary>
		private ToolStripMenuItem menuItemThumbnailLayout = new ToolStripMenuItem();

		/// <summary>
		/// マルチレイアウト１
		/// </summary>
		private ToolStripMenuItem menuItemMultiLayout1 = new ToolStripMenuItem();

		/// <summary>
		/// マルチレイアウト２
		/// </summary>
		private ToolStripMenuItem menuItemMultiLayout2 = new ToolStripMenuItem();

		#endregion Member Variables

		/// <summary>
		/// InitContextMenu sets the first check marks from the layout manager's state; notification
		/// handlers are subscribed only afterwards, so later changes arrive through them.
		/// </summary>
		private DAPContextMenuModeLayout(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController) {
			this.InitContextMenu();
			this.AddNotifyEventHandler();

			parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItemsMode());

			//モードとレイアウトのセパレータ
			DAPContextMenuToolStripSeparator.Create(parentMenuItem);
			parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItemsLayout());
		}

		public static DAPContextMenuModeLayout Create(DAPController mainController, ToolStripDropDownItem parentMenuItem) {
			return new DAPContextMenuModeLayout(mainController, parentMenuItem);
		}

		/// <summary>
		/// The guard skips the request when the app is already in main edit mode. The three mode
		/// handlers below follow the same pattern.
		/// </summary>
		private void menuItemMainEditMode_Click(object sender, EventArgs e) {
			if (!DAPLayoutManager.Instance.IsMainEditMode) {
				this.mainController.EventContextMenuModeChanged.Request(DAPLayoutMode.MainEdit);
			}
		}

		private void menuItemSelectEditMode_Click(object sender, EventArgs e) {
			if (!DAPLayoutManager.Instance.IsSelectEditMode) {
				this.mainController.EventContextMenuModeChanged.Request(DAPLayoutMode.SelectEdit);
			}
		}

		private void menuItemQuickSelectMode_Click(object sender, EventArgs e) {
			if (!DAPLayoutManager.Instance.IsQuickCheckMode) {
				this.mainController.EventContextMenuModeChanged.Request(DAPLayoutMode.QuickCheck);
			}
		}

		private void menuItemTetherShootingMode_Click(object sender, EventArgs e) {
			if (!DAPLayoutManager.Instance.IsTetherMode) {
				this.mainController.EventContextMenuModeChanged.Request(DAPLayoutMode.Tether);
			}
		}

		/// <summary>
		/// Only main edit and tether modes map to a thumbnail layout.
		/// IsSinglePreviewThumbnailLayout picks single or multi, so tether with a single preview
		/// gives TetherThumbnailSingle. Any other mode stays Undecided and returns before any
		/// request.
		/// </summary>
		private void menuItemThumbnailLayout_Click(object sender, EventArgs e) {
			if (!this.menuItemThumbnailLayout.Checked) {
				// シングルレイアウト
				DAPLayoutMode layoutMode = DAPLayoutManager.Instance.CurrentLayoutMode;
				DAPLayoutType layoutType = DAPLayoutType.Undecided;
				if (layoutMode == DAPLayoutMode.MainEdit) {
					layoutType = DAPLayoutManager.Instance.IsSinglePreviewThumbnailLayout ? DAPLayoutType.MainThumbnailSingle : DAPLayoutType.MainThumbnailMulti;
				} else if (layoutMode == DAPLayoutMode.Tether) {
					layoutType = DAPLayoutManager.Instance.IsSinglePreviewThumbnailLayout ? DAPLayoutType.TetherThumbnailSingle : DAPLayoutType.TetherThumbnailMulti;
				}

				//レイアウトが未決定だったらここから先処理を走らせない
				if (layoutType == DAPLayoutType.Undecided) {
					return;
				}

				// After the layout request, the pane check marks and the panel visibility check
				// marks of the thumbnail bar and preview are brought in line with the new layout.
				this.mainController.EventContextMenuLayoutChanged.Request(layoutType);
				DAPLayoutManager.Instance.ContextMenuPaneChecked();
				this.mainController.EventContextMenuThumbnailControlPanelVisibleChecked.Request();
				this.mainController.EventContextMenuPreviewControlPanelVisibleChecked.Request();
				this.mainController.EventContextMenuThumbnailBarViewDefaultChecked.Request();

				// サムネイル表示系
				if (DAPLayoutManager.Instance.previousThumbnailDrawType == DAPThumbnailDrawType.Detail) {
					this.mainController.EventClickedDetailThumbnail.Request();
					this.mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Detail, true);
				} else if (DAPLayoutManager.Instance.previousThumbnailDrawType == DAPThumbnailDrawType.Simple) {
					this.mainController.EventClickedSimpleThumbnail.Request();
					this.mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Simple, true);
				} else if (DAPLayoutManager.Instance.previousThumbnailDrawType == DAPThumbnailDrawType.Table) {
					this.mainController.EventClickedTableThumbnail.Request();
					this.mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Table, true);
				}

				// The saved value is reset to Mount, so a later thumbnail-layout click restores
				// nothing until a multi layout saves a type again.
				DAPLayoutManager.Instance.previousThumbnailDrawType = DAPThumbnailDrawType.Mount;
			}
		}

		/// <summary>
		/// Nested choice of layout type: Tether gives TetherMultiBottom, QuickCheck gives
		/// QuickMultiBottom, SelectEdit gives SelectMultiBottom, and any other mode gives
		/// MainMultiBottom.
		/// </summary>
		private void menuItemMultiLayout1_Click(object sender, EventArgs e) {
			if (!this.menuItemMultiLayout1.Checked) {
				DAPLayoutMode layoutMode = DAPLayoutManager.Instance.CurrentLayoutMode;
				// レイアウト
				DAPLayoutType layoutType = (layoutMode != DAPLayoutMode.Tether) ?
						((layoutMode != DAPLayoutMode.QuickCheck) ? ((layoutMode != DAPLayoutMode.SelectEdit) ? DAPLayoutType.MainMultiBottom : DAPLayoutType.SelectMultiBottom) : DAPLayoutType.QuickMultiBottom) : DAPLayoutType.TetherMultiBottom;
				this.mainController.EventContextMenuLayoutChanged.Request(layoutType);
				DAPLayoutManager.Instance.ContextMenuPaneChecked();
				this.mainController.EventContextMenuThumbnailControlPanelVisibleChecked.Request();
				this.mainController.EventContextMenuPreviewControlPanelVisibleChecked.Request();

				// サムネイル表示系
				DAPThumbnailDrawType drawType = this.mainController.EventGetThumbnailDrawType.Request();
				if (drawType != DAPThumbnailDrawType.Mount) {
					DAPLayoutManager.Instance.previousThumbnailDrawType = drawType;
				}
				// Multi layouts always switch the thumbnails to Mount and check the Mount frame
				// item.
				this.mainController.EventClickedMountThumbnail.Request();
				this.mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Mount, true);
			}
		}

		/// <summary>
		/// Same steps as the first multi layout, but it picks the Left variant of each mode's
		/// layout type.
		/// </summary>
		private void menuItemMultiLayout2_Click(object sender, EventArgs e) {
			if (!this.menuItemMultiLayout2.Checked) {
				DAPLayoutMode layoutMode = DAPLayoutManager.Instance.CurrentLayoutMode;
				// レイアウト
				DAPLayoutType layoutType = (layoutMode != DAPLayoutMode.Tether) ?
					((layoutMode != DAPLayoutMode.QuickCheck) ? ((layoutMode != DAPLayoutMode.SelectEdit) ? DAPLayoutType.MainMultiLeft : DAPLayoutType.SelectMultiLeft) : DAPLayoutType.QuickMultiLeft) : DAPLayoutType.TetherMultiLeft;
				this.mainController.EventContextMenuLayoutChanged.Request(layoutType);
				DAPLayoutManager.Instance.ContextMenuPaneChecked();
				this.mainController.EventContextMenuThumbnailControlPanelVisibleChecked.Request();
				this.mainController.EventContextMenuPreviewControlPanelVisibleChecked.Request();

				// サムネイル表示系
				DAPThumbnailDrawType drawType = this.mainController.EventGetThumbnailDrawType.Request();
				if (drawType != DAPThumbnailDrawType.Mount) {
					DAPLayoutManager.Instance.previousThumbnailDrawType = drawType;
				}
				this.mainController.EventClickedMountThumbnail.Request();
				this.mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Mount, true);
			}
		}

		private void InitContextMenu() {
			this.menuItemMainEditMode.Tag = this;
			this.menuItemSelectEditMode.Tag = this;
			this.menuItemQuickCheckMode.Tag = this;
			this.menuItemTetherMode.Tag = this;

			this.menuItemThumbnailLayout.Tag = this;
			this.menuItemMultiLayout1.Tag = this;
			this.menuItemMultiLayout2.Tag = this;

			this.SetMenuItemInfo(this.menuItemMainEditMode, "menuItemMainEditMode", DAPStrings.Properties.Resources.LOCAL0060, Keys.LButton | Keys.MButton | Keys.Space | Keys.Control, null, new EventHandler(this.menuItemMainEditMode_Click));
			this.SetMenuItemInfo(this.menuItemSelectEditMode, "menuItemSelectEditMode", DAPStrings.Properties.Resources.LOCAL0061, Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Control, null, new EventHandler(this.menuItemSelectEditMode_Click));
			this.SetMenuItemInfo(this.menuItemQuickCheckMode, "menuItemQuickCheckMode", DAPStrings.Properties.Resources.LOCAL0062, Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Control | Keys.Shift, null, new EventHandler(this.menuItemQuickSelectMode_Click));
			this.SetMenuItemInfo(this.menuItemTetherMode, "menuItemTetherMode", DAPStrings.Properties.Resources.LOCAL0063, Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Control | Keys.Alt, null, new EventHandler(this.menuItemTetherShootingMode_Click));

			this.SetMenuItemInfo(this.menuItemThumbnailLayout, "menuItemThumbnailLayout", DAPStrings.Properties.Resources.LOCAL0064, Keys.U | Keys.Control, null, new EventHandler(this.menuItemThumbnailLayout_Click));
			this.SetMenuItemInfo(this.menuItemMultiLayout1, "menuItemMultiLayout1", DAPStrings.Properties.Resources.LOCAL0065, Keys.E | Keys.Control, null, new EventHandler(this.menuItemMultiLayout1_Click));
			this.SetMenuItemInfo(this.menuItemMultiLayout2, "menuItemMultiLayout2", DAPStrings.Properties.Resources.LOCAL0066, Keys.E | Keys.Control | Keys.Shift, null, new EventHandler(this.menuItemMultiLayout2_Click));

			//無効になる条件
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.FullScreen, new ToolStripMenuItem[]{
				this.menuItemMainEditMode
			});
			// Select edit and quick check share one condition set. The tether item below leaves
			// out NoThumbnailItem, so tether mode stays reachable with no thumbnails.
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.TetherMode | DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.FullScreen, new ToolStripMenuItem[]{
				this.menuItemSelectEditMode
			});
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.TetherMode | DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.FullScreen, new ToolStripMenuItem[]{
				this.menuItemQuickCheckMode
			});
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.TetherMode | DAPTargetDisableConditions.FullScreen, new ToolStripMenuItem[]{
				this.menuItemTetherMode
			});
			// Thumbnail layout is blocked in select edit and quick check modes, the modes for
			// which its click handler finds no layout type.
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.FullScreen, new ToolStripMenuItem[]{
				this.menuItemThumbnailLayout
			});
			// The two multi layouts are blocked only in full screen, because each mode has its own
			// Bottom and Left layout type.
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.FullScreen, new ToolStripMenuItem[]{
				this.menuItemMultiLayout1,
				this.menuItemMultiLayout2
			});

			// 初期化
			this.NotifyContextMenuModeChecked(DAPLayoutManager.Instance.CurrentLayoutMode);
			// Together with the mode call above, this seeds the check marks from the current
			// layout type, since no notification handler is subscribed yet.
			this.CheckLayoutContextMenu(DAPLayoutManager.Instance.CurrentLayoutType);
		}

		private ToolStripItem[] CreateToolStripItemsMode() {
			ToolStripItem[] toolStripItems = new ToolStripMenuItem[]{
				this.menuItemMainEditMode,
				this.menuItemSelectEditMode,
				this.menuItemQuickCheckMode,
				this.menuItemTetherMode
			};
			return toolStripItems;
		}

		private ToolStripItem[] CreateToolStripItemsLayout() {
			ToolStripItem[] toolStripItems = new ToolStripMenuItem[]{
				this.menuItemThumbnailLayout,
				this.menuItemMultiLayout1,
				this.menuItemMultiLayout2
			};
			return toolStripItems;
		}

		/// <summary>
		/// Both the context-menu layout event and the general layout-change event feed the same
		/// check routine, so the layout checks follow a change from either source.
		/// </summary>
		private void AddNotifyEventHandler() {
			this.mainController.EventContextMenuModeChecked.Notify += this.NotifyContextMenuModeChecked;
			this.mainController.EventContextMenuLayoutChanged.Notify += this.CheckLayoutContextMenu;
			this.mainController.EventChangeLayout.Notify += this.CheckLayoutContextMenu;
		}

		/// <summary>
		/// Each item is checked only when the reported mode equals its mode, so at most one mode
		/// item is checked. A mode outside these four clears every item.
		/// </summary>
		private void NotifyContextMenuModeChecked(DAPLayoutMode mode) {
			this.menuItemMainEditMode.CheckState = (mode == DAPLayoutMode.MainEdit) ? CheckState.Checked : CheckState.Unchecked;
			this.menuItemSelectEditMode.CheckState = (mode == DAPLayoutMode.SelectEdit) ? CheckState.Checked : CheckState.Unchecked;
			this.menuItemQuickCheckMode.CheckState = (mode == DAPLayoutMode.QuickCheck) ? CheckState.Checked : CheckState.Unchecked;
			this.menuItemTetherMode.CheckState = (mode == DAPLayoutMode.Tether) ? CheckState.Checked : CheckState.Unchecked;
		}

		/// <summary>
		/// Layout types are grouped by item. For example, QuickMultiLeft checks only the second
		/// multi layout item, and Undecided, or any type not listed, clears all three. No
		/// select-edit or quick-check type checks the thumbnail layout item.
		/// </summary>
		private void CheckLayoutContextMenu(DAPLayoutType layoutType) {
			this.menuItemThumbnailLayout.CheckState = (
					layoutType == DAPLayoutType.MainThumbnailMulti ||
					layoutType == DAPLayoutType.MainThumbnailSingle ||
					layoutType == DAPLayoutType.TetherThumbnailMulti ||
					layoutType == DAPLayoutType.TetherThumbnailSingle)
				? CheckState.Checked : CheckState.Unchecked;

			// インスペクターは垂直、ヒストグラムは水平
			this.menuItemMultiLayout1.CheckState = (
					layoutType == DAPLayoutType.MainMultiBottom ||
					layoutType == DAPLayoutType.SelectMultiBottom ||
					layoutType == DAPLayoutType.QuickMultiBottom ||
					layoutType == DAPLayoutType.TetherMultiBottom)
				? CheckState.Checked : CheckState.Unchecked;
			// インスペクターは水平、ヒストグラムは垂直
			this.menuItemMultiLayout2.CheckState = (
					layoutType == DAPLayoutType.MainMultiLeft ||
					layoutType == DAPLayoutType.SelectMultiLeft ||
					layoutType == DAPLayoutType.TetherMultiLeft ||
					layoutType == DAPLayoutType.QuickMultiLeft)
				? CheckState.Checked : CheckState.Unchecked;
		}
	}
}
