/*
 * Base view for tool palette tabs, which keeps the palette's controls in step with the focused and
 * selected thumbnails. The selection-change handler stores the focus image, the selection and the
 * focus ID in thumbnailIdValidator. The property-ready, image-ready and property-changed
 * notifications then check against that stored state before the virtual hooks
 * (GetPropertyDataFromImage, SetPropertyDataToControls, ClearPropertyItems and the SubAction
 * methods) fill the controls. Copy, paste and special-mode handlers are attached to controller
 * events only while the tab is selected, through AddOrRemoveNotifyEvent, which ChangeTab calls. A
 * skip flag set from a controller event makes selection changes be ignored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

// JALLETOR
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Property;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Utility;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
	/// <summary>
	/// ツールパレットタブのベースView
	/// </summary>
	public class DAPToolPaletteView : DAPPaletteView
	{
		/// <summary>
		/// ツールパレットタブID
		/// </summary>
		protected readonly JalletorToolPaletteTabID ToolPaletteTabID;

		/// <summary>
		/// レンズ補正タブ
		/// </summary>
		protected const string ToolPaletteLensViewName = "ToolPaletteLensView";

		/// <summary>
		/// トリミング/回転タブ
		/// </summary>
		protected const string ToolPaletteTrimRotateViewName = "ToolPaletteTrimRotateView";

		/// <summary>
		/// コピースタンプタブ
		/// </summary>
		protected const string ToolPaletteCopyStampViewName = "ToolPaletteCopyStampView";

		/// <summary>
		/// ブラシタブ
		/// </summary>
		protected const string ToolPaletteBrushViewName = "ToolPaletteBrushView";

		/// <summary>
		/// スキップ選択サムネイルが変更されたか
		/// </summary>
		public bool IsSkipControlEnable { get; private set; }

		/// <summary>
		/// サムネイルIDのバリデータ
		/// </summary>
		protected DCFValidation thumbnailIdValidator = new DCFValidation();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mainController">メインコントローラ</param>
		/// <param name="viewName">ビュー名</param>
		/// <param name="tabID">ツールパレットタブID</param>
		public DAPToolPaletteView(DAPController mainController, string viewName, JalletorToolPaletteTabID tabID)
			: base(mainController, viewName)
		{
			// Kept read-only; CopyRecipe and PasteRecipe pass it on so that only this tab's
			// settings are copied or pasted.
			ToolPaletteTabID = tabID;
			// Starts off, so selection changes are handled until the controller reports a skip.
			IsSkipControlEnable = false;

			// スキップ選択サムネイルのイベントの追加
			this.mainController.EventSkipSelectThumbnail.Notify += NotifySkipSelectThumbnail;
		}

		/// <summary>
		/// 初期化メソッド
		/// </summary>
		internal DAPToolPaletteView()
		{
		}

		/// <summary>
		/// 背景色の設定
		/// </summary>
		protected void SetBackColor()
		{
			BackColor = DAPConst.ControlBackColor;
		}

		/// <summary>
		/// 指定したレシピ項目を撮影時の状態に戻す
		/// </summary>
		/// <param name="propIDs">レシピ項目IDの配列</param>
		protected void RevertRecipeItems(params uint[] propIDs)
		{
			// Because of params, a call with no IDs arrives as an empty array, and nothing is
			// reverted.
			if (propIDs == null || propIDs.Length == 0)
			{
				return;
			}

			// The images come from what NotifyThumbnailSelectChanged last stored in the validator.
			DSFImage[] imageList = thumbnailIdValidator.GetSelectedImageList();
			if (imageList == null)
			{
				return;
			}

			// A focus image is required on both branches, even though only the preview branch uses
			// its ThumbnailID.
			DSFImage focusImage = thumbnailIdValidator.GetFocusImage();
			if (focusImage == null)
			{
				return;
			}

			// When the preview is in selection mode, the revert is scoped to the focus thumbnail's
			// ID. Otherwise whole images are reverted. The single-ID overload is used for one ID
			// and the array overload for more; for example, ClearAutoLightingOptimizerData passes
			// two IDs and so takes the array path.
			if (mainController.EventGetPreviewImageIsSelectPreview.Request())
			{
				if (propIDs.Length == 1)
				{
					Array.ForEach(imageList, (image) => image.RevertRecipeItemToCapturedForFocus(propIDs[0], focusImage.ThumbnailID));
				}
				else
				{
					Array.ForEach(imageList, (image) => image.RevertRecipeItemsToCapturedForFocus(propIDs, focusImage.ThumbnailID));
				}
			}
			else
			{
				if (propIDs.Length == 1)
				{
					Array.ForEach(imageList, (image) => image.RevertRecipeItemToCaptured(propIDs[0]));
				}
				else
				{
					Array.ForEach(imageList, (image) => image.RevertRecipeItemsToCaptured(propIDs));
				}
			}
		}

		/// <summary>
		/// サムネイルの選択が変わった事によるパレット操作
		/// </summary>
		/// <param name="image">フォーカスサムネイル</param>
		/// <param name="images">選択サムネイル</param>
		/// <param name="args">変更の引数</param>
		protected void NotifyThumbnailSelectChanged(DSFImage image, DSFImage[] images, JALLETORThumbnailSelectChangedArgs args)
		{
			// While skip is on, the validator keeps the previous focus and selection untouched.
			if (IsSkipControlEnable)
			{
				return;
			}

			// サムネイルの保存
			if (image != null)
			{
				// Stores focus, selection and focus ID, which later notifications compare against.
				thumbnailIdValidator.Set(image, images, image.ThumbnailID);
			}
			else
			{
				// With no focus, the stored state is cleared before the lost-focus hook runs, so
				// the hook sees an empty validator.
				thumbnailIdValidator.Clear();

				NotifyThumbnailSelectChangedLostFocusAction(image, images);
			}

			// フォーカスイメージが無いのはレンズ情報が取得できてないので、変更しない
			// 選択サムネイルの変更があった場合は、切り替え可能かチェックをする
			if ((image != null) && !args.IsFocusChanged)
			{
				// Focus unchanged: only the selection differs, so the validator is checked against
				// the same focus ID and the result is not used here.
				thumbnailIdValidator.Check(image.ThumbnailID);

				// Controls are refreshed only for the visible tab and only when the selection
				// really changed.
				if (IsSelectedTab && args.IsSelectChanged)
				{
					SetPropertyDataToControls();
				}
			}
			else
			{
				// Focus changed or lost: the palette's items are reset first, then the subclass
				// hook runs.
				ClearPropertyItems();

				NotifyThumbnailSelectChangedSubAction(image, images);

				// A hidden tab stops here unless the subclass opts in through
				// NotifyThumbnailSelectChangedNeedApplyProperty.
				if (!IsSelectedTab && !NotifyThumbnailSelectChangedNeedApplyProperty)
				{
					return;
				}

				if (image != null)
				{
					// Asks the new focus image to parse its file.
					image.RequestParseFile();
				}
			}
		}

		/// <summary>
		/// サムネイルの選択が変わった事によるパレット操作のサブアクション
		/// </summary>
		/// <param name="image">フォーカスサムネイル</param>
		/// <param name="images">選択サムネイル</param>
		protected virtual void NotifyThumbnailSelectChangedSubAction(DSFImage image, DSFImage[] images)
		{
		}

		/// <summary>
		/// サムネイルのフォーカスが外れた際の処理
		/// </summary>
		/// <param name="image">フォーカスサムネイル</param>
		/// <param name="images">選択サムネイル</param>
		protected virtual void NotifyThumbnailSelectChangedLostFocusAction(DSFImage image, DSFImage[] images)
		{
		}

		/// <summary>
		/// タブ非表示中にサムネイルの変更があった際に、パレット情報を反映させる必要があるかどうか
		/// </summary>
		protected virtual bool NotifyThumbnailSelectChangedNeedApplyProperty => false;

		/// <summary>
		/// サムネイル情報が取得できたので、必要な場合はパレット情報を反映させる
		/// </summary>
		/// <param name="thumbnailID">サムネイルID</param>
		protected void NotifyReadyPropertyThumbnail(ulong thumbnailID)
		{
			// Thumbnail IDs the validator rejects are ignored.
			if (!thumbnailIdValidator.Check(thumbnailID))
			{
				return;
			}

			// Same visibility gate as the selection handler, with its own opt-in property.
			if (!IsSelectedTab && !NotifyReadyPropertyThumbnailNeedApplyProperty)
			{
				return;
			}

			DSFImage image = thumbnailIdValidator.GetFocusImage();
			if (image == null)
			{
				return;
			}

			// Drops a notification for a thumbnail that is no longer the stored focus.
			if (image.ThumbnailID != thumbnailID)
			{
				return;
			}

			// Controls are filled before the subclass hook runs, so the hook sees the updated
			// controls.
			ApplyPropertyToControls(image);

			NotifyReadyPropertyThumbnailSubAction(thumbnailID);
		}

		/// <summary>
		/// サムネイル情報が取得できて、UIに反映されている状態でさらに必要があるアクションの追加
		/// </summary>
		/// <param name="thumbnailID"></param>
		protected virtual void NotifyReadyPropertyThumbnailSubAction(ulong thumbnailID)
		{
		}
		
		/// <summary>
		/// タブ非表示中にサムネイルの情報取得が完了しても、パレット情報の変更を行わない場合false
		/// </summary>
		protected virtual bool NotifyReadyPropertyThumbnailNeedApplyProperty => false;

		/// <summary>
		/// 画像が取得された際の処理
		/// </summary>
		/// <param name="image">取得された画像</param>
		protected void NotifyReadyImageThumbnail(DSFImage image)
		{
			// Unlike the other notifications, there is no opt-in here; hidden tabs never act on
			// image arrival.
			if (!IsSelectedTab)
			{
				return;
			}

			DSFImage focusImage = thumbnailIdValidator.GetFocusImage();
			if (focusImage == null)
			{
				return;
			}

			// Compares object references; only the exact stored focus instance passes.
			if (focusImage != image)
			{
				return;
			}

			NotifyReadyImageThumbnailSubAction(image);
		}

		/// <summary>
		/// 画像が取得された際のサブアクション
		/// </summary>
		/// <param name="image">取得された画像</param>
		protected virtual void NotifyReadyImageThumbnailSubAction(DSFImage image)
		{
		}

		/// <summary>
		/// サムネイルの情報が変わった際のパレット操作
		/// </summary>
		/// <param name="image">更新されたサムネイル</param>
		protected void NotifyPropertyChangedThumbnail(DSFImage image)
		{
			// Applies the same visibility gate as NotifyReadyPropertyThumbnail, with a separate
			// opt-in property.
			if (!IsSelectedTab && !NotifyPropertyChangedThumbnailNeedApplyProperty)
			{
				return;
			}

			DSFImage focusImage = thumbnailIdValidator.GetFocusImage();
			if (focusImage == null)
			{
				return;
			}

			if (focusImage != image)
			{
				return;
			}

			ApplyPropertyToControls(image);

			NotifyPropertyChangedThumbnailSubAction(image);
		}

		/// <summary>
		/// サムネイルの情報が変わった際のパレット操作のサブアクション
		/// </summary>
		/// <param name="image">更新されたサムネイル</param>
		protected virtual void NotifyPropertyChangedThumbnailSubAction(DSFImage image)
		{
		}

		/// <summary>
		/// タブ非表示中にサムネイルの更新があった際に、パレット情報を反映させる必要があるかどうか
		/// </summary>
		protected virtual bool NotifyPropertyChangedThumbnailNeedApplyProperty => false;

		/// <summary>
		/// スキップ選択サムネイルが変更になった時のイベント設定
		/// </summary>
		/// <param name="isSkipSelectThumbnail"></param>
		protected void NotifySkipSelectThumbnail(bool isSkipSelectThumbnail)
		{
			// Subscribed in the constructor; while true, NotifyThumbnailSelectChanged returns at
			// once.
			IsSkipControlEnable = isSkipSelectThumbnail;
		}

		/// <summary>
		/// オートライティングオプティマイザのデータ変更時の処理
		/// </summary>
		/// <param name="propertyId">PropertyID</param>
		/// <param name="value">値</param>
		/// <param name="isChanging">変更中か</param>
		protected void SetAutoLightingOptimizerData(uint propertyId, uint value, bool isChanging)
		{
			// Forwards straight to the controller; isChanging is passed through unchanged.
			mainController.EventSetPropertyData.Request(propertyId, value, isChanging);
		}

		/// <summary>
		/// オートライティングオプティマイザの状態変更時の処理
		/// </summary>
		/// <param name="propertyId">PropertyID</param>
		/// <param name="state">状態</param>
		protected void SetAutoLightingOptimizerState(uint propertyId, bool state)
		{
			// Turning the option off only sets the state. Turning it on runs a batch task over the
			// apply-target images.
			if (!state)
			{
				mainController.EventSetPropertyState.Request(propertyId, false);
				return;
			}

			DSFImage[] imageList = mainController.EventGetApplyTargetImageList.Request(true, true, true);
			// ShowDialog is modal, so the code below runs only after the batch task's dialog
			// closes; the using block disposes the dialog.
			using (var progressDlg = new DAPBatchTaskProgressDlg(mainController, 184549378u, imageList))
			{
				progressDlg.ShowDialog();
			}

			// Refreshes the controller's FocusThumbnail, not the validator's stored focus, by
			// re-parsing it and firing its property-changed callback.
			DSFImage image = mainController.FocusThumbnail;
			if (image != null)
			{
				image.RequestParseFile();
				image.RequestCallPropertyChangedCallback();
			}
		}

		/// <summary>
		/// オートライティングオプティマイザのデータクリアー時の処理
		/// </summary>
		protected void ClearAutoLightingOptimizerData()
		{
			// Reverts two recipe items through RevertRecipeItems, so the preview-selection scoping
			// applies.
			RevertRecipeItems(132352u, 69385u);
		}

		/// <summary>
		/// 顔明るさのチェックボックス変更時の処理
		/// </summary>
		/// <param name="propertyId">PropertyID</param>
		/// <param name="state">状態</param>
		protected void SetFaceLightingAdjustmentState(uint propertyId, bool state)
		{
			// Off goes through EventSetPropertyData with false, whereas
			// SetAutoLightingOptimizerState uses EventSetPropertyState.
			if (state == false)
			{
				mainController.EventSetPropertyData.Request(propertyId, false);
				return;
			}

			DSFImage[] imageList = mainController.EventGetApplyTargetImageList.Request(true, true, true);
			// Same modal batch flow as the auto lighting optimizer, with a different task ID.
			using (var progressDlg = new DAPBatchTaskProgressDlg(mainController, 184549385u, imageList))
			{
				progressDlg.ShowDialog();
			}

			DSFImage image = mainController.FocusThumbnail;
			if (image != null)
			{
				image.RequestParseFile();
				image.RequestCallPropertyChangedCallback();
			}
		}
		
		/// <summary>
		/// シャープネスの強さ変更時の処理
		/// </summary>
		/// <param name="propertyId">PropertyID</param>
		/// <param name="value">値</param>
		/// <param name="isChanging">変更中か</param>
		protected void SetSharpnessData(uint propertyId, double value, bool isChanging)
		{
			// Forwards the double value and isChanging to the controller.
			mainController.EventSetPropertyData.Request(propertyId, value, isChanging);
		}

		/// <summary>
		/// シャープネスのモード変更時の処理
		/// </summary>
		/// <param name="propertyId">PropertyID</param>
		/// <param name="value">値</param>
		/// <param name="isChanging">変更中か</param>
		protected void SetSharpnessMode(uint propertyId, int value, bool isChanging)
		{
			// Forwards the int mode value and isChanging to the controller.
			mainController.EventSetPropertyData.Request(propertyId, value, isChanging);
		}

		/// <summary>
		/// シャープネスの状態変更時の処理
		/// </summary>
		/// <param name="propertyId">PropertyID</param>
		/// <param name="state">状態</param>
		protected void SetSharpnessState(uint propertyId, bool state)
		{
			// Unlike the auto lighting and face lighting handlers, both on and off go straight to
			// the controller with no batch dialog.
			mainController.EventSetPropertyState.Request(propertyId, state);
		}

		/// <summary>
		/// シャープネスのデータクリアー時の処理
		/// </summary>
		protected void ClearSharpnessData()
		{
			// Five IDs, so RevertRecipeItems uses the array overloads.
			RevertRecipeItems(131856u, 131857u, 131848u
				, 131849u, 131850u);
		}

		/// <summary>
		/// レシピコピー時のコピー出来るかどうかの確認
		/// </summary>
		/// <returns>ボタン状態</returns>
		public virtual bool CanCopyToolPaletteRecipe()
		{
			// Returns false by default; tabs that support copying override it.
			return false;
		}

		/// <summary>
		/// レシピコピー時のペースト出来るかどうかの確認
		/// </summary>
		/// <returns>ボタン状態</returns>
		public virtual bool CanPasteToolPaletteRecipe()
		{
			// Returns false by default; tabs that support pasting override it.
			return false;
		}

		/// <summary>
		/// レシピのコピー
		/// </summary>
		protected void CopyRecipe()
		{
			// Copies the stored focus image's settings for this tab ID.
			DSFImage Image = thumbnailIdValidator.GetFocusImage();
			if (null != Image)
			{
				Image.SetupToolPaletteTabSettings(ToolPaletteTabID);
			}

			// Paste is enabled even when there was no focus image to copy from.
			CanPasteRecipeEnableChanged(true);
		}

		/// <summary>
		/// 「ペースト」ボタンの状態変更
		/// </summary>
		/// <param name="enable">ビューレシピ</param>
		public virtual void CanPasteRecipeEnableChanged(bool enable)
		{
		}

		/// <summary>
		/// レシピのペースト
		/// </summary>
		protected void PasteRecipe()
		{
			// For the trim/rotation tab, crop and rotate info is reset before the paste is
			// requested.
			if (ToolPaletteTabID == JalletorToolPaletteTabID.TrimRotation)
			{
				mainController.EventInitCropRotateInfo.Request();
			}

			mainController.EventPasteRecipeFromToolPaletteTab.Request(ToolPaletteTabID);
		}

		/// <summary>
		/// 現在のフォーカス画像に対してコントロールにプロパティデータを適応
		/// </summary>
		protected void ApplyPropertyToControls()
		{
			// Uses the validator's stored focus, not the controller's FocusThumbnail.
			DSFImage image = thumbnailIdValidator.GetFocusImage();
			if (image == null)
			{
				return;
			}

			ApplyPropertyToControls(image);
		}

		/// <summary>
		/// 与えられた画像に対してコントロールにプロパティデータを適応
		/// </summary>
		/// <param name="image">取得画像</param>
		private void ApplyPropertyToControls(DSFImage image)
		{
			// Unsupported files and movie files never reach GetPropertyDataFromImage.
			if (image == null || !image.IsSupportedFile || image.IsMovieFile)
			{
				return;
			}

			// プロパティの取得
			GetPropertyDataFromImage(image);
		}

		/// <summary>
		/// 引数の画像からプロパティデータを取得してプロパティの保持する
		/// </summary>
		/// <param name="image">取得画像</param>
		protected virtual void GetPropertyDataFromImage(DSFImage image)
		{
		}

		/// <summary>
		/// プロパティーデータをコントロールに反映する
		/// </summary>
		protected virtual void SetPropertyDataToControls()
		{
		}

		/// <summary>
		/// プロパティーの初期化がある場合はここで行う
		/// </summary>
		protected virtual void ClearPropertyItems()
		{
		}

		/// <summary>
		/// タブが切り替わった場合
		/// </summary>
		public override void ChangeTab()
		{
			// タブが切り替わるタイミングでもイベント登録を確認
			// SharedViewやToolPaletteTabでのイベント登録よりも遅い場合などがあるので
			AddOrRemoveNotifyEvent();

			// Only the newly selected tab runs the shared mode setup.
			if (IsSelectedTab)
			{
				SelectedTabChanged();
			}
		}

		/// <summary>
		/// 各タブに必要なイベントを追加
		/// </summary>
		protected void AddOrRemoveNotifyEvent()
		{
			// Subscribes while selected and unsubscribes otherwise, so only the selected tab
			// answers copy, paste and mode queries.
			if (IsSelectedTab)
			{
				mainController.EventGetSelectedSpecialMode.Notify += GetSelectedSpecialMode;

				// レシピ情報コピー＆ペーストの追加
				mainController.EventCanCopyToolPaletteRecipe.Notify += CanCopyToolPaletteRecipe;
				mainController.EventCopyToolPaletteRecipe.Notify += CopyRecipe;
				mainController.EventCanPasteToolPaletteRecipe.Notify += CanPasteToolPaletteRecipe;
				mainController.EventPasteToolPaletteRecipe.Notify += PasteRecipe;
			}
			else
			{
				mainController.EventGetSelectedSpecialMode.Notify -= GetSelectedSpecialMode;

				// レシピ情報コピー＆ペーストの削除
				mainController.EventCanCopyToolPaletteRecipe.Notify -= CanCopyToolPaletteRecipe;
				mainController.EventCopyToolPaletteRecipe.Notify -= CopyRecipe;
				mainController.EventCanPasteToolPaletteRecipe.Notify -= CanPasteToolPaletteRecipe;
				mainController.EventPasteToolPaletteRecipe.Notify -= PasteRecipe;
			}
		}

		/// <summary>
		/// 選択されたタブが切り替わった時の共通処理
		/// </summary>
		protected void SelectedTabChanged()
		{
			// 選択中の操作モードを反映
			var specialMode = GetSelectedSpecialMode();
			// Any special mode first switches the preview to the single after-image view.
			if (specialMode != DAPPreviewSpecialMode.Normal)
			{
				mainController.EventChangePreviewImageSingle.Request(DAPPreviewSingleType.AfterImage);
			}

			// Normal is also sent, which resets the preview mode when a tab without a special mode
			// is selected.
			mainController.EventChangePreviewSpecialMode.Request(specialMode);

			// モードが変わった事が明らかなこちら側の内部処理
			mainController.EventPartAdjuntmentCaution.Request();
			// Resets the click mode to Normal, closes the small window and sets copy stamp back to
			// Scroll on every tab switch.
			mainController.EventClickWBRGBGammaModeChanged.Request(DSFClickType.Normal);
			mainController.EventSmallWindowModeChanged.Request(false);
			mainController.EventCopyStampSetMode.Request(DAPCopyStampMode.Scroll);
			DSFImage focusImage = thumbnailIdValidator.GetFocusImage();
			if (focusImage != null)
			{
				// Re-parses the stored focus image so the newly selected tab can receive its
				// properties.
				focusImage.RequestParseFile();
			}
		}

		/// <summary>
		/// 操作モードを取得
		/// </summary>
		/// <returns>操作モード</returns>
		private DAPPreviewSpecialMode GetSelectedSpecialMode()
		{
			DAPPreviewSpecialMode specialMode = DAPPreviewSpecialMode.Normal;
			// The mode comes from comparing the view Name with the constants; for example,
			// "ToolPaletteBrushView" gives Brush, and any other name gives Normal.
			if (Name == ToolPaletteTrimRotateViewName)
			{
				specialMode = DAPPreviewSpecialMode.CropRotate;
			}
			else if (Name == ToolPaletteLensViewName)
			{
				specialMode = DAPPreviewSpecialMode.LensCorrection;
			}
			else if (Name == ToolPaletteCopyStampViewName)
			{
				specialMode = DAPPreviewSpecialMode.CopyStamp;
			}
			else if (Name == ToolPaletteBrushViewName)
			{
				specialMode = DAPPreviewSpecialMode.Brush;
			}

			return specialMode;
		}

		/// <summary>
		/// Rect操作の有効タブでキー左右が有効
		/// </summary>
		/// <returns>有効の場合true</returns>
		protected override bool EffectiveKeyLeftRight()
		{
			// Enables left and right keys for every tool palette tab unless a subclass overrides
			// this.
			return true;
		}
	}
}
