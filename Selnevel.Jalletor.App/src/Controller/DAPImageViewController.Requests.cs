/*
 * Applies layout and display-state requests to one image view. Most setters store their value on
 * the view, mirror it to the image bar when one exists, and forward it to image controllers. The
 * target is all controllers, only those showing the focus image, those
 * GetImageControllersForProperty picks, or those matching a thumbnail ID. Every layout change runs
 * through SetPreviewLayout, which derives the display type, its sub-type and IsSelectPreview from
 * a single DAPPreviewLayoutType. Stored values are what the getters and SetupInformationOverlay
 * later hand to controllers.
 */
using System;
using System.Drawing;
using System.Linq;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 画像ビューコントローラ。
	/// プレビューコントローラからの要求 (表示レイアウト・表示状態の変更と問い合わせ)。
	/// </summary>
	public partial class DAPImageViewController
	{
		#region 表示画像

		/// <summary>表示中の先頭画像のサムネイルID (表示していなければ 0)</summary>
		public ulong ThumbnailID
		{
			get
			{
				// The first controller in display order holding a preview process supplies the ID.
				// 0 stands for no image, the same value the select-changed event stores when there
				// is no focus.
				DAPImageController ic = this.imageControllerList.Find(c => c != null && c.ExistsPreviewProcess);
				return ic != null ? ic.GetThumbnailID() : 0;
			}
		}

		/// <summary>
		/// サムネイルの選択変更を表示に反映する。
		/// </summary>
		public void ThumbnailSelectChanged(DSFImage image, DSFImage[] list, JALLETORThumbnailSelectChangedArgs args)
		{
			// セカンドウィンドウと1画像ずつのプレビューウィンドウは開いた画像を表示し続け、フォーカス枠だけ追従する
			if (this.WindowType == DAPWindowType.SecondWindow || this.WindowType == DAPWindowType.PreviewSingle)
			{
				// A null image clears the focus frame on every controller; otherwise only
				// controllers whose thumbnail ID matches the image get it.
				this.imageControllerList.ForEach(ic => ic.SetFocusState(image != null && ic.GetThumbnailID() == image.ThumbnailID, false));
				return;
			}

			// With ShowFocusPreviewImage off the request is dropped entirely, including the
			// file-name overlay below.
			if (!this.ShowFocusPreviewImage)
			{
				return;
			}

			// A null args is treated as a change, so such callers always reload. Otherwise the
			// images reload only when the focus, selection or candidate flag is set.
			if (args == null || args.IsFocusChanged || args.IsSelectChanged || args.IsCandidateChanged)
			{
				ChangePreviewImage(image, list);
			}

			if (args != null)
			{
				// FocusIndex and ThumbnailCount come from the args, so the overlay shows the list
				// position even when the images were not reloaded.
				this.imageControllerList.ForEach(ic => ic.UpdateFileNameOverlay(args.FocusIndex, args.ThumbnailCount, image != null ? image.Name : string.Empty));
			}
		}

		/// <summary>
		/// プレビューウィンドウに指定画像を表示する。
		/// </summary>
		public void ShowPreviewImageForPreview(DSFImage image)
		{
			// The current thumbnail selection goes along with the image, so the preview window
			// works from the same selection as the thumbnail list.
			ChangePreviewImage(image, EventGetSelectedThumbnailList.Request());
		}

		/// <summary>
		/// セカンドウィンドウに指定画像を表示する。
		/// </summary>
		/// <param name="image">画像</param>
		/// <param name="originPoint">最初に中央に出す画像上の位置 (なければ全体)</param>
		public void ShowPreviewImageForSecondWindow(DSFImage image, Point? originPoint)
		{
			// Without an origin point the controllers keep the SecondWindowDefaultCenterPoint they
			// already hold.
			if (originPoint.HasValue)
			{
				this.imageControllerList.ForEach(ic => ic.SecondWindowDefaultCenterPoint = originPoint.Value);
			}
			// The image is passed as its own one-element selection, so the second window shows
			// only that image whatever is selected in the list.
			ChangePreviewImage(image, new DSFImage[] { image });
		}

		/// <summary>
		/// フォーカス画像の有無で変わるアイコン (処理前/処理後、ピン/候補) を更新する。
		/// </summary>
		public void PreviewFocusChanged()
		{
			// SingleAfter and the select-preview layouts match no case and only get the property
			// overlay refresh below.
			switch (this.PreviewLayoutType)
			{
				case DAPPreviewLayoutType.SingleBefore:
				case DAPPreviewLayoutType.CompareSplitHorizontal:
				case DAPPreviewLayoutType.CompareSplitVertical:
				case DAPPreviewLayoutType.CompareHorizontal:
				case DAPPreviewLayoutType.CompareVertical:
					UpdateBeforeAfterImageIconOverlay();
					break;
				case DAPPreviewLayoutType.PinCandidateHorizontal:
				case DAPPreviewLayoutType.PinCandidateVertical:
					Tuple<DSFImage, DSFImage> pinAndCandidate = EventGetPinAndCandidateThumbnail.Request();
					// A null result leaves both icons off, because the null-conditional reads give
					// a null pin and a null candidate.
					UpdatePreviewPinCandidateOverlay(pinAndCandidate?.Item1, pinAndCandidate?.Item2);
					break;
			}
			// The property overlay is refreshed for every controller regardless of layout.
			this.imageControllerList.ForEach(ic => ic.UpdatePreviewPropertyOverlay());
		}

		#endregion

		#region 表示レイアウト

		/// <summary>
		/// 表示レイアウトを変更し、表示形態をパネルとメニューに反映する。
		/// </summary>
		public void SetPreviewLayout(DAPPreviewLayoutType layoutType)
		{
			// The layout type is applied first. The switch then sets the display type, its
			// sub-type and IsSelectPreview from the same value, and mirrors the sub-type to the
			// image bar when one exists. For example, CompareSplitVertical gives Compare with
			// SplitTopBottom.
			ChangePreviewLayoutType(layoutType);

			switch (layoutType)
			{
				case DAPPreviewLayoutType.SingleBefore:
				case DAPPreviewLayoutType.SingleAfter:
					this.PreviewDisplayType = DAPPreviewDisplayType.Single;
					this.PreviewSingleType = (layoutType == DAPPreviewLayoutType.SingleBefore) ? DAPPreviewSingleType.BeforeImage : DAPPreviewSingleType.AfterImage;
					this.IsSelectPreview = false;
					this.imageBarView?.ChangePreviewImageSingle(this.PreviewSingleType);
					break;
				case DAPPreviewLayoutType.CompareSplitHorizontal:
				case DAPPreviewLayoutType.CompareSplitVertical:
				case DAPPreviewLayoutType.CompareHorizontal:
				case DAPPreviewLayoutType.CompareVertical:
					this.PreviewDisplayType = DAPPreviewDisplayType.Compare;
					this.PreviewCompareType = CompareTypeOf(layoutType);
					this.IsSelectPreview = false;
					this.imageBarView?.ChangePreviewImageCompare(this.PreviewCompareType);
					break;
				case DAPPreviewLayoutType.PinCandidateHorizontal:
				case DAPPreviewLayoutType.PinCandidateVertical:
					this.PreviewDisplayType = DAPPreviewDisplayType.PinCandidate;
					this.PreviewPinCandidateType = (layoutType == DAPPreviewLayoutType.PinCandidateHorizontal) ? DAPPreviewPinCandidateType.LeftRight : DAPPreviewPinCandidateType.TopBottom;
					this.IsSelectPreview = false;
					this.imageBarView?.ChangePreviewImagePinCandidate(true, this.PreviewPinCandidateType);
					break;
				case DAPPreviewLayoutType.SelectPreviewMulti:
				case DAPPreviewLayoutType.SelectPreviewSingle:
					this.PreviewDisplayType = DAPPreviewDisplayType.SelectPreview;
					this.SelectPreviewMode = (layoutType == DAPPreviewLayoutType.SelectPreviewMulti) ? DAPSelectPreviewMode.SelectPreviewMulti : DAPSelectPreviewMode.SelectPreviewSingle;
					// IsSelectPreview is true only for the two select-preview layouts, and every
					// other case clears it. ChangePreviewImageSelectPreviewMode reads this flag.
					this.IsSelectPreview = true;
					this.imageBarView?.ChangePreviewImageSelectPreview(true, this.SelectPreviewMode);
					break;
			}
		}

		/// <summary>
		/// The inverse of the switch in ChangePreviewImageCompare. CompareHorizontal and any other
		/// value fall to CompareLeftRight, so the four compare layouts round-trip through the two
		/// methods.
		/// </summary>
		private static DAPPreviewCompareType CompareTypeOf(DAPPreviewLayoutType layoutType)
		{
			switch (layoutType)
			{
				case DAPPreviewLayoutType.CompareSplitHorizontal: return DAPPreviewCompareType.SplitLeftRight;
				case DAPPreviewLayoutType.CompareSplitVertical: return DAPPreviewCompareType.SplitTopBottom;
				case DAPPreviewLayoutType.CompareVertical: return DAPPreviewCompareType.CompareTopBottom;
				default: return DAPPreviewCompareType.CompareLeftRight;
			}
		}

		private DAPPreviewLayoutType SingleLayout()
		{
			// Any single type other than BeforeImage maps to SingleAfter. The toggles below use
			// this to return to the single view set last.
			return this.PreviewSingleType == DAPPreviewSingleType.BeforeImage ? DAPPreviewLayoutType.SingleBefore : DAPPreviewLayoutType.SingleAfter;
		}

		/// <summary>単独表示 (処理前/処理後) に切り替える。</summary>
		public void ChangePreviewImageSingle(DAPPreviewSingleType previewSingleType)
		{
			// Stored before SetPreviewLayout, which reads it back through SingleLayout and then
			// writes the same value again.
			this.PreviewSingleType = previewSingleType;
			SetPreviewLayout(SingleLayout());
		}

		/// <summary>比較表示に切り替える。</summary>
		public void ChangePreviewImageCompare(DAPPreviewCompareType previewCompareType)
		{
			switch (previewCompareType)
			{
				case DAPPreviewCompareType.SplitLeftRight: SetPreviewLayout(DAPPreviewLayoutType.CompareSplitHorizontal); break;
				case DAPPreviewCompareType.SplitTopBottom: SetPreviewLayout(DAPPreviewLayoutType.CompareSplitVertical); break;
				case DAPPreviewCompareType.CompareTopBottom: SetPreviewLayout(DAPPreviewLayoutType.CompareVertical); break;
				default: SetPreviewLayout(DAPPreviewLayoutType.CompareHorizontal); break;
			}
		}

		/// <summary>ピン/候補表示の入り切り。切ると単独表示へ戻る。</summary>
		public void ChangePreviewImagePinCandidate(bool enablePin, DAPPreviewPinCandidateType previewPinCandidateType)
		{
			// Stored even when turning the mode off. The single-layout path does not touch this
			// field, so the orientation survives the switch back to single view.
			this.PreviewPinCandidateType = previewPinCandidateType;
			if (!enablePin)
			{
				SetPreviewLayout(SingleLayout());
				return;
			}
			// TopBottom selects the vertical layout; any other type selects the horizontal one.
			SetPreviewLayout(previewPinCandidateType == DAPPreviewPinCandidateType.TopBottom ? DAPPreviewLayoutType.PinCandidateVertical : DAPPreviewLayoutType.PinCandidateHorizontal);
		}

		/// <summary>選択プレビューの入り切り。切ると単独表示へ戻る。</summary>
		public void ChangePreviewImageSelectPreview(bool isSelectPreview, DAPSelectPreviewMode selectPreviewMode)
		{
			this.SelectPreviewMode = selectPreviewMode;
			if (!isSelectPreview)
			{
				// Turning off returns to the last single view, not to an earlier compare or pin
				// layout.
				SetPreviewLayout(SingleLayout());
				return;
			}
			ChangePreviewImageSelectPreviewMode(selectPreviewMode);
		}

		/// <summary>選択プレビューの複数/1 枚を切り替える (選択プレビュー中のみレイアウトが変わる)。</summary>
		public void ChangePreviewImageSelectPreviewMode(DAPSelectPreviewMode selectPreviewMode)
		{
			this.SelectPreviewMode = selectPreviewMode;
			this.imageBarView?.ChangePreviewImageSelectPreviewMode(selectPreviewMode);
			// The layout switches only while select preview is already active; otherwise only the
			// stored mode and the image bar change. EventChangeSelectPreviewMode is raised on
			// every call either way.
			if (this.IsSelectPreview || this.PreviewDisplayType == DAPPreviewDisplayType.SelectPreview)
			{
				SetPreviewLayout(selectPreviewMode == DAPSelectPreviewMode.SelectPreviewSingle ? DAPPreviewLayoutType.SelectPreviewSingle : DAPPreviewLayoutType.SelectPreviewMulti);
			}
			EventChangeSelectPreviewMode.Request(selectPreviewMode);
		}

		/// <summary>特殊モード (トリミング・部分補正など) を切り替える。</summary>
		public void ChangePreviewSpecialMode(DAPPreviewSpecialMode mode, bool clearCropRotateInfo)
		{
			// Stored before forwarding, so NotifyGetPreviewSpecialMode already returns the new
			// mode while the controllers switch.
			this.PreviewSpecialMode = mode;
			this.imageControllerList.ForEach(ic => ic.ChangePreviewSpecialMode(mode, clearCropRotateInfo));
		}

		/// <summary>フルスクリーンの切り替え</summary>
		public void FullScreenChanged(bool isFullScreen)
		{
			this.imageControllerList.ForEach(ic => ic.FullScreenChanged(isFullScreen));
		}

		/// <summary>小窓表示の初期状態</summary>
		public void InitSmallWindowEnabled(bool enable)
		{
			// Sets the property directly, while SmallWindowModeChanged below goes through each
			// controller's change handler.
			this.imageControllerList.ForEach(ic => ic.SmallWindowEnabled = enable);
		}

		/// <summary>小窓表示の切り替え</summary>
		public void SmallWindowModeChanged(bool enable)
		{
			this.imageControllerList.ForEach(ic => ic.SmallWindowChanged(enable));
		}

		#endregion

		#region 倍率・位置

		/// <summary>クリックで全体表示と等倍を切り替えるか (シングルクリック/ダブルクリック)</summary>
		public void ChangeFitZoom(bool isSingleClick)
		{
			this.imageControllerList.ForEach(ic => ic.ChangeFitZoomMode(isSingleClick));
		}

		/// <summary>フォーカス画像の倍率を変える (倍率同期中はほかも)。</summary>
		public void ChangeImageRatio(float ratio)
		{
			// With ratio sync on, every controller follows. Otherwise only those showing the focus
			// image change, falling back to all when none does. For example, with two images, sync
			// off and neither showing the focus image, both get the new ratio.
			DAPImageController[] targets = this.IsSyncRatio ? GetAllImageControllers() : GetImageControllersForHasFocus();
			if (targets.Length == 0)
			{
				targets = GetAllImageControllers();
			}
			Array.ForEach(targets, ic => ic.ChangeImageRatio(ratio));
		}

		/// <summary>ナビゲーターで指定した位置をフォーカス画像に表示する。</summary>
		public void NavigatorToPreview(float ratioX, float ratioY, bool isChanging)
		{
			// Nothing moves when no controller shows the focus image.
			Array.ForEach(GetImageControllersForHasFocus(), ic => ic.NavigatorToPreview(ratioX, ratioY, isChanging));
		}

		/// <summary>同期に使う倍率 (フォーカス画像、なければ先頭)</summary>
		public bool GetSyncPreviewImageScale(out float ratio)
		{
			ratio = JALLETORPreviewRegistryScales.ScaleFit;
			// Focused controllers are asked first, then the whole list in display order, so a
			// focused one may be asked twice; the first true answer wins. Every call writes the
			// out value, so on false ratio still holds ScaleFit only when the list is empty.
			foreach (DAPImageController ic in GetImageControllersForHasFocus().Concat(this.imageControllerList))
			{
				if (ic.GetSyncPreviewImageScale(out ratio))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>同期に使う位置の比率 (フォーカス画像、なければ先頭)</summary>
		public bool GetSyncPreviewPositionRatio(out PointF ratio)
		{
			ratio = PointF.Empty;
			// Same search order as the scale lookup. PointF.Empty survives only when no controller
			// was asked.
			foreach (DAPImageController ic in GetImageControllersForHasFocus().Concat(this.imageControllerList))
			{
				if (ic.GetSyncPreviewPositionRatio(out ratio))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 指定画像の倍率・位置にこのビューの画像を合わせる。
		/// </summary>
		/// <param name="source">基準の画像コントローラ</param>
		/// <param name="syncPosition">位置を合わせるか</param>
		/// <param name="syncRatio">倍率を合わせるか</param>
		public void SetSyncPositionRatio(DAPImageController source, bool syncPosition, bool syncRatio)
		{
			// Nothing happens without a source or when neither flag is set.
			if (source == null || (!syncPosition && !syncRatio))
			{
				return;
			}

			float scale;
			// Scale and position ratio are read once from the source. Each is applied only if the
			// source could report it.
			bool hasScale = source.GetSyncPreviewImageScale(out scale);
			PointF ratio;
			bool hasRatio = source.GetSyncPreviewPositionRatio(out ratio);

			// The source itself, and controllers without ExistsPreviewDevelopParam, are skipped.
			foreach (DAPImageController ic in this.imageControllerList.Where(c => c != source && c.ExistsPreviewDevelopParam))
			{
				if (syncRatio && hasScale)
				{
					ic.ChangeImageRatio(scale);
				}
				if (syncPosition && hasRatio)
				{
					ic.SyncPosition(ratio.X, ratio.Y, DSFPreviewActionType.MoveEnd, false);
				}
			}
		}

		/// <summary>同期設定が変わったとき、フォーカス画像 (なければ先頭) に合わせ直す。</summary>
		public void SyncPositionRatioChanged()
		{
			// The first controller showing the focus image is the reference, with
			// GetFirstImageController as the fallback. A null result makes SetSyncPositionRatio
			// return at once.
			DAPImageController source = GetImageControllersForHasFocus().FirstOrDefault() ?? GetFirstImageController();
			SetSyncPositionRatio(source, this.IsSyncPosition, this.IsSyncRatio);
		}

		/// <summary>フォーカス画像の表示位置をナビゲーターの表示に合わせる。</summary>
		public void SetFocusedIndex()
		{
			Array.ForEach(GetImageControllersForHasFocus(), ic => ic.SetFocusedIndex());
		}

		#endregion

		#region コントロールパネル・表示オプション

		public bool GetPreviewControlPanelVisible()
		{
			return this.PreviewControlPanelVisibleState;
		}

		/// <summary>コントロールパネルの表示 (複数プレビューかどうかは親の判定に従う)</summary>
		public void SetPreviewControlPanelVisible(bool isMultiPreview, bool visible)
		{
			// The state is kept even without an image bar, so GetPreviewControlPanelVisible still
			// reflects the request.
			this.PreviewControlPanelVisibleState = visible;
			if (this.imageBarView != null)
			{
				this.imageBarView.Visible = visible;
			}
		}

		/// <summary>グリッドの表示と間隔</summary>
		public void SetGridState(bool visible, int interval)
		{
			// Stored first, so GetGridVisible, GetGridInterval and SetupInformationOverlay give
			// the same grid to controllers added later.
			this.GridVisibleState = visible;
			this.GridInterval = interval;
			if (this.imageBarView != null)
			{
				this.imageBarView.GridVisible = visible;
			}
			this.imageControllerList.ForEach(ic => ic.SetGridState(visible, interval));
		}

		/// <summary>AF枠の表示</summary>
		public void SetAFFrameState(bool visible, bool drawFrameFocusOnly)
		{
			// Kept for SetupInformationOverlay and the AF-frame getters, which give controllers
			// added later the same setting.
			this.AFFrameVisibleState = visible;
			this.AFFrameFocusOnly = drawFrameFocusOnly;
			if (this.imageBarView != null)
			{
				this.imageBarView.AFFrameVisible = visible;
			}
			this.imageControllerList.ForEach(ic => ic.SetAFFrameState(visible, drawFrameFocusOnly));
		}

		public bool GetWarningHighlightShadowVisible()
		{
			return this.WarningHighlightShadowVisibleState;
		}

		/// <summary>
		/// 白飛び・黒つぶれ警告の設定。
		/// </summary>
		/// <param name="info">警告の設定 (null は表示しない)</param>
		/// <param name="changeVisible">設定の有無で表示状態も変えるか</param>
		/// <param name="update">プレビューを描き直すか</param>
		public void SetWarningHighlightShadowInfo(DSFPreviewWarningHighlightShadowInfo info, bool changeVisible, bool update)
		{
			// The info is always stored and forwarded, but the visible flag and the image bar
			// follow it only when changeVisible or update is set. For example, (null, false,
			// false) forwards null while the visible flag keeps its old value.
			this.WarningHighlightShadowInfo = info;
			if (changeVisible || update)
			{
				this.WarningHighlightShadowVisibleState = info != null;
				if (this.imageBarView != null)
				{
					this.imageBarView.WarningHighlightShadowVisible = info != null;
				}
			}
			this.imageControllerList.ForEach(ic => ic.SetWarningHighlightShadowInfo(info, update));
		}

		public bool GetPreviewPropertyVisible()
		{
			return this.PreviewPropertyVisibleState;
		}

		/// <summary>
		/// 撮影情報の表示
		/// </summary>
		/// <param name="visible">表示するか</param>
		/// <param name="previewPropertyType">表示種別</param>
		/// <param name="previewPropertyRecipe">レシピ項目 (null は変えない)</param>
		/// <param name="previewPropertyExif">Exif項目 (null は変えない)</param>
		/// <param name="updatePreview">表示を描き直すか</param>
		public void SetPreviewPropertyState(bool visible, DAPPreviewPropertyType previewPropertyType, string previewPropertyRecipe, string previewPropertyExif, bool updatePreview)
		{
			this.PreviewPropertyVisibleState = visible;
			this.PreviewPropertyType = previewPropertyType;
			// Null keeps the stored recipe or Exif list, while an empty string replaces it.
			if (previewPropertyRecipe != null)
			{
				this.PreviewPropertyRecipe = previewPropertyRecipe;
			}
			if (previewPropertyExif != null)
			{
				this.PreviewPropertyExif = previewPropertyExif;
			}
			if (this.imageBarView != null)
			{
				this.imageBarView.PreviewPropertyVisible = visible;
			}
			// Without updatePreview only the stored state and the bar change;
			// UpdatePreviewPropertyState redraws later.
			if (updatePreview)
			{
				UpdatePreviewPropertyState();
			}
		}

		/// <summary>撮影情報オーバーレイを今の設定で描き直す。</summary>
		public void UpdatePreviewPropertyState()
		{
			// A hidden overlay is sent as Off while PreviewPropertyType stays stored, so showing
			// it again restores the chosen type.
			DAPPreviewPropertyType type = this.PreviewPropertyVisibleState ? this.PreviewPropertyType : DAPPreviewPropertyType.Off;
			this.imageControllerList.ForEach(ic => ic.SetPreviewPropertyState(type));
		}

		public void SetPreviewPropertyHDRIcon()
		{
			// Each controller's HDR icon follows whether that controller currently holds a preview
			// process.
			this.imageControllerList.ForEach(ic => ic.SetPreviewPropertyHDRIcon(ic.ExistsPreviewProcess));
		}

		#endregion

		#region 画像の処理

		public void ClickWBRGBGammaModeChanged(DSFClickType clickType)
		{
			this.imageControllerList.ForEach(ic => ic.ClickWBRGBGammaModeChanged(clickType));
		}

		public void PartAdjustmentCautionNotify()
		{
			// The caution flag is true only in Brush special mode, and it goes only to controllers
			// showing the focus image.
			Array.ForEach(GetImageControllersForHasFocus(), ic => ic.UpdatePartAdjustmentCaution(this.PreviewSpecialMode == DAPPreviewSpecialMode.Brush));
		}

		public void UpdateCanHDRImageDisplay()
		{
			this.imageControllerList.ForEach(ic => ic.UpdateCanHDRImageDisplay());
		}

		public void UpdateCanHDRImageDisplayChanged()
		{
			// Unlike UpdateCanHDRImageDisplay, controllers without a preview process are skipped.
			this.imageControllerList.ForEach(ic =>
			{
				if (ic.ExistsPreviewProcess)
				{
					ic.UpdateCanHDRImageDisplay();
				}
			});
		}

		public void UpdateVisibleHDRView(bool visibleHDRView)
		{
			this.imageControllerList.ForEach(ic => ic.UpdateVisibleHDRView(visibleHDRView));
		}

		public void UpdateVisibleHDRIcon(bool visibleHDRIcon)
		{
			this.imageControllerList.ForEach(ic => ic.UpdateVisibleHDRIcon(visibleHDRIcon));
		}

		public void CropRotateChangeArbitraryAngle(double arbitraryAngle, bool isChanging, bool isUpdateValue)
		{
			// Crop and rotate edits go to the controllers GetImageControllersForProperty picks, as
			// do the other crop calls here except CropRotateControlEnableChanged.
			Array.ForEach(GetImageControllersForProperty(), ic => ic.CropRotateChangeArbitraryAngle(arbitraryAngle, isChanging, isUpdateValue));
		}

		public void CropRotateClearCropInfo()
		{
			Array.ForEach(GetImageControllersForProperty(), ic => ic.CropRotateClearCropInfo());
		}

		public void CropRotateControlEnableChanged(ulong thumbnailID, bool enabled)
		{
			// This one targets the controllers matching the thumbnail ID and passes that ID on.
			Array.ForEach(GetImageControllersForThumbnailID(thumbnailID), ic => ic.CropRotateControlEnableChanged(thumbnailID, enabled));
		}

		public void CropRotateEnableBorderLine(bool enable)
		{
			Array.ForEach(GetImageControllersForProperty(), ic => ic.CropRotateEnableBorderLine(enable));
		}

		public bool CropRotateIsUserCrop()
		{
			// Answers from the first controller picked for property edits, and gives false when
			// there is none.
			DAPImageController ic = GetImageControllersForProperty().FirstOrDefault();
			return ic != null && ic.CropRotateIsUserCrop();
		}

		public void CropRotateSetCropRect(bool setPoint, Rectangle newCropRect, bool isChanging)
		{
			Array.ForEach(GetImageControllersForProperty(), ic => ic.CropRotateSetCropRect(setPoint, newCropRect, isChanging));
		}

		public void CropRotateSetRatio(uint cropRatioList, double x, double y, bool isChanging, bool updateCropRatioList)
		{
			Array.ForEach(GetImageControllersForProperty(), ic => ic.CropRotateSetRatio(cropRatioList, x, y, isChanging, updateCropRatioList));
		}

		public void CropRotateSetCircularInfo(bool isChanging, Dsf.DPPMWare.JalletorCircularInfo circularInfo)
		{
			Array.ForEach(GetImageControllersForProperty(), ic => ic.CropRotateSetCircularInfo(isChanging, circularInfo));
		}

		#endregion
	}
}
