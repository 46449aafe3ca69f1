/*
 * Switches the preview area between layouts: before/after compare (split vertical, side by side,
 * stacked), pin/candidate pairs, a multi-image selection grid and a single selected image. Each
 * ChangePreviewLayout* method clears the overlays it does not use and builds its preview
 * processes. It then calls ChangeLayout with a callback that hands those processes to the image
 * controllers, and afterwards redraws its overlays and turns ratio changes on or off. ChangeLayout
 * rebuilds controllers only when the style or layout type changed, a rebuild is forced, or no
 * controllers exist. It then runs HoldCompareDisplay, the callback, scroll insertion and
 * LayoutImage, which picks LayoutSingleContent, LayoutControlsStraight or LayoutSelectControls by
 * style. State shared across calls is savedBeforePreviewProcess, currentShowStyle,
 * changingLayoutType and imageControllerList, and ratio edits spread between controllers through
 * ImageRatioChanged and SyncAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Common;
using Selnevel.Jalletor.Dsf.Image.Correction;
using Selnevel.Jalletor.Dsf.Image.DevParam;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.Controller
{
    public partial class DAPImageViewController : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        ///     残りそれぞれの内容を切り替える場合のプレビュー処理を作成して、プレビュー切り替えを行う
        /// </summary>
        private void ChangePreviewLayoutCompareSplitVertical()
        {
            // Unlike the other two compare layouts, the separator overlay is not cleared here; it
            // is redrawn further down by UpdateImageSeparaterOverlay for the split-vertical case.
            ClearPreviewDummyFocusOverlay();
            ClearPreviewFocusSelectOverlay();
            ClearPreviewPinCandidateOverlay();

            // True only when no before process is stored yet, so the first entry into a compare
            // layout creates one and later compare layouts keep showing the stored one in slot 0.
            var isInitialized = this.savedBeforePreviewProcess == null;

            // プレビュー処理を作成する
            var processes = this.CreateFocusImageBeforeAndAfterPreviewProcess(isInitialized);
            // The lambda passed to ChangeLayout reads savedBeforePreviewProcess only when
            // ChangeLayout invokes it, which happens after this update, so the first slot sees the
            // field as this call leaves it.
            if (isInitialized)
            {
                this.UpdateSavedBeforePreviewProcess(processes.Item2);
            }

            // レイアウトを切り替えて、プレビュー処理を変更する
            this.ChangeLayout(
                PreviewShowStyle.PreviewStyle2_SplitVertical,
                false,
                p => { this.SetImageViewController(new[] { this.savedBeforePreviewProcess, processes.Item1 }); });

            // Before/AfterのM/Aアイコンを描画する
            this.UpdateBeforeAfterImageIconOverlay();
            // ビューの真ん中に線を引く
            this.UpdateImageSeparaterOverlay(DAPPreviewLayoutType.CompareSplitVertical);

            // Ratio changes stay enabled for every controller in compare layouts, unlike the
            // multi-select layout, which locks them.
            this.EnableChangeRatioAllImageController(true);
            // 画面情報を反映する
            this.ApplyWarningHighlightShadowInfo();
        }

        /// <summary>
        ///     残りそれぞれの内容を切り替える場合のプレビュー処理を作成して、プレビュー切り替えを行う
        /// </summary>
        private void ChangePreviewLayoutCompareHorizontal()
        {
            this.ClearPreviewDummyFocusOverlay();
            this.ClearPreviewFocusSelectOverlay();
            this.ClearPreviewPinCandidateOverlay();
            // The separator line is cleared and not redrawn; among these layout methods only the
            // split-vertical compare draws one.
            this.ClearImageSeparaterOverlay();

            // Same stored-before-process rule as the split-vertical compare, so switching between
            // compare styles keeps slot 0 unchanged.
            var isInitialized = this.savedBeforePreviewProcess == null;

            // プレビュー処理を作成する
            var processes = this.CreateFocusImageBeforeAndAfterPreviewProcess(isInitialized);
            if (isInitialized)
            {
                this.UpdateSavedBeforePreviewProcess(processes.Item2);
            }

            // レイアウトを切り替えて、プレビュー処理を変更する
            this.ChangeLayout(
                PreviewShowStyle.PreviewStyle2_Horizontal,
                false,
                p => { this.SetImageViewController(new[] { this.savedBeforePreviewProcess, processes.Item1 }); });

            // Before/AfterのM/Aアイコンを描画する
            this.UpdateBeforeAfterImageIconOverlay();

            this.EnableChangeRatioAllImageController(true);
            // 画面情報を反映する
            this.ApplyWarningHighlightShadowInfo();
        }

        /// <summary>
        ///     残りそれぞれの内容を切り替える場合のプレビュー処理を作成して、プレビュー切り替えを行う
        /// </summary>
        private void ChangePreviewLayoutCompareVertical()
        {
            this.ClearPreviewDummyFocusOverlay();
            this.ClearPreviewFocusSelectOverlay();
            this.ClearPreviewPinCandidateOverlay();
            this.ClearImageSeparaterOverlay();

            var isInitialized = this.savedBeforePreviewProcess == null;

            // プレビュー処理を作成する
            var processes = this.CreateFocusImageBeforeAndAfterPreviewProcess(isInitialized);
            if (isInitialized)
            {
                this.UpdateSavedBeforePreviewProcess(processes.Item2);
            }

            // レイアウトを切り替えて、プレビュー処理を変更する
            this.ChangeLayout(
                PreviewShowStyle.PreviewStyle2_Vertical,
                false,
                p =>
                {
                    // Slot order is fixed: index 0 gets the saved before process and index 1 gets
                    // Item1 of the new pair, which is the order HoldCompareDisplay relies on when
                    // it assigns padding sides.
                    this.SetImageViewController(new[]
                    {
                        this.savedBeforePreviewProcess, processes.Item1
                    });
                });

            // Before/AfterのM/Aアイコンを描画する
            this.UpdateBeforeAfterImageIconOverlay();
            this.EnableChangeRatioAllImageController(true);
            // 画面情報を反映する
            this.ApplyWarningHighlightShadowInfo();
        }

        /// <summary>
        ///     ピン/比較候補表示時のプレビュー処理を作成して、プレビュー切り替えを行う
        /// </summary>
        private void ChangePreviewLayoutPinCandidateHorizontal()
        {
            // The focus-select and pin/candidate overlays are not cleared here because both are
            // redrawn below through their Update calls.
            this.ClearPreviewDummyFocusOverlay();
            this.ClearBeforeAfterImageIconOverlay();
            this.ClearImageSeparaterOverlay();

            // プレビュー処理を作成する
            var processes = this.CreatePinAndCandidatePreviewProcessAndImage();

            // レイアウトを切り替えて、プレビュー処理を変更する
            this.ChangeLayout(
                PreviewShowStyle.PreviewStyle2_Horizontal,
                false,
                p =>
                {
                    // Item1 of each pair goes to a view slot (first pair to slot 0, second to slot
                    // 1) and Item2 of each pair goes to UpdatePreviewPinCandidateOverlay below.
                    this.SetImageViewController(new[]
                    {
                        processes.Item1.Item1, processes.Item2.Item1
                    });
                });

            // フォーカス選択オーバーレイ、その他オーバーレイをクリアにして再描画する
            this.UpdatePinCandidatePreviewFocusSelectOverlay((DSFImage)null);
            // ピン/比較候補オーバーレイを描画する
            this.UpdatePreviewPinCandidateOverlay(processes.Item1.Item2, processes.Item2.Item2);
            // Called with null on leaving the compare layouts; the compare methods build a fresh
            // before process whenever savedBeforePreviewProcess is null.
            this.UpdateSavedBeforePreviewProcess(null);

            this.EnableChangeRatioAllImageController(true);
            // Indexing [0] requires ChangeLayout to have left at least one controller in the list;
            // the sync flags are applied starting from that controller.
            this.SetSyncPositionRatio(this.imageControllerList[0], this.IsSyncPosition, this.IsSyncRatio);
            float ratio = 0.0F;
            // Worked cases: if the focused controller has PreviewImageFit set, 0.0 is requested;
            // if fit is off with ratio 1.5, 1.5 is requested; if no focused controller with
            // develop parameters exists, no request is sent.
            if (this.GetFocusPreviewRatio(ref ratio))
            {
                this.EventChangePreviewImageScale.Request(ratio);
            }

            // 画面情報を反映する
            this.ApplyWarningHighlightShadowInfo();
            
        }

        /// <summary>
        ///     ピン/比較候補表示時のプレビュー処理を作成して、プレビュー切り替えを行う
        /// </summary>
        private void ChangePreviewLayoutPinCandidateVertical()
        {
            this.ClearPreviewDummyFocusOverlay();
            this.ClearBeforeAfterImageIconOverlay();
            this.ClearImageSeparaterOverlay();

            // プレビュー処理を作成する
            var processes = this.CreatePinAndCandidatePreviewProcessAndImage();

            // レイアウトを切り替えて、プレビュー処理を変更する
            this.ChangeLayout(
                PreviewShowStyle.PreviewStyle2_Vertical,
                false,
                p =>
                {
                    this.SetImageViewController(new[]
                    {
                        processes.Item1.Item1, processes.Item2.Item1
                    });
                });

            // フォーカス選択オーバーレイ、その他オーバーレイをクリアにして再描画する
            this.UpdatePinCandidatePreviewFocusSelectOverlay((DSFImage)null);
            // ピン/比較候補オーバーレイを描画する
            this.UpdatePreviewPinCandidateOverlay(processes.Item1.Item2, processes.Item2.Item2);
            this.UpdateSavedBeforePreviewProcess(null);

            this.EnableChangeRatioAllImageController(true);
            this.SetSyncPositionRatio(this.imageControllerList[0], this.IsSyncPosition, this.IsSyncRatio);
            float ratio = 0.0F;
            if (this.GetFocusPreviewRatio(ref ratio))
            {
                this.EventChangePreviewImageScale.Request(ratio);
            }

            // 画面情報を反映する
            this.ApplyWarningHighlightShadowInfo();
        }

        /// <summary>
        /// Returns true only when a controller marked IsFocusPreview exists and has develop
        /// parameters. The ratio is reset to 0.0 first, so a false result always leaves 0.0, and
        /// 0.0 also stands for fit mode.
        /// </summary>
        private bool GetFocusPreviewRatio(ref float ratio)
        {
            var rv = false;
            ratio = 0.0F;
            // Find returns the first controller whose IsFocusPreview is set, or null if none is.
            var ic = this.imageControllerList.Find(controller => controller.IsFocusPreview);
            if (ic != null && ic.ExistsPreviewDevelopParam)
            {
                rv = true;
                ratio = ic.PreviewProcess.DevelopmentParameter.PreviewImageFit ? 0.0F : ic.PreviewProcess.DevelopmentParameter.PreviewImageRatio;
            }

            return rv;
        }

        /// <summary> 比較候補表示時のプレビュー処理を作成して、プレビュー切り替えを行う </summary>
        private void ChangePreviewLayoutSelectPreviewMulti()
        {
            this.ClearPreviewDummyFocusOverlay();
            this.ClearBeforeAfterImageIconOverlay();
            this.ClearPreviewPinCandidateOverlay();
            this.ClearImageSeparaterOverlay();

            // プレビュー処理を作成する
            var processes = this.CreateSelectMultiPreviewProcess();

            // IDを保存しておく
            this.lastSelectPreviewMultiThumbnailIDList.Clear();
            // Replaces the stored list with the thumbnail IDs of the selected images, in the same
            // order as processes.Item2.
            this.lastSelectPreviewMultiThumbnailIDList.AddRange(Array.ConvertAll(processes.Item2, image => image.ThumbnailID));

            // レイアウトを切り替えて、プレビュー処理を変更する
            this.ChangeLayout(
                this.GetSelectPreviewStyle(processes.Item1),
                true,
                p => { this.SetImageViewController(processes.Item1); });

            // フォーカス枠オーバーレイだけをクリアにしてフォーカス枠以外のオーバーレイを描画する
            this.UpdateSelectPreviewFocusSelectOverlay((DSFImage)null);
            // Leaves the compare layouts, so the next compare entry rebuilds its before process.
            this.UpdateSavedBeforePreviewProcess(null);
#pragma warning disable 612
            // 縮小してから幅あわせ指定してまわったときにscaleが100になっているためfitなのに比を無視してしまっている。BeginInvokeして非同期化して幅あわせになってから描画する
            this.imageView.BeginInvoke(new System.Action(() =>
#pragma warning restore 612
            {
                // リサイズイベントで呼ばれるので横縦の有効なサイズになってから
                // プレビュー画像を幅合わせ比率に変更する
                this.ApplyFitModeToAllImageController();
            }));

            // 比率を変更されないように
            this.EnableChangeRatioAllImageController(false);
            // Ratio changes are switched off for all controllers and the scale request reports
            // fit, matching the fit mode queued above.
            this.EventChangePreviewImageScale.Request(JALLETORPreviewRegistryScales.ScaleFit);
            // 画面情報を反映する
            this.ApplyWarningHighlightShadowInfo();
        }

        /// <summary>
        ///     １枚限定の場合のプレビュー処理を作成して、プレビュー切り替えを行う
        /// </summary>
        private void ChangePreviewLayoutSelectPreviewSingle()
        {
            // Every overlay is cleared and none is redrawn, since a single selected image shows no
            // focus frame, icons, pins or separator.
            this.ClearPreviewDummyFocusOverlay();
            this.ClearBeforeAfterImageIconOverlay();
            this.ClearPreviewFocusSelectOverlay();
            this.ClearPreviewPinCandidateOverlay();
            this.ClearImageSeparaterOverlay();

            // プレビュー処理を作成する
            var processes = this.CreateFocusImageBeforeAndAfterPreviewProcess(false);

            // レイアウトを切り替えて、プレビュー処理を変更する
            this.ChangeLayout(
                PreviewShowStyle.SelectStyle1A,
                false,
                p => { this.SetImageViewController(new[] { processes.Item1 }); });
            // Only Item1 of the created pair is shown in the one slot; Item2 is not used, and any
            // stored before process is dropped.
            this.UpdateSavedBeforePreviewProcess(null);

            // プレビュー画像切り替え可能状態にする
            this.EnableChangeRatioAllImageController(true);
            // 画面情報を反映する
            this.ApplyWarningHighlightShadowInfo();
        }

        /// <summary>
        ///     一般的な表示のプレビュー処理を作成して、プレビュー切り替えを行う
        /// </summary>
        private void ChangeLayout(PreviewShowStyle style, bool forceLayout, System.Action<DSFPreviewProcess[]> setImageAction, params DSFPreviewProcess[] newProcesses)
        {
            // The rebuild path runs if the caller forces it, the style differs from
            // currentShowStyle, the style matches but PreviewLayoutType differs from
            // changingLayoutType, or no controllers exist. Otherwise the else branch only passes
            // the processes to the existing controllers. SuspendLayout keeps WinForms from laying
            // out while controls are added, disposed and given new bounds.
            this.imageView.SuspendLayout();

            #region 表示レイアウト切り替え時の処理

            // 切替先スタイルと現在切替中のレイアウトが異なる場合はレイアウト切り替え処理を実施する
            if (forceLayout || this.currentShowStyle != style || (this.currentShowStyle == style &&
                this.PreviewLayoutType != this.changingLayoutType) || this.imageControllerList.Count <= 0)
            {
                // 表示状態を元にImageControllerを生成/破棄
                Array.ForEach(this.AddOrRemoveImageController(style), ic =>
                {
                    // 保持中のプレビュー処理のプロセスは破棄したくないのでチェック
                    if (!Array.Exists(newProcesses, p => p == ic.PreviewProcess))
                    {
                        // 破棄を行うと表示できなくなっているプレビュー処理のDSFイメージを破棄するため中断
                        // 画像がショートカットの場合はisDisposeを引数に指定する必要あり
                        this.SetAndDisposePreviewProcess(ic, null, null);
                    }

                    // Every controller returned by AddOrRemoveImageController is disposed. Its
                    // preview process is first released through SetAndDisposePreviewProcess unless
                    // it appears in newProcesses; callers in this file pass no newProcesses, so
                    // the release always happens for them.
                    ic.Dispose();
                    ic = null;
                });

                // 比較表示維持設定
                this.HoldCompareDisplay(style);

                // 画像をセットする
                setImageAction?.Invoke(newProcesses);

                // 表示に合わせてスクロールバーを挿入
                this.InsertScrollIfNeeded(style);

                // Viewコントロールサイズ取得
                // 表示状態に合わせたレイアウトに入れ替え
                this.LayoutImage(style, forceLayout);
            }
            else
            {
                // 画像をセットする
                setImageAction?.Invoke(newProcesses);
            }

            #endregion

            // ResumeLayout(false) re-enables layout without forcing a pending layout pass, and the
            // Invalidate below then forces a repaint of the whole view.
            this.imageView.ResumeLayout(false);

            // workaround
            this.imageView.Invalidate();
        }

        /// <summary>
        ///     比較表示と切り替え条件を満たす表示かどうか判定して比較表示維持設定する
        /// </summary>
        private void HoldCompareDisplay(PreviewShowStyle style)
        {
            // プレビューが比較表示されるか
            if (!this.HoldPreviewDisplay(style))
            {
                // ChangeLayout calls this before the new processes are set, so every check below
                // sees the controllers as they stand at that moment. Any failed check leaves back
                // buffers and padding untouched.
                return;
            }

            // プレビューが画像ビューが２つか
            if (this.imageControllerList.Count != 2)
            {
                return;
            }

            if (this.imageControllerList[0] == null)
            {
                return;
            }

            if (this.imageControllerList[1] == null)
            {
                return;
            }

            if (!this.imageControllerList[0].ExistsPreviewDevelopParam)
            {
                return;
            }

            if (!this.imageControllerList[1].ExistsPreviewDevelopParam)
            {
                return;
            }

            //　ビューサイズの取得
            var clientSize = this.imageView.ClientSize;

            {
                // スクロールバーを含めたビューサイズを取得する
                // ビューサイズとスクロールバー可視状態は不要
                if (imageControllerList.InRange(0))
                {
                    // The visibility outputs are discarded and only the returned size is used;
                    // InRange(0) always holds here because exactly two controllers were required
                    // above.
                    bool isVisibleX;
                    bool isVisibleY;

                    clientSize = imageControllerList[0].ScrollBarVisibleTest(this.imageView.ClientSize,
                        out isVisibleX, out isVisibleY);
                }
            }

            // Example: a 801x600 client with a horizontal split gives each view 400x600 because
            // integer division drops the odd pixel, while a vertical split gives 801x300.
            var horizontalSplit = style == PreviewShowStyle.PreviewStyle2_SplitHorizontal ||
                                  style == PreviewShowStyle.PreviewStyle2_Horizontal;
            var splitWidth = horizontalSplit ? clientSize.Width / 2 : clientSize.Width;
            var splitHeight = horizontalSplit ? clientSize.Height : clientSize.Height / 2;

            // Index 0 gets padding on its right or bottom side and index 1 on its left or top, so
            // the two padded sides face each other. The padding size equals the half length along
            // the split axis, 400 in the 801-wide example.
            var left = horizontalSplit ? JALLETORSplitPaddingType.Right : JALLETORSplitPaddingType.Bottom;
            var right = horizontalSplit ? JALLETORSplitPaddingType.Left : JALLETORSplitPaddingType.Top;

            var paddingSize = horizontalSplit ? splitWidth : splitHeight;

            // イメージコントロール初期化、表示状態に合わせてパディングを生成
            for (var index = 0; index < this.imageControllerList.Count; index++)
            {
                var imageController = this.imageControllerList[index];
                var padding = index == 0 ? left : right;

                // バックバッファをサイズに合わせて作り直す
                imageController.Image.UpdateBuckBufferSize(
                    new Size(splitWidth, splitHeight));

                // Before / After 表示状態に合わせてパディング設定
                imageController.SetPadding(padding, paddingSize);
            }
        }

        /// <summary>
        ///     プレビュー状態が切り替え条件が満たされた表示かどうか判定する
        /// </summary>
        private bool HoldPreviewDisplay(PreviewShowStyle style)
        {
            // currentShowStyle still holds the previous style here because LayoutImage updates it
            // only at its end. True only when the target and current styles lie on opposite
            // orientations. For example, current PreviewStyle2_Vertical with target
            // PreviewStyle2_SplitHorizontal gives true, while current PreviewStyle2_Horizontal
            // with target PreviewStyle2_SplitHorizontal gives false.
            if (style == PreviewShowStyle.PreviewStyle2_SplitHorizontal)
            {
                if (this.currentShowStyle == PreviewShowStyle.PreviewStyle2_SplitVertical ||
                    this.currentShowStyle == PreviewShowStyle.PreviewStyle2_Vertical)
                {
                    return true;
                }
            }
            else
            {
                if (style == PreviewShowStyle.PreviewStyle2_SplitVertical)
                {
                    if (this.currentShowStyle == PreviewShowStyle.PreviewStyle2_SplitHorizontal ||
                        this.currentShowStyle == PreviewShowStyle.PreviewStyle2_Horizontal)
                    {
                        return true;
                    }
                }
                else
                {
                    if (style == PreviewShowStyle.PreviewStyle2_Horizontal)
                    {
                        if (this.currentShowStyle == PreviewShowStyle.PreviewStyle2_SplitVertical ||
                            this.currentShowStyle == PreviewShowStyle.PreviewStyle2_Vertical)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return style == PreviewShowStyle.PreviewStyle2_Vertical &&
                               (this.currentShowStyle == PreviewShowStyle.PreviewStyle2_SplitHorizontal ||
                                this.currentShowStyle == PreviewShowStyle.PreviewStyle2_Horizontal);
                    }
                }
            }

            // Reached when a target style matched but the current style did not; any non-compare
            // target ends in the final else and also yields false.
            return false;
        }

        /// <summary>
        ///     表示状態を考慮しつつ、イメージのレイアウトを行う
        /// </summary>
        private void LayoutImage(PreviewShowStyle style, bool forceLayout)
        {
            // Compareレイアウトかどうか
            var isCompareLayout = this.changingLayoutType == DAPPreviewLayoutType.CompareHorizontal ||
                                  this.changingLayoutType == DAPPreviewLayoutType.CompareVertical;

            // SplitCompareではないのでレイアウト前にパディングを設定
            if (style != PreviewShowStyle.PreviewStyle2_SplitHorizontal &&
                style != PreviewShowStyle.PreviewStyle2_SplitVertical)
            {
                // Returning here skips the whole layout and leaves currentShowStyle unchanged. For
                // non-split styles, padding comes from the full imageView.Size, while split styles
                // set it later in LayoutSingleContent from the scrollbar-adjusted client size.
                if (this.imageView == null)
                {
                    return;
                }

                // イメージレイアウト前にパディングを設定
                this.SetImagePadding(style, this.imageView.Size);
            }

            // Single and split styles give every control the full client rectangle. Row and column
            // styles split the view evenly, passing insertPreviewSpace only for the non-split
            // compare layout types. The grid styles use two rows whose counts depend on the column
            // rule, and a style missing from these cases changes no bounds but is still recorded
            // below.
            switch (style)
            {
                case PreviewShowStyle.PreviewStyle1:
                case PreviewShowStyle.PreviewStyle2_SplitHorizontal:
                case PreviewShowStyle.PreviewStyle2_SplitVertical:
                case PreviewShowStyle.SelectStyle1A:
                    this.LayoutSingleContent(style, forceLayout);
                    break;
                case PreviewShowStyle.PreviewStyle2_Horizontal:
                case PreviewShowStyle.SelectStyle2A:
                case PreviewShowStyle.SelectStyle3A:
                case PreviewShowStyle.SelectStyle4A:
                    this.LayoutControlsStraight(Orientation.Horizontal, isCompareLayout);
                    break;
                case PreviewShowStyle.PreviewStyle2_Vertical:
                case PreviewShowStyle.SelectStyle2B:
                case PreviewShowStyle.SelectStyle3B:
                case PreviewShowStyle.SelectStyle4B:
                    this.LayoutControlsStraight(Orientation.Vertical, isCompareLayout);
                    break;
                case PreviewShowStyle.SelectStyle3C:
                case PreviewShowStyle.SelectStyle5B:
                case PreviewShowStyle.SelectStyle7B:
                    this.LayoutSelectControls(ImageLayoutColumnCount.Lower);
                    break;
                case PreviewShowStyle.SelectStyle3D:
                case PreviewShowStyle.SelectStyle5A:
                case PreviewShowStyle.SelectStyle7A:
                    this.LayoutSelectControls(ImageLayoutColumnCount.Upper);
                    break;
                case PreviewShowStyle.SelectStyle4C:
                case PreviewShowStyle.SelectStyle6A:
                case PreviewShowStyle.SelectStyle8A:
                    this.LayoutSelectControls(ImageLayoutColumnCount.Equal);
                    break;
            }

            // Because && binds tighter than ||, this matches exactly four pairs: a compare layout
            // type with its split counterpart of the same orientation, in either direction. Only
            // those pairs refresh every controller's preview.
            if (this.PreviewLayoutType == DAPPreviewLayoutType.CompareHorizontal &&
                this.changingLayoutType == DAPPreviewLayoutType.CompareSplitHorizontal ||
                this.PreviewLayoutType == DAPPreviewLayoutType.CompareVertical &&
                this.changingLayoutType == DAPPreviewLayoutType.CompareSplitVertical ||
                this.PreviewLayoutType == DAPPreviewLayoutType.CompareSplitHorizontal &&
                this.changingLayoutType == DAPPreviewLayoutType.CompareHorizontal ||
                this.PreviewLayoutType == DAPPreviewLayoutType.CompareSplitVertical &&
                this.changingLayoutType == DAPPreviewLayoutType.CompareVertical)
            {
                // 比較->比較分割、比較分割->比較の時
                this.imageControllerList.ForEach(ic => ic.RefreshPreview());
            }

            // 現在表示状態を記憶
            this.currentShowStyle = style;
        }

        /// <summary>
        ///     更新時のスクロール描画不正を修正しつつＩｍｅバックバッファのサイズを更新
        /// </summary>
        private void UpdateNewBackuBufferSize(
            PreviewShowStyle style,
            Control image,
            Size contentSize,
            ref bool setControlsRevert)
        {
            // 更新サイズがコントロールの境目を跨がってしまう場合はコントロール順序を入れ替える
            setControlsRevert = style == PreviewShowStyle.PreviewStyle2_SplitHorizontal &&
                                image.Width > this.imageView.Width ||
                                style == PreviewShowStyle.PreviewStyle2_SplitVertical &&
                                image.Height > this.imageView.Height;

            // イメージコントロールの合計サイズ
            var bounds = JALLETORUtility.GetLayoutControlsStraightBoundsList(
                setControlsRevert ? image.Size : contentSize,
                this.imageControllerList.Count,
                style == PreviewShowStyle.PreviewStyle2_SplitHorizontal
                    ? Orientation.Horizontal
                    : Orientation.Vertical,
                false);

            // If the helper returns a different number of rectangles than there are controllers,
            // the method returns before any back buffer is touched.
            if (this.imageControllerList.Count != bounds.Length)
            {
                return;
            }

            // コントロールのサイズにバックバッファのサイズを合わせて再描画を行う
            for (var index = 0; index < this.imageControllerList.Count; ++index)
            {
                // Null controllers and those without develop parameters are skipped. Each
                // remaining controller's back buffer is resized to its own slot, then redrawn with
                // a draw rectangle computed from the full contentSize and the padding stored in
                // its process.
                if (this.imageControllerList[index] == null ||
                    !this.imageControllerList[index].ExistsPreviewDevelopParam)
                {
                    continue;
                }

                var ic = this.imageControllerList[index];
                // バックバッファをサイズに合わせて作り直す
                ic.Image.UpdateBuckBufferSize(
                    bounds[index].Size);
                // 画像の描画位置取得、パディング反映による描画位置調整
                // バックバッファ更新
                ic.Image.UpdateBackBuffer(ic.PreviewProcess,
                    ic.PreviewDrawRect(contentSize, ic.PreviewProcess.DevelopmentParameter.PaddingType,
                        ic.PreviewProcess.DevelopmentParameter.PaddingSize));
            }
        }

        /// <summary>
        ///     画像の表示比率を保ったうえで、コントロールのレイアウトを行う（対象は1枚のみ）
        /// </summary>
        private void LayoutSingleContent(PreviewShowStyle style, bool forceLayout)
        {
            //　ビューサイズの取得
            var clientSize = this.imageView.ClientSize;

            // Both flags stay false unless the scrollbar test below runs, so with VisibleScrollBar
            // off or no controllers every scroll view hides both bars; a SecondWindow always hides
            // them too.
            var visibleScrollBarX = false;
            var visibleScrollBarY = false;

            // A zero width or height, for example while the view has no size yet, returns before
            // any padding or bounds change.
            if (this.imageView.ClientSize.Width == 0 || this.imageView.ClientSize.Height == 0)
            {
                return;
            }

            if (imageControllerList.InRange(0) && this.VisibleScrollBar)
            {
                // スクロールバーを含めたビューサイズを取得する
                clientSize = imageControllerList[0].ScrollBarVisibleTest(this.imageView.ClientSize,
                    out visibleScrollBarX, out visibleScrollBarY);
            }

            // Split styles set padding here from the scrollbar-adjusted size, whereas LayoutImage
            // already padded the other single-content styles from imageView.Size.
            if (style == PreviewShowStyle.PreviewStyle2_SplitHorizontal ||
                style == PreviewShowStyle.PreviewStyle2_SplitVertical)
            {
                // レイアウト前にパディングを設定（１枚ではビューサイズリサイズ時の処理はObsoleteメソッド参照）
                this.SetImagePadding(style, clientSize);
            }

            foreach (Control view in this.imageView.Controls)
            {
                if (view is DAPImageScroll)
                {
                    (view as DAPImageScroll).ShowScrollBar(
                        visibleScrollBarX && this.VisibleScrollBar &&
                        this.WindowType != DAPWindowType.SecondWindow,
                        visibleScrollBarY && this.VisibleScrollBar &&
                        this.WindowType != DAPWindowType.SecondWindow);
                }

                // With forceLayout set, every control simply gets the client rectangle below.
                // Otherwise, in split styles, setControlsRevert stays true when the view already
                // covers imageView in both directions, and the helper decides in all other cases.
                // Controls that are not DAPImageScroll skip SetImageBounds entirely in split
                // styles because of the continue.
                if (!forceLayout)
                {
                    if (style == PreviewShowStyle.PreviewStyle2_SplitHorizontal ||
                        style == PreviewShowStyle.PreviewStyle2_SplitVertical)
                    {
                        // スクロールバー描画の不正を修正しつつバックバッファのサイズを更新
                        var setControlsRevert = true;
                        if (view.Width < this.imageView.Width || view.Height < this.imageView.Height)
                        {
                            this.UpdateNewBackuBufferSize(style, view, clientSize, ref setControlsRevert);
                        }

                        if (view is DAPImageScroll)
                        {
                            var scroll = view as DAPImageScroll;
                            try
                            {
                                // The revert flag is in effect only for this one SetImageBounds
                                // call, and the finally resets it to false even if bounds setting
                                // throws.
                                scroll.SetControlsRevert = setControlsRevert;
                                this.SetImageBounds(view, this.imageView.ClientRectangle);
                            }
                            finally
                            {
                                scroll.SetControlsRevert = false;
                            }
                        }
                        continue;
                    }
                }

                this.SetImageBounds(view, this.imageView.ClientRectangle);
            }
        }

        /// <summary>
        ///     イメージコントロールを指定した数で等分で比較候補用にレイアウト
        /// </summary>
        private void LayoutSelectControls(ImageLayoutColumnCount itemCount)
        {
            // With fewer than two non-movie controls, a single horizontal row is used instead of a
            // grid.
            var controlCount = this.GetImageViewControlWithoutMovieView();
            if (controlCount < 2)
            {
                this.LayoutControlsStraight(Orientation.Horizontal, false);
                return;
            }

            //各コントロールの矩形を保持したコレクション
            var bounds = new List<Rectangle>();
            //矩形のサイズリセット用
            var cachedSize = Rectangle.Empty;

            //各段に表示するコントロール数
            var controlsInLowerLine = controlCount / 2;

            // The first group below is placed in the top row starting at (0,0). With 5 controls,
            // Lower gives 3 on top and 2 below and Upper gives 2 on top and 3 below; with 6
            // controls, Equal gives 3 and 3.
            if (itemCount == ImageLayoutColumnCount.Lower)
            {
                controlsInLowerLine += 1;
            }

            var controlsInUpperLine = controlCount - controlsInLowerLine;

            //余幅
            var padding = new Point
            {
                //縦は２列固定
                Y = this.imageView.Height % 2
            };

            //各矩形の縦のサイズ
            cachedSize.Height = this.imageView.Height / 2;

            // 上部
            {
                //５列目余幅
                padding.X = this.imageView.Width % controlsInLowerLine;
                //各矩形の横のサイズ
                cachedSize.Width = this.imageView.Width / controlsInLowerLine;

                // Example: width 1000 with 3 top controls gives 333 each with remainder 1, so the
                // first rectangle is 334 wide and the x positions are 0, 334 and 667.
                for (var index = 0; index < controlsInLowerLine; index++)
                {
                    //各矩形情報
                    var controlRect = cachedSize;

                    //余幅を反映
                    if (index < padding.X)
                    {
                        controlRect.Width += 1;
                    }

                    //余幅を反映
                    if (padding.Y != 0)
                    {
                        controlRect.Height += 1;
                    }

                    //矩形情報を追加
                    bounds.Add(controlRect);
                    //矩形の位置を更新
                    cachedSize.Location = new Point(controlRect.Right, controlRect.Top);
                }
            }

            //下部
            {
                //３列目余幅
                padding.X = this.imageView.Width % controlsInUpperLine;
                //各矩形の横のサイズ
                cachedSize.Width = this.imageView.Width / controlsInUpperLine;

                //左下の矩形はviewの左下端
                cachedSize.Location = new Point(0, bounds.Count > 0
                    ? bounds[0].Bottom
                    : 0);

                for (var index = controlsInLowerLine;
                    index < controlCount;
                    index++)
                {
                    var controlRect = cachedSize;

                    //余幅を反映
                    if (index < padding.X)
                    {
                        controlRect.Width += 1;
                    }

                    //矩形情報を追加
                    bounds.Add(controlRect);
                    //矩形の位置を更新
                    cachedSize.Location = new Point(controlRect.Right, controlRect.Top);
                }
            }

            //取得した矩形情報をコントロールに適用する
            var movieViewCount = 0;
            var visibleScrollBarX = false;
            var visibleScrollBarY = false;
            var imageViewSize = this.imageView.ClientSize;
            // Controls named "DAPMovieView" take no rectangle; index minus movieViewCount maps
            // every other control, in order, onto its rectangle and its controller.
            for (var index = 0; index < this.imageView.Controls.Count; index++)
            {
                Control view = this.imageView.Controls[index];
                if (view.Name == "DAPMovieView")
                {
                    movieViewCount += 1;
                    continue;
                }

                // The scrollbar test uses the slot size instead of the whole view, so each grid
                // cell decides its own bar visibility.
                if (imageControllerList.InRange(index - movieViewCount))
                {
                    imageControllerList[index - movieViewCount]
                        .ScrollBarVisibleTest(bounds[index - movieViewCount].Size,
                            out visibleScrollBarX, out visibleScrollBarY);
                }

                if (view is DAPImageScroll)
                {
                    (view as DAPImageScroll).ShowScrollBar(
                        visibleScrollBarX && this.VisibleScrollBar &&
                        this.WindowType != DAPWindowType.SecondWindow,
                        visibleScrollBarY && this.VisibleScrollBar &&
                        this.WindowType != DAPWindowType.SecondWindow);
                }

                // Each remaining control gets its rectangle through SetImageBounds, so
                // moved-but-same-size views still lay out their content.
                this.SetImageBounds(view, bounds[index - movieViewCount]);
            }
        }

        /// <summary>
        ///     イメージコントロールを縦横いずれかで等分にレイアウト
        /// </summary>
        public void LayoutControlsStraight(Orientation orientation, bool insertPreviewSpace)
        {
            // フォーカス枠コントロールは省く
            var controlCount = this.GetImageViewControlWithoutMovieView();

            // insertPreviewSpace is forwarded to the bounds helper unchanged; LayoutImage sets it
            // only for the non-split compare layout types.
            var bounds = JALLETORUtility.GetLayoutControlsStraightBoundsList(this.imageView.Size, controlCount, orientation,
                insertPreviewSpace);

            // A mismatch between rectangle count and control count leaves every control where it
            // is.
            if (bounds.Length != controlCount)
            {
                return;
            }

            //取得した矩形情報をコントロールに適用する
            var movieViewCount = 0;
            var visibleScrollBarX = false;
            var visibleScrollBarY = false;
            var imageViewSize = this.imageView.ClientSize;
            for (var index = 0; index < this.imageView.Controls.Count; index++)
            {
                Control view = this.imageView.Controls[index];
                if (view.Name == "DAPMovieView")
                {
                    movieViewCount += 1;
                    continue;
                }

                if (imageControllerList.InRange(index - movieViewCount))
                {
                    // Same slot mapping as in LayoutSelectControls: movie views are skipped and
                    // later controls shift down by the number skipped.
                    imageControllerList[index - movieViewCount].ScrollBarVisibleTest(bounds[index - movieViewCount].Size,
                        out visibleScrollBarX, out visibleScrollBarY);
                }

                if (view is DAPImageScroll)
                {
                    (view as DAPImageScroll).ShowScrollBar(
                        visibleScrollBarX && this.VisibleScrollBar &&
                        this.WindowType != DAPWindowType.SecondWindow,
                        visibleScrollBarY && this.VisibleScrollBar &&
                        this.WindowType != DAPWindowType.SecondWindow);
                }

                this.SetImageBounds(view, bounds[index - movieViewCount]);
            }
        }

        /// <summary>
        ///     指定矩形にコントロールの位置サイズを合わせる
        /// </summary>
        private void SetImageBounds(Control image, Rectangle bounds)
        {
            // Holds true when the size is unchanged, for example when a 400x600 view moves from
            // (0,0) to (400,0); in that case LayoutContent is called explicitly after Bounds is
            // set.
            var isResized = image.Size == bounds.Size;

            //サイズ指定でイメージ位置がおかしくならないようにまとめて処理させる
            image.Bounds = bounds;

            if (isResized)
            {
                //表示サイズが同じでScroll.boundsが変わった場合はレイアウト処理が走らないのでBounds変更時にやる
                (image as DAPImageScroll)?.LayoutContent();
            }
        }

        /// <summary>
        ///     全ての画像コントロールで幅合わせのプレビュー比率で再表示を行う
        /// </summary>
        private void ApplyFitModeToAllImageController()
        {
            // 全てのイメージコントロールにサイズを合わせたプレビュー比率を設定する
            this.imageControllerList.ForEach(ic =>
                ic.ChangeImageRatio(JALLETORPreviewRegistryScales.ScaleFit));
        }

        /// <summary>
        ///     全ての画像コントロールでプレビュー比率変更可能か
        /// </summary>
        private void EnableChangeRatioAllImageController(bool enableChangeImageRatio)
        {
            // 全てのイメージコントロールにプレビュー比率の変更可否を設定する
            this.imageControllerList.ForEach(ic =>
                ic.EnableChangeImageRatio = enableChangeImageRatio);
        }

        /// <summary>
        ///     画像比率変更時のActionを行う
        /// </summary>
        private void ImageRatioChanged(DAPImageController imageController, float ratio)
        {
            // With sync on, the new ratio is pushed to every controller except the one that raised
            // it.
            if (this.IsSyncRatio)
            {
                // 全てのイメージコントロールに処理を適用する
                this.SyncAction(imageController, ic => ic.ChangeImageRatio(ratio));
            }

            // 場所表示比率リクエストイベントを投げる
            if (DAPLayoutManager.Instance.IsSinglePreviewLayout && DAPLayoutManager.Instance.IsPreviewWindowDisplayed)
            {
                // The position-ratio request goes out only when the layout manager reports a
                // single-preview layout with the preview window shown.
                this.EventPositionRatioChanged.Request(this, imageController);
            }
        }

        private void SyncAction(DAPImageController imageController, System.Action<DAPImageController> syncAction)
        {
            // Runs the action on every controller in the list except the one passed in, comparing
            // with !=.
            foreach (var ic in this.imageControllerList.Where(ic => ic != imageController))
            {
                // 全てのイメージコントロールに処理を適用する
                syncAction(ic);
            }
        }
    }

}
