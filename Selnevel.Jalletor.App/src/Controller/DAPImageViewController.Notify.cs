/*
 * Handles the requests image controllers raise for one image view and keeps the image overlays in
 * step with the view's state. Handlers take the calling DAPImageController and route its scroll,
 * zoom, position and focus changes to the enclosing scroll container, to sibling controllers
 * through SyncAction while sync is on, and to controller events. The getters hand out the view's
 * stored settings unchanged. Overlay methods walk imageControllerList in display order, so a
 * controller's position in that list decides which image gets the pin, candidate and separator
 * marks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 画像ビューコントローラ。
	/// 画像コントローラからの通知・問い合わせへの応答と、画像オーバーレイの更新。
	/// </summary>
	public partial class DAPImageViewController
	{
		#region 画像コントローラからの通知

		/// <summary>スクロールバーの表示要求</summary>
		private void NotifyShowScrollBar(DAPImageController imageController, bool show)
		{
			// Without an enclosing scroll container there is nothing to show or hide.
			DAPImageScroll scroll = GetParentImageScroll(imageController);
			if (scroll == null)
			{
				return;
			}
			// セカンドウィンドウ・スクロールバー非表示設定では出さない
			bool visible = show && this.VisibleScrollBar && this.WindowType != DAPWindowType.SecondWindow;
			// Both scroll bars get the same value, so they are shown or hidden together.
			scroll.ShowScrollBar(visible, visible);
		}

		/// <summary>ダブルクリックでの全体表示・拡大表示の切り替え</summary>
		private void NotifyZoomModeChanged(DAPImageController imageController, Point clickLocation)
		{
			// 倍率同期中はほかの画像も同じ位置で切り替える (イベントは上げない)
			if (this.IsSyncRatio)
			{
				SyncAction(imageController, ic => ic.ChangeFitZoom(clickLocation, false));
			}

			// EventPositionRatioChanged fires whenever the layout is single preview and the
			// preview window is displayed, whether or not ratio sync is on.
			if (DAPLayoutManager.Instance.IsSinglePreviewLayout && DAPLayoutManager.Instance.IsPreviewWindowDisplayed)
			{
				EventPositionRatioChanged.Request(this, imageController);
			}
		}

		/// <summary>表示位置の変更</summary>
		private void NotifyPositionChanged(DAPImageController imageController, Rectangle movableRect, Rectangle displayRect, DSFPreviewActionType actionType, bool syncPosition)
		{
			// スクロールバーを表示位置に合わせる
			DAPImageScroll scroll = GetParentImageScroll(imageController);
			if (scroll != null)
			{
				scroll.UpdateScrollBar(movableRect, displayRect);
			}

			// 位置同期中はほかの画像を同じ比率の位置へ移す
			if (syncPosition && this.IsSyncPosition)
			{
				// Each ratio is the offset of the visible part inside the movable area, divided by
				// the room left to move. For example, a movable area 1000 wide starting at X 0,
				// with a display 400 wide at X 300, gives 300 / 600 = 0.5. When the display is as
				// wide as the movable area or wider, 0.5 is used instead, which avoids dividing by
				// zero or a negative span.
				float ratioX = (movableRect.Width - displayRect.Width) > 0 ? (float)(displayRect.X - movableRect.X) / (movableRect.Width - displayRect.Width) : 0.5f;
				float ratioY = (movableRect.Height - displayRect.Height) > 0 ? (float)(displayRect.Y - movableRect.Y) / (movableRect.Height - displayRect.Height) : 0.5f;
				SyncAction(imageController, ic => ic.SyncPosition(ratioX, ratioY, actionType, false));
			}

			// ナビゲーターの枠はフォーカス画像の位置に合わせる
			if (imageController.HasFocusImage)
			{
				imageController.PreviewPositionToNavigator();
			}

			if (DAPLayoutManager.Instance.IsSinglePreviewLayout && DAPLayoutManager.Instance.IsPreviewWindowDisplayed)
			{
				// Raised after the scroll bar, sync and navigator updates, under the same
				// single-layout and displayed-window condition as a zoom change.
				EventPositionRatioChanged.Request(this, imageController);
			}
		}

		private DAPPreviewSpecialMode NotifyGetPreviewSpecialMode()
		{
			return this.PreviewSpecialMode;
		}

		private DAPWindowType NotifyGetWindowType()
		{
			return this.WindowType;
		}

		/// <summary>通常のコンテキストメニュー (1 枚表示かどうかで項目が変わる)</summary>
		private Tuple<ContextMenuStrip, DAPContextMenu[]> NotifyGetContextMenuNomal()
		{
			// Passes true when the current show style lays out exactly one image.
			return EventGetContextMenuNomal.Request(this.WindowType, StyleImageCountTable[this.currentShowStyle] == 1);
		}

		/// <summary>画像のクリックでフォーカス画像を変える</summary>
		private void NotifyChangePreviewFocusImage(DAPImageController imageController)
		{
			if (!imageController.ExistsPreviewProcess)
			{
				return;
			}
			// Sends the clicked controller's thumbnail ID with its position in display order.
			// Controllers without a preview process are ignored.
			EventChangePreviewFocusImage.Request(imageController.GetThumbnailID(), this.imageControllerList.IndexOf(imageController));
		}

		/// <summary>画像のフォーカス変更を知らせる (サムネイルを見える位置へ)</summary>
		private void NotifyPreviewFocusChanged(DAPImageController imageController)
		{
			if (!imageController.ExistsPreviewProcess)
			{
				return;
			}
			// Forwards the thumbnail ID with a fixed true flag. A controller with no preview
			// process sends nothing.
			EventPreviewFocusChanged.Request(imageController.GetThumbnailID(), true);
		}

		public bool GetGridVisible()
		{
			return this.GridVisibleState;
		}

		private int GetGridInterval()
		{
			return this.GridInterval;
		}

		public bool GetAFFrameVisible()
		{
			return this.AFFrameVisibleState;
		}

		private bool GetAFFrameFocusOnly()
		{
			return this.AFFrameFocusOnly;
		}

		private string GetPreviewPropertyRecipe()
		{
			return this.PreviewPropertyRecipe;
		}

		private string GetPreviewPropertyExif()
		{
			return this.PreviewPropertyExif;
		}

		private DAPImageBarView NotifyGetPreviewControlPanel()
		{
			return this.imageBarView;
		}

		public DAPPreviewDisplayType NotifyGetPreviewDisplayType()
		{
			return this.PreviewDisplayType;
		}

		private bool NotifyIsActiveWindow()
		{
			return this.IsActiveWindow;
		}

		private bool NotifyIsSyncPosition()
		{
			return this.IsSyncPosition;
		}

		/// <summary>
		/// 処理前 (Before) の画像。呼び出し側が破棄するので複製を返す。
		/// </summary>
		private DSFImageObject CreateBeforePreviewProcess()
		{
			// The null check and the copy both run under processHandleLock. They therefore see the
			// same saved process, as long as code replacing it takes the same lock.
			lock (this.processHandleLock)
			{
				if (this.savedBeforePreviewProcess == null)
				{
					return null;
				}
				DSFPreviewProcess copy;
				// A CopyPreviewProcess result of 0 returns the copy. Any other result returns
				// null, the same as when nothing is saved.
				return this.savedBeforePreviewProcess.CopyPreviewProcess(out copy) == 0 ? copy : null;
			}
		}

		/// <summary>
		/// 表示倍率をコントロールパネルに反映する。
		/// </summary>
		/// <param name="scale">倍率 (全体表示は ScaleFit)</param>
		public void ChangePreviewImageScale(float scale)
		{
			if (this.imageBarView != null)
			{
				this.imageBarView.PreviewImageScale = scale;
			}
		}

		/// <summary>
		/// 位置同期の比率。同じビューのほかの画像、なければほかのビューから取る。
		/// </summary>
		private PointF NotifyGetSyncPreviewPositionRatio(DAPImageController imageController)
		{
			// Siblings are asked in display order and the first that reports a ratio wins. The
			// asking controller is skipped, so it never answers itself.
			foreach (DAPImageController ic in this.imageControllerList.Where(ic => ic != imageController))
			{
				PointF ratio;
				if (ic.GetSyncPreviewPositionRatio(out ratio))
				{
					return ratio;
				}
			}
			// When no sibling in this view has a ratio, the question goes out through the event
			// with this view as the argument.
			return EventGetSyncPreviewPositionRatio.Request(this);
		}

		/// <summary>
		/// HDRビューに描けるのは、セカンドウィンドウ以外で 1 枚だけ表示しているプロセス。
		/// </summary>
		private bool CanDrawToHDRView(DSFPreviewProcess process)
		{
			if (process == null || this.WindowType == DAPWindowType.SecondWindow)
			{
				return false;
			}
			// Counts controllers holding a process, so zero or one passes. A two-image compare
			// with both images loaded returns false, and the process argument itself is only
			// null-checked.
			return this.imageControllerList.Count(ic => ic.ExistsPreviewProcess) <= 1;
		}

		#endregion

		#region 画像オーバーレイ

		/// <summary>
		/// 処理前/処理後アイコンを表示する (保持中の処理前プロセスを表示している画像が処理前)。
		/// </summary>
		public void UpdateBeforeAfterImageIconOverlay()
		{
			this.imageControllerList.ForEach(ic =>
			{
				// Before is decided by == against the saved process, so with nothing saved every
				// controller gets false.
				bool isBefore = this.savedBeforePreviewProcess != null && ic.PreviewProcess == this.savedBeforePreviewProcess;
				ic.SetBeforAfterImageIconState(isBefore);
			});
		}

		/// <summary>
		/// 処理前/処理後アイコンを消す。
		/// </summary>
		public void ClearBeforeAfterImageIconOverlay()
		{
			// Null is passed rather than false, which is what separates hiding the icon from
			// showing it as after.
			this.imageControllerList.ForEach(ic => ic.SetBeforAfterImageIconState(null));
		}

		/// <summary>
		/// ピン/比較候補アイコンを表示する (先頭がピン、2 枚目が候補)。
		/// </summary>
		/// <param name="pinImage">ピンの画像</param>
		/// <param name="candidateImage">候補の画像</param>
		public void UpdatePreviewPinCandidateOverlay(DSFImage pinImage, DSFImage candidateImage)
		{
			for (int i = 0; i < this.imageControllerList.Count; i++)
			{
				// Only the first two positions can carry icons. For example, with a pin image and
				// a null candidate, the first controller shows the pin and the second and later
				// show nothing.
				bool pin = (i == 0) && (pinImage != null);
				bool candidate = (i == 1) && (candidateImage != null);
				this.imageControllerList[i].SetPinCandidateState(pin, candidate);
			}
		}

		/// <summary>
		/// 分割比較の境目に線を引く。
		/// </summary>
		/// <param name="layoutType">分割比較のレイアウト</param>
		public void UpdateImageSeparaterOverlay(DAPPreviewLayoutType layoutType)
		{
			// Any layout other than the two split-compare types leaves both edges as None, which
			// clears every separator.
			DockStyle first = DockStyle.None;
			DockStyle second = DockStyle.None;
			if (layoutType == DAPPreviewLayoutType.CompareSplitHorizontal)
			{
				// 左右分割: 左の画像の右端、右の画像の左端
				first = DockStyle.Right;
				second = DockStyle.Left;
			}
			else if (layoutType == DAPPreviewLayoutType.CompareSplitVertical)
			{
				// 上下分割: 上の画像の下端、下の画像の上端
				first = DockStyle.Bottom;
				second = DockStyle.Top;
			}

			for (int i = 0; i < this.imageControllerList.Count; i++)
			{
				// Only the first two controllers get an edge; every later one gets None.
				this.imageControllerList[i].SetImageSeparaterState(i == 0 ? first : (i == 1 ? second : DockStyle.None));
			}
		}

		/// <summary>
		/// 撮影情報オーバーレイの変更項目 (処理前との差分) を更新する。
		/// </summary>
		private void UpdateRecipeOverlayDifferentPropertyIDList()
		{
			this.imageControllerList.ForEach(ic =>
			{
				// Controllers without a preview process are skipped.
				if (ic.ExistsPreviewProcess)
				{
					ic.UpdateRecipeOverlayDifferentPropertyIDList();
				}
			});
		}

		/// <summary>
		/// ファイル名などの情報オーバーレイを、追加した画像にも出す。
		/// </summary>
		private void SetupInformationOverlay()
		{
			// Focus index, count and focus image are queried once and shared by every controller.
			// A missing focus image shows an empty name.
			int focusIndex = EventGetFocusThumbnailIndex.Request();
			int count = EventGetThumbnailCount.Request();
			DSFImage focusImage = EventGetFocusThumbnail.Request();
			this.imageControllerList.ForEach(ic =>
			{
				ic.UpdateFileNameOverlay(focusIndex, count, focusImage != null ? focusImage.Name : string.Empty);
				// Grid and AF-frame settings come from the view's stored state, so newly added
				// controllers match the current options.
				ic.SetGridState(this.GridVisibleState, this.GridInterval);
				ic.SetAFFrameState(this.AFFrameVisibleState, this.AFFrameFocusOnly);
			});
		}

		#endregion
	}
}
