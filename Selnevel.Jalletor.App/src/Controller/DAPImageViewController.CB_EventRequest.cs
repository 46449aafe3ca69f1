/*
 * Manages the preview area of an image view: it detaches this controller's handlers from an image
 * controller, rebuilds the preview processes shown for the current layout, and switches between
 * layouts. The ChangePreviewImage path keeps the current layout and changes only the content. Each
 * branch clears the overlays that do not belong to its layout, builds or reuses preview processes,
 * and hands them to SetImageViewController in display order. The ChangePreviewLayout path also
 * rearranges the view through ChangeLayout. It then commits PreviewLayoutType, and it raises
 * EventPreviewLayoutChanged only when it enters or leaves a select-preview layout. Both paths
 * share savedBeforePreviewProcess, imageControllerList and PreviewLayoutType, and
 * UpdateSavedBeforePreviewProcess sets the stored before process.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Layout;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Image.Similarity;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Dsf.String;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// ImageViewController。
	/// イベントリクエスト（画像コントローラ向け）。
	/// コールバックイベントの登録解除。
	/// </summary>
	public partial class DAPImageViewController
	{
		#region コールバックイベントの登録解除
		/// <summary>
		/// 画像コントローラのイベントの登録解除。
		/// </summary>
		/// <param name="imageController">Image controller.</param>
		private void RemoveImageControllerNotifyEventHandler(DAPImageController imageController)
		{
			// Delegate removal matches on the same target and method, so each handler here must be
			// the same method or the same Request member that was used when subscribing; otherwise
			// the old subscription stays and the image controller keeps calling into this view.
			imageController.EventShowScrollBar.Notify -= NotifyShowScrollBar;
			imageController.EventZoomModeChanged.Notify -= NotifyZoomModeChanged;
			imageController.EventPositionChanged.Notify -= NotifyPositionChanged;
			imageController.EventGetPreviewSpecialMode.Notify -= NotifyGetPreviewSpecialMode;
			imageController.EventGetWindowType.Notify -= NotifyGetWindowType;
			imageController.EventGetContextMenuStripNomal.Notify -= NotifyGetContextMenuNomal;
			imageController.EventChangePreviewFocusImage.Notify -= NotifyChangePreviewFocusImage;
			imageController.EventPreviewFocusChanged.Notify -= NotifyPreviewFocusChanged;
			imageController.EventGetGridVisible.Notify -= GetGridVisible;
			imageController.EventGetGridInterval.Notify -= GetGridInterval;
			imageController.EventGetAFFrameVisible.Notify -= GetAFFrameVisible;
			imageController.EventGetAFFrameFocusOnly.Notify -= GetAFFrameFocusOnly;
			imageController.EventGetPreviewPropertyRecipe.Notify -= GetPreviewPropertyRecipe;
			imageController.EventGetPreviewPropertyExif.Notify -= GetPreviewPropertyExif;
			imageController.EventGetPreviewControlPanel.Notify -= NotifyGetPreviewControlPanel;
			imageController.EventGetPreviewDisplayType.Notify -= NotifyGetPreviewDisplayType;
			imageController.EventIsActiveWindow.Notify -= NotifyIsActiveWindow;
			imageController.EventCreateBeforePreviewProcess.Notify -= CreateBeforePreviewProcess;
			imageController.EventChangePreviewImageScale.Notify -= ChangePreviewImageScale;
			imageController.EventIsSyncPosition.Notify -= NotifyIsSyncPosition;
			imageController.EventGetSyncPreviewPositionRatio.Notify -= NotifyGetSyncPreviewPositionRatio;
			// From here most handlers are the Request members of this controller's own events, so
			// the image controller's notifications are forwarded straight outward rather than
			// handled locally.
			imageController.EventPreviewToNavigator.Notify -= EventPreviewToNavigator.Request;
			imageController.EventCopyStampSetMode.Notify -= EventCopyStampSetMode.Request;
			imageController.EventCopyStampRadiusChanged.Notify -= EventCopyStampRadiusChanged.Request;
			imageController.EventPartAdjustmentFeatherChanged.Notify -= EventPartAdjustmentFeatherChanged.Request;
			imageController.EventPartAdjustmentGroupState.Notify -= EventPartAdjustmentGroupState.Request;
			imageController.EventCopyStampCapability.Notify -= EventCopyStampCapability.Request;
			imageController.EventSetImageCropAreaRaitoProperty.Notify -= EventSetImageCropAreaRaitoProperty.Request;
			imageController.EventCropRotateChangeArbitraryAngle.Notify -= EventCropRotateChangeArbitraryAngle.Request;
			imageController.EventSmallWindowButtonSelectChanged.Notify -= EventSmallWindowButtonSelectChanged.Request;
			imageController.EventPreviewMouseMove.Notify -= EventPreviewMouseMove.Request;
			imageController.EventClickWhiteBalanceRGBGammaModeChanged.Notify -= EventClickWhiteBalanceRGBGammaModeChanged.Request;
			imageController.EventGetClickWhiteBalanceRGBGammaMode.Notify -= EventGetClickWhiteBalanceRGBGammaMode.Request;
			imageController.EventSetClickWhiteBalanceRGBGamma.Notify -= EventSetClickWhiteBalanceRGBGamma.Request;
			imageController.EventSetMousePointXYRGB.Notify -= EventSetMousePointXYRGB.Request;
			imageController.EventPreviewSetupCompleted.Notify -= EventPreviewSetupCompleted.Request;
			imageController.EventContextMenuRotateImage.Notify -= EventContextMenuRotateImage.Request;
			imageController.EventContextMenuSetCheckmark.Notify -= EventContextMenuSetCheckmark.Request;
			imageController.EventContextMenuSetRating.Notify -= EventContextMenuSetRating.Request;
			imageController.EventContextMenuRecipeFullCopy.Notify -= EventContextMenuRecipeFullCopy.Request;
			imageController.EventContextMenuRecipeSelectCopy.Notify -= EventContextMenuRecipeSelectCopy.Request;
			imageController.EventContextMenuRecipePaste.Notify -= EventContextMenuRecipePaste.Request;
			imageController.EventContextMenuRecipeSave.Notify -= EventContextMenuRecipeSave.Request;
			imageController.EventContextMenuRecipeRead.Notify -= EventContextMenuRecipeRead.Request;
			imageController.EventContextMenuClearCropInfo.Notify -= EventContextMenuClearCropInfo.Request;
			imageController.EventContextMenuRevertCropInfo.Notify -= EventContextMenuRevertCropInfo.Request;
			imageController.EventGetContextMenuStripQct.Notify -= EventGetContextMenuQct.Request;
			imageController.EventGetContextMenuStripTrimming.Notify -= EventGetContextMenuTrimming.Request;
			imageController.EventHasFocusImage.Notify -= EventHasFocusImage.Request;
			imageController.EventGetQuickCheckPaletteRatio.Notify -= EventGetQuickCheckPaletteRatio.Request;
			imageController.EventRefreshThumbnail.Notify -= EventRefreshThumbnail.Request;
			imageController.EventChangeSystemMonitorProfile.Notify -= EventChangeSystemMonitorProfile.Request;
			imageController.EventGetFocusThumbnailIndex.Notify -= EventGetFocusThumbnailIndex.Request;
			imageController.EventGetThumbnailCount.Notify -= EventGetThumbnailCount.Request;
			// CanDrawToHDRView is a local method, unlike the Request handlers around it, so it
			// must be removed by the same method group.
			imageController.EventCanDrawToHDRView.Notify -= CanDrawToHDRView;
			imageController.EventGetSystemPropertyDataHasHEVCDecoder.Notify -= EventGetSystemPropertyDataHasHEVCDecoder.Request;
		}
		#endregion

		#region プレビュー
		// プレビューイメージ変更
		private void ChangePreviewImage(DSFImage image, DSFImage[] list)
		{
			// Dispatches on the committed layout, not on changingLayoutType; a layout value with
			// no case leaves the preview content unchanged, but the second-window focus overlay
			// below still runs.
			switch (PreviewLayoutType)
			{
				case DAPPreviewLayoutType.SingleBefore:
					// シングル・ビフォー
					ChangePreviewImageSingleBefore(image);
					break;

				case DAPPreviewLayoutType.SingleAfter:
					// シングル・アフター
					ChangePreviewImageSingleAfter(image);
					break;

				case DAPPreviewLayoutType.CompareSplitHorizontal:
					// 比較モード・横分割
					ChangePreviewImageCompareSplitHorizontal(image);
					break;

				case DAPPreviewLayoutType.CompareSplitVertical:
					// 比較モード・縦分割
					ChangePreviewImageCompareSplitVertical(image);
					break;

				case DAPPreviewLayoutType.CompareHorizontal:
					// 比較モード・横分割（左右に分けて表示）
					ChangePreviewImageCompareHorizontal(image);
					break;

				case DAPPreviewLayoutType.CompareVertical:
					// 比較モード・縦分割（左右に分けて表示）
					ChangePreviewImageCompareVertical(image);
					break;

				case DAPPreviewLayoutType.PinCandidateHorizontal:
					// Pin&Candidate 横並び（Pin、Candidate選択可能）
					ChangePreviewImagePinCandidateHorizontal(image, list);
					break;

				case DAPPreviewLayoutType.PinCandidateVertical:
					// Pin&Candidate 縦並び（Pin、Candidate選択可能）
					ChangePreviewImagePinCandidateVertical(image, list);
					break;

				case DAPPreviewLayoutType.SelectPreviewMulti:
					// 選択プレビュー（複数プレビュー）
					ChangePreviewImageSelectPreviewMulti(image, list);
					break;

				case DAPPreviewLayoutType.SelectPreviewSingle:
					// 選択プレビュー（シングルプレビュー）
					ChangePreviewImageSelectPreviewSingle(image, list);
					break;
			}

			// Runs after every branch, so the second window's focus border follows the new focus
			// image in every layout.
			if (WindowType == DAPWindowType.SecondWindow)
			{
				// フォーカス枠線
				UpdatePreviewFocusOverlayForSecondWindow(image);
			}
		}
		// プレビューイメージ変更　シングル・ビフォー
		private void ChangePreviewImageSingleBefore(DSFImage img)
		{
			// The comparison and pin/candidate overlays are cleared because a single before view
			// shows only one process.
			ClearPreviewFocusSelectOverlay();
			ClearPreviewPinCandidateOverlay();
			ClearImageSeparaterOverlay();

			// Both processes are requested, but only the before one is kept:
			// UpdateSavedBeforePreviewProcess stores Item2, and the array shows that field rather
			// than Item2 directly; Item1 may be null, hence the null-conditional Dispose.
			Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> processes = CreateFocusImageBeforeAndAfterPreviewProcess(img, true);
			UpdateSavedBeforePreviewProcess(processes.Item2);
			processes.Item1?.Dispose();
			SetImageViewController(new DSFPreviewProcess[]
			{
				savedBeforePreviewProcess
			});
			UpdatePreviewDummyFocusOverlay();
			UpdateBeforeAfterImageIconOverlay();
		}
		// プレビューイメージ変更　シングル・アフター
		private void ChangePreviewImageSingleAfter(DSFImage img)
		{
			ClearBeforeAfterImageIconOverlay();
			ClearPreviewFocusSelectOverlay();
			ClearPreviewPinCandidateOverlay();
			ClearImageSeparaterOverlay();

			// フォーカスイメージのプロセス
			Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> processes = CreateFocusImageBeforeAndAfterPreviewProcess(img, false);
			// Passing false requests no before process, and the stored one is cleared, so a later
			// switch to a before layout must build a new one.
			UpdateSavedBeforePreviewProcess(null);
			SetImageViewController(new DSFPreviewProcess[]
			{
				processes.Item1
			});
			// Resets padding to Size.Empty for the single-image style, so no spacing is left over
			// from a comparison layout.
			SetImagePadding(PreviewShowStyle.PreviewStyle1, Size.Empty);
			UpdatePreviewDummyFocusOverlay();
		}
		// プレビューイメージ変更　比較モード・横分割
		private void ChangePreviewImageCompareSplitHorizontal(DSFImage img)
		{
			ClearPreviewDummyFocusOverlay();
			ClearPreviewFocusSelectOverlay();
			ClearPreviewPinCandidateOverlay();

			// フォーカスイメージのプロセス
			Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> processes = CreateFocusImageBeforeAndAfterPreviewProcess(img, true);
			// Array order matters: the before process comes first and the after process second,
			// matching the two panes of the split style.
			UpdateSavedBeforePreviewProcess(processes.Item2);
			SetImageViewController(new DSFPreviewProcess[]
			{
				savedBeforePreviewProcess,
				processes.Item1
			});
			UpdateBeforeAfterImageIconOverlay();
			// Only the two split comparison layouts draw the separator; the side-by-side
			// comparison layouts clear it instead.
			UpdateImageSeparaterOverlay(DAPPreviewLayoutType.CompareSplitHorizontal);
		}
		// プレビューイメージ変更　比較モード・縦分割
		private void ChangePreviewImageCompareSplitVertical(DSFImage img)
		{
			ClearPreviewDummyFocusOverlay();
			ClearPreviewFocusSelectOverlay();
			ClearPreviewPinCandidateOverlay();

			// フォーカスイメージのプロセス
			Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> processes = CreateFocusImageBeforeAndAfterPreviewProcess(img, true);
			UpdateSavedBeforePreviewProcess(processes.Item2);
			SetImageViewController(new DSFPreviewProcess[]
			{
				savedBeforePreviewProcess,
				processes.Item1
			});
			UpdateBeforeAfterImageIconOverlay();
			UpdateImageSeparaterOverlay(DAPPreviewLayoutType.CompareSplitVertical);
		}
		// プレビューイメージ変更　比較モード・横分割
		private void ChangePreviewImageCompareHorizontal(DSFImage img)
		{
			ClearPreviewDummyFocusOverlay();
			ClearPreviewFocusSelectOverlay();
			ClearPreviewPinCandidateOverlay();
			ClearImageSeparaterOverlay();

			// フォーカスイメージのプロセス
			Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> processes = CreateFocusImageBeforeAndAfterPreviewProcess(img, true);
			UpdateSavedBeforePreviewProcess(processes.Item2);
			SetImageViewController(new DSFPreviewProcess[]
			{
				savedBeforePreviewProcess,
				processes.Item1
			});
			UpdateBeforeAfterImageIconOverlay();
		}
		// プレビューイメージ変更　比較モード・縦分割
		private void ChangePreviewImageCompareVertical(DSFImage img)
		{
			ClearPreviewDummyFocusOverlay();
			ClearPreviewFocusSelectOverlay();
			ClearPreviewPinCandidateOverlay();
			ClearImageSeparaterOverlay();

			// フォーカスイメージのプロセス
			Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> processes = CreateFocusImageBeforeAndAfterPreviewProcess(img, true);
			UpdateSavedBeforePreviewProcess(processes.Item2);
			SetImageViewController(new DSFPreviewProcess[]
			{
				savedBeforePreviewProcess,
				processes.Item1
			});
			UpdateBeforeAfterImageIconOverlay();
		}
		// プレビューイメージ変更　Pin&Candidate 横並び
		private void ChangePreviewImagePinCandidateHorizontal(DSFImage img, DSFImage[] lst)
		{
			// The before/after icon and the separator are cleared because pin and candidate both
			// show edited images.
			ClearPreviewDummyFocusOverlay();
			ClearBeforeAfterImageIconOverlay();
			ClearImageSeparaterOverlay();

			// Pin&Candidateのプロセスとイメージ
			Tuple<Tuple<DSFPreviewProcess, DSFImage>, Tuple<DSFPreviewProcess, DSFImage>> processAndImages = CreatePinAndCandidatePreviewProcessAndImage();
			UpdateSavedBeforePreviewProcess(null);
			SetImageViewController(new DSFPreviewProcess[]
			{
				processAndImages.Item1.Item1,
				processAndImages.Item2.Item1
			});

			// フォーカス枠と選択アイコン
			UpdatePinCandidatePreviewFocusSelectOverlay(img);
			UpdatePreviewPinCandidateOverlay(processAndImages.Item1.Item2, processAndImages.Item2.Item2);
		}
		// プレビューイメージ変更　Pin&Candidate 縦並び
		private void ChangePreviewImagePinCandidateVertical(DSFImage img, DSFImage[] lst)
		{
			ClearPreviewDummyFocusOverlay();
			ClearBeforeAfterImageIconOverlay();
			ClearImageSeparaterOverlay();

			// Pin&Candidateのプロセスとイメージ
			Tuple<Tuple<DSFPreviewProcess, DSFImage>, Tuple<DSFPreviewProcess, DSFImage>> processAndImages = CreatePinAndCandidatePreviewProcessAndImage();
			UpdateSavedBeforePreviewProcess(null);
			SetImageViewController(new DSFPreviewProcess[]
			{
				processAndImages.Item1.Item1,
				processAndImages.Item2.Item1
			});

			// フォーカス枠と選択アイコン
			UpdatePinCandidatePreviewFocusSelectOverlay(img);
			UpdatePreviewPinCandidateOverlay(processAndImages.Item1.Item2, processAndImages.Item2.Item2);
		}
		// プレビューイメージ変更　選択プレビュー 複数プレビュー
		private void ChangePreviewImageSelectPreviewMulti(DSFImage img, DSFImage[] lst)
		{
			ClearPreviewDummyFocusOverlay();
			ClearBeforeAfterImageIconOverlay();
			ClearPreviewPinCandidateOverlay();
			ClearImageSeparaterOverlay();
			// No before process is kept in select-preview mode, so the stored one is released
			// here.
			UpdateSavedBeforePreviewProcess(null);

			// 同じ選択サムネイルか
			if (!IsSameImageVisible(lst))
			{
				// The layout is rebuilt only when the set of displayed thumbnails differs. The
				// window handle comes from the first image controller, or is IntPtr.Zero when
				// there are none, in which case redraw is not locked.
				IntPtr handle = imageControllerList.Count == 0 ? IntPtr.Zero : GetWindowHandle(this.imageControllerList[0]);
				// The unlock sits in finally so redrawing resumes even if the layout change
				// throws; passing IntPtr.Zero is how the unlock is requested.
				try
				{
					if (handle != IntPtr.Zero)
					{
						// 画面の再描画を一時停止する
						JALLETORLockWindowUpdate.LockWindowUpdate(handle);
					}

					// Goes through the full layout switch, which also commits PreviewLayoutType
					// and may raise EventPreviewLayoutChanged.
					ChangePreviewLayoutType(DAPPreviewLayoutType.SelectPreviewMulti);
				}
				finally
				{
					if (handle != IntPtr.Zero)
					{
						// 画面の再描画を再開する
						JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
					}
				}
			}

			// フォーカス枠と選択アイコン
			UpdateSelectPreviewFocusSelectOverlay(img);
		}
		// 現在のプレビューにすでに同じサムネイルが表示されているか
		private bool IsSameImageVisible(DSFImage[] list)
		{
			// リストの件数が異なる場合
			if (list == null || imageControllerList.Count != list.Length)
			{
				// A null list, or a count that differs from the number of image controllers, is
				// treated as different without looking at IDs.
				return false;
			}

			// リスト内をチェック
			foreach (DAPImageController imageController in imageControllerList)
			{
				// Checks each controller's thumbnail ID against the list. Example: controllers
				// {5,7} with list {7,5} gives true. Controllers {5,7} with list {5,5} gives false,
				// because 7 is missing. Controllers {5,5} with list {5,9} gives true, because only
				// the controllers' IDs are looked up.
				ulong id = imageController.GetThumbnailID();
				if (!Array.Exists(list, i => (i.ThumbnailID == id)))
				{
					return false;
				}
			}
			return true;
		}
		// 選択プレビューで選択状態が変わったか
		private bool SelectPreviewImageChanged()
		{
			// A null selection counts as changed, so the caller rebuilds.
			DSFImage[] currentThumbnailList = EventGetSelectedThumbnailList.Request();
			if (currentThumbnailList == null)
			{
				return true;
			}
			// Only the first SelectPreviewCountMax selected images take part, so selections beyond
			// that limit never count as a change.
			currentThumbnailList = currentThumbnailList.Take(JALLETORConst.SelectPreviewCountMax).ToArray();

			foreach (DSFImage image in currentThumbnailList)
			{
				// Any current image whose ID is not in the last list means the selection changed;
				// a null entry never matches and so also counts as changed.
				if (!lastSelectPreviewMultiThumbnailIDList.Exists(id => (image != null) && (id == image.ThumbnailID)))
				{
					return true;
				}
			}

			// The loop only finds additions, so the count check catches removals. Example: last
			// {1,2,3} and current {1,2} pass the loop, but 2 ≠ 3 returns true.
			if (currentThumbnailList.Length != lastSelectPreviewMultiThumbnailIDList.Count)
			{
				return true;
			}

			return false;
		}
		// プレビューイメージ変更　選択プレビュー シングルプレビュー
		private void ChangePreviewImageSelectPreviewSingle(DSFImage img, DSFImage[] lst)
		{
			ClearPreviewDummyFocusOverlay();
			ClearBeforeAfterImageIconOverlay();
			ClearPreviewFocusSelectOverlay();
			ClearPreviewPinCandidateOverlay();
			ClearImageSeparaterOverlay();

			// フォーカスイメージのプロセス
			Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> processes = CreateFocusImageBeforeAndAfterPreviewProcess(img, false);
			UpdateSavedBeforePreviewProcess(null);
			SetImageViewController(new DSFPreviewProcess[]
			{
				processes.Item1
			});
		}
		#endregion

		#region プレビュー 表示レイアウト変更
		// 表示レイアウト変更
		private void ChangePreviewLayoutType(DAPPreviewLayoutType layoutType)
		{
			// Set before the per-layout work, while PreviewLayoutType still holds the old value
			// until the assignment below, so code called during the switch can see both the target
			// and the current layout.
			changingLayoutType = layoutType;

			// プレビュー表示レイアウト変更
			switch (layoutType)
			{
				case DAPPreviewLayoutType.SingleBefore:
					// シングル・ビフォー
					ChangePreviewLayoutSingleBefore();
					break;

				case DAPPreviewLayoutType.SingleAfter:
					// シングル・アフター
					ChangePreviewLayoutSingleAfter();
					break;

				case DAPPreviewLayoutType.CompareSplitHorizontal:
					// 比較モード・横分割
					ChangePreviewLayoutCompareSplitHorizontal();
					break;

				case DAPPreviewLayoutType.CompareSplitVertical:
					// 比較モード・縦分割
					ChangePreviewLayoutCompareSplitVertical();
					break;

				case DAPPreviewLayoutType.CompareHorizontal:
					// 比較モード・横分割（左右に分けて表示）
					ChangePreviewLayoutCompareHorizontal();
					break;

				case DAPPreviewLayoutType.CompareVertical:
					// 比較モード・縦分割（左右に分けて表示）
					ChangePreviewLayoutCompareVertical();
					break;

				case DAPPreviewLayoutType.PinCandidateHorizontal:
					// Pin&Candidate
					ChangePreviewLayoutPinCandidateHorizontal();
					break;

				case DAPPreviewLayoutType.PinCandidateVertical:
					// Pin&Candidate
					ChangePreviewLayoutPinCandidateVertical();
					break;

				case DAPPreviewLayoutType.SelectPreviewMulti:
					// 選択プレビュー（複数プレビュー）
					ChangePreviewLayoutSelectPreviewMulti();
					break;

				case DAPPreviewLayoutType.SelectPreviewSingle:
					// 選択プレビュー（シングルプレビュー）
					ChangePreviewLayoutSelectPreviewSingle();
					break;
			}

			// The old value must be captured before the assignment so the notification check can
			// compare the two.
			DAPPreviewLayoutType oldType = PreviewLayoutType;
			PreviewLayoutType = layoutType;

			// Recipeオーバーレイの差分プロパティID更新
			UpdateRecipeOverlayDifferentPropertyIDList();

			// 選択プレビュー 通知
			if ((((oldType == DAPPreviewLayoutType.SelectPreviewMulti) || (oldType == DAPPreviewLayoutType.SelectPreviewSingle)) && ((layoutType != DAPPreviewLayoutType.SelectPreviewMulti) && (layoutType != DAPPreviewLayoutType.SelectPreviewSingle))) ||
				 (((oldType != DAPPreviewLayoutType.SelectPreviewMulti) && (oldType != DAPPreviewLayoutType.SelectPreviewSingle)) && ((layoutType == DAPPreviewLayoutType.SelectPreviewMulti) || (layoutType == DAPPreviewLayoutType.SelectPreviewSingle))))
			{
				// Raised only when crossing between the select-preview layouts and the others.
				// Example: SingleAfter to SelectPreviewMulti raises it, but SelectPreviewMulti to
				// SelectPreviewSingle and SingleBefore to CompareVertical do not.
				EventPreviewLayoutChanged.Request();
			}
		}
		// プレビュー表示レイアウト変更　シングル・ビフォー
		private void ChangePreviewLayoutSingleBefore()
		{
			ClearPreviewFocusSelectOverlay();
			ClearPreviewPinCandidateOverlay();
			ClearImageSeparaterOverlay();

			// An existing before process is reused; one is built only when none is stored, and the
			// after process built with it is disposed at once.
			if (savedBeforePreviewProcess == null)
			{
				Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> processes = CreateFocusImageBeforeAndAfterPreviewProcess(true);
				processes.Item1?.Dispose();
				UpdateSavedBeforePreviewProcess(processes.Item2);
			}

			// The callback ignores its argument and shows the stored before process.
			ChangeLayout(PreviewShowStyle.PreviewStyle1, false,
				(p) =>
				{
					SetImageViewController(new DSFPreviewProcess[] { savedBeforePreviewProcess });
				});
			UpdatePreviewDummyFocusOverlay();
			// The dummy focus frame and the before/after icon are drawn after ChangeLayout, so
			// they apply to the new layout.
			UpdateBeforeAfterImageIconOverlay();

			// 全プレビューの倍率変更を有効にする
			EnableChangeRatioAllImageController(true);

			// 警告・Highlight表示情報を適用する
			DAPExtension.ApplyWarningHighlightShadowInfo(this);
		}
		// プレビュー表示レイアウト変更　シングル・アフター
		private void ChangePreviewLayoutSingleAfter()
		{
			ClearBeforeAfterImageIconOverlay();
			ClearPreviewFocusSelectOverlay();
			ClearPreviewPinCandidateOverlay();
			ClearImageSeparaterOverlay();

			// Captured before the cancel below, which stops pending work on the stored before
			// process but keeps it for later before layouts.
			bool needBefore = (savedBeforePreviewProcess == null);
			savedBeforePreviewProcess?.CancelPreviewProcessing();
			// Tries to reuse the after process already shown for the focus image, so the existing
			// view is kept where one exists.
			DSFPreviewProcess firstPreviewProcess = GetFocusedPreviewProcess(true);
			// New processes are built only if no after process was found or no before process is
			// stored; the before half is requested only in the second case.
			if ((firstPreviewProcess == null) || needBefore)
			{
				Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> processes = CreateFocusImageBeforeAndAfterPreviewProcess(needBefore);
				if (needBefore)
				{
					UpdateSavedBeforePreviewProcess(processes.Item2);
				}
				if (firstPreviewProcess == null)
				{
					firstPreviewProcess = processes.Item1;
				}
				else
				{
					// An after process already existed, so the one just built is not needed and is
					// disposed.
					processes.Item1.Dispose();
				}
			}

			// The chosen process is passed through ChangeLayout and reaches the callback as p;
			// unlike the content path for SingleAfter, this keeps a before process stored.
			ChangeLayout(PreviewShowStyle.PreviewStyle1, false,
				(p) =>
				{
					SetImageViewController(p);
				}, firstPreviewProcess);
			UpdatePreviewDummyFocusOverlay();

			// 全プレビューの倍率変更を有効にする
			EnableChangeRatioAllImageController(true);

			// 警告・Highlight表示情報を適用する
			DAPExtension.ApplyWarningHighlightShadowInfo(this);
		}
		// フォーカスされているイメージのPreviewProcessの取得
		private DSFPreviewProcess GetFocusedPreviewProcess(bool needAfter)
		{
			// With no focus image there is nothing to match, and null is returned.
			DSFImage image = EventGetFocusThumbnail.Request();
			if (image == null)
			{
				return null;
			}
			// Takes the first controller showing the focus thumbnail whose process has a
			// ParentImage when needAfter is true, or has none when needAfter is false; if no
			// controller matches, the result is null.
			DAPImageController imageController = imageControllerList.Find(c => ((c.GetThumbnailID() == image.ThumbnailID) && (needAfter == (c.PreviewProcess.ParentImage != null))));
			return imageController?.PreviewProcess;
		}
		// プレビュー表示レイアウト変更　比較モード・横分割
		private void ChangePreviewLayoutCompareSplitHorizontal()
		{
			ClearPreviewDummyFocusOverlay();
			ClearPreviewFocusSelectOverlay();
			ClearPreviewPinCandidateOverlay();

			// A new after process is always built here, while the before process is built only
			// when none is stored, so the stored one is reused across layout switches.
			bool needBefore = (savedBeforePreviewProcess == null);
			Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> processes = CreateFocusImageBeforeAndAfterPreviewProcess(needBefore);
			if (needBefore)
			{
				UpdateSavedBeforePreviewProcess(processes.Item2);
			}
			ChangeLayout(PreviewShowStyle.PreviewStyle2_SplitHorizontal, false,
				(p) =>
				{
					// The callback captures processes from this call and shows the stored before
					// process first and the new after process second, matching the split panes.
					SetImageViewController(new DSFPreviewProcess[] { savedBeforePreviewProcess, processes.Item1 });
				});
			UpdateBeforeAfterImageIconOverlay();
			// The separator overlay is given the split direction, so it must match the style
			// passed to ChangeLayout above.
			UpdateImageSeparaterOverlay(DAPPreviewLayoutType.CompareSplitHorizontal);

			// 全プレビューの倍率変更を有効にする
			EnableChangeRatioAllImageController(true);

			// 警告・Highlight表示情報を適用する
			DAPExtension.ApplyWarningHighlightShadowInfo(this);
		}
		#endregion
	}
}
