/*
 * Builds the right-click menus of the preview image control for three modes (normal preview, QUICK
 * CHECK, and crop/rotate), and forwards menu clicks as event requests keyed by the current
 * thumbnail ID. Each Create method requests a menu descriptor tuple, stores it in a field, and
 * wires the click delegates or bindings of its entries; Item1 is the strip and Item2 is the list
 * of entries. SetContextMenu later picks one stored tuple by the current mode, attaches its strip
 * to Image and subscribes the Opening handler, while ClearContextMenu detaches it.
 * ClearContextMenuBindings walks all stored tuples to release bindings and callbacks so the menus
 * can be rebuilt. Static fields keep copy stamp, brush and HDR icon settings that every controller
 * instance shares.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Command;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Internal;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.DsfCommonFramework.Utility;
using Selnevel.Jalletor.Dsf.Plugin.Data;
using Layout = Selnevel.Jalletor.App.View.Layout;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// DAPのコントロールを保持するクラス
    /// </summary>
    public partial class DAPImageController : IDisposable
    {
        /// <summary>
        /// QUICK CHECK用の右クリックメニューを生成する
        /// </summary>
        private void CreateContextMenuQct()
        {
            // コンテキストメニューの作成は通常モードと特殊モードの2パターンあるのでいざという時のために作成可否を先に調べる
            var windowType = EventGetWindowType.Request();
            // The method returns before the descriptor is requested, so contextMenuInfoQct keeps
            // its previous value in preview-only windows and second windows.
            if (windowType == DAPWindowType.PreviewSingle || windowType == DAPWindowType.SecondWindow)
            {
                // プレビュー専用時、もしくは別ウィンドウ表示時は作成しない
                return;
            }


            // 独自のコンテキストメニューを作成
            var param = EventGetContextMenuStripQct.Request();
            // The tuple is stored even when it is null or has no entries. A null tuple then makes
            // SetContextMenu and ClearContextMenuBindings skip the QUICK CHECK menu.
            contextMenuInfoQct = param;
            if (param == null || param.Item2 == null)
            {
                return;
            }

            // Each entry takes only the first branch whose type it matches, and `is` also matches
            // derived types. Entries that match no branch stay as the menu built them.
            foreach (Layout.DAPContextMenu menu in param.Item2)
            {
                // The field is overwritten for each matching entry, so if there are several, only
                // the last one is kept.
                if (menu is Layout.DAPContextMenuOpenSecondWindow)
                {
                    // 別ウィンドウで表示メニューを取得
                    openSecondWindowMenuQct = menu as Layout.DAPContextMenuOpenSecondWindow;
                }
                else if (menu is Layout.DAPContextMenuCheckmark)
                {
                    // チェックマークのイベントを設定
                    var check = menu as Layout.DAPContextMenuCheckmark;
                    // All six checkmark items share one handler. The int that the menu passes to
                    // the delegate is the only thing that tells the items apart, and
                    // NotifyContextMenuSetCheckmark forwards it unchanged with the thumbnail ID.
                    check.CheckmarkNoneClick = NotifyContextMenuSetCheckmark;
                    check.Checkmark1Click = NotifyContextMenuSetCheckmark;
                    check.Checkmark2Click = NotifyContextMenuSetCheckmark;
                    check.Checkmark3Click = NotifyContextMenuSetCheckmark;
                    check.Checkmark4Click = NotifyContextMenuSetCheckmark;
                    check.Checkmark5Click = NotifyContextMenuSetCheckmark;
                }
                else if (menu is Layout.DAPContextMenuRating)
                {
                    // レーティングのイベントを設定
                    var rating = menu as Layout.DAPContextMenuRating;
                    // All seven rating items, including reject, share one handler. As with
                    // checkmarks, the int passed by the menu is forwarded unchanged to
                    // EventContextMenuSetRating.
                    rating.RatingNoneClick = NotifyContextMenuSetRating;
                    rating.Rating1Click = NotifyContextMenuSetRating;
                    rating.Rating2Click = NotifyContextMenuSetRating;
                    rating.Rating3Click = NotifyContextMenuSetRating;
                    rating.Rating4Click = NotifyContextMenuSetRating;
                    rating.Rating5Click = NotifyContextMenuSetRating;
                    rating.RatingRejectClick = NotifyContextMenuSetRating;
                }
                else if (menu is Layout.DAPContextMenuPreviewImageSize)
                {
                    // プレビューイメージサイズのバインディングは共通部分に登録してあり、DAPQctView クラスの生成よりも DAPImageController クラスの生成が先に実施されるので、ここで登録する
                    var qctView = Layout.DAPLayoutManager.Instance.QuickCheckView;
                    (menu as Layout.DAPContextMenuPreviewImageSize).SetPreviewScaleBinding(qctView, JALLETORExtension.GetMemberName(qctView, x => x.PreviewImageScale));
                }
                else if (menu is Layout.DAPContextMenuPreviewExtraOption)
                {
                    // AFフレーム設定のバインディングは共通部分に登録してあり、DAPQctView クラスの生成よりも DAPImageController クラスの生成が先に実施されるので、ここで登録する
                    var qctView = Layout.DAPLayoutManager.Instance.QuickCheckView;
                    (menu as Layout.DAPContextMenuPreviewExtraOption).SetAFFrameBinding(qctView, JALLETORExtension.GetMemberName(qctView, x => x.AFFrameVisible));
                }
            }
        }

        /// <summary>
        /// 特殊モード用の右クリックメニューを生成する
        /// </summary>
        private void CreateContextMenuTrimming()
        {
            // コンテキストメニューの作成は通常モードと特殊モードの2パターンあるのでいざという時のために作成可否を先に調べる
            var windowType = EventGetWindowType.Request();
            // Unlike the QUICK CHECK menu, this one is still built in preview-only windows. Only
            // the second window skips it.
            if (windowType == DAPWindowType.SecondWindow)
            {
                // 別ウィンドウ表示時は作成しない
                return;
            }


            // 独自のコンテキストメニューを作成
            var param = EventGetContextMenuStripTrimming.Request();
            // The tuple is stored before the null check, so a null result replaces any earlier
            // crop menu descriptor.
            contextMenuInfoTrimming = param;
            if (param == null || param.Item2 == null)
            {
                return;
            }

            foreach (Layout.DAPContextMenu menu in param.Item2)
            {
                if (menu is Layout.DAPContextMenuOpenSecondWindow)
                {
                    // 別ウィンドウで表示メニューを取得
                    openSecondWindowMenuTrimming = menu as Layout.DAPContextMenuOpenSecondWindow;
                }
                else if (menu is Layout.DAPContextMenuTrimming)
                {
                    // クリアチェックのイベントを設定
                    var trim = menu as Layout.DAPContextMenuTrimming;
                    // Both clear and revert call CropRotateClearCropInfo after their event
                    // request, so the local crop state is reset in either case.
                    trim.ClearClick = NotifyContextMenuClearCropInfo;
                    trim.RevertClick = NotifyContextMenuRevertCropInfo;
                    // This is a `+=` subscription, so ClearContextMenuBindings removes it with
                    // `-=`. If the menu were rebuilt without that, the handler would be attached
                    // again.
                    trim.NotifyHasFocusImage += NotifyHasFocusImage;

                    var trimView = Layout.DAPLayoutManager.Instance.ToolPaletteTrimRotateView;
                    // When the tool palette view does not exist yet, the crop ratio binding is
                    // skipped, but the clear, revert and focus wiring above still applies.
                    if (trimView != null)
                    {
                        trim.SetCropRatioIndexBinding(trimView, JALLETORExtension.GetMemberName(trimView, x => x.CropRatioIndex));
                    }

                }
                else if (menu is Layout.DAPContextMenuRotate)
                {
                    // 回転のイベントを設定
                    (menu as Layout.DAPContextMenuRotate).LeftClick = NotifyContextMenuRotateImage;
                    (menu as Layout.DAPContextMenuRotate).RightClick = NotifyContextMenuRotateImage;
                }
            }
                   
        }

        /// <summary>
        /// ウィンドウで使用しているコントロールのコンテキストメニューに選択画像の作成したコンテキストメニューを設定する
        /// </summary>
        private void SetContextMenu()
        {
            // メニュー状態を決める
            var menuType = ContextMenuType.Nomal;
            // QUICK CHECK mode wins over any preview special mode, except in the second window.
            // For example, in a second window with QUICK CHECK on and CropRotate active, the mode
            // resolves to Trimming.
            if (Layout.DAPLayoutManager.Instance.IsQuickCheckMode && EventGetWindowType.Request() != DAPWindowType.SecondWindow)
            {
                //QUICK CHECK メニュー
                menuType = ContextMenuType.QuickCheck;
            }
            else
            {
                // The special mode is only consulted outside QUICK CHECK. Any mode other than
                // CropRotate, CopyStamp or Brush leaves menuType as Nomal.
                var previewMode = EventGetPreviewSpecialMode.Request();
                if (previewMode == DAPPreviewSpecialMode.CropRotate)
                {
                    // 特殊モードメニュー
                    menuType = ContextMenuType.Trimming;
                }
                else if (previewMode == DAPPreviewSpecialMode.CopyStamp || previewMode == DAPPreviewSpecialMode.Brush)
                {
                    //コピースタンプ、ブラシ
                    menuType = ContextMenuType.Hide;
                }
            }

            //プレビュー画像にメニューを設定する
            if (menuType == ContextMenuType.Nomal && contextMenuInfoNomal != null && contextMenuInfoNomal.Item1 != Image.ContextMenuStrip)
            {
                // The outer condition skips the strip that is already attached, so Opening is not
                // subscribed twice to the same strip. If the stored tuple is null or already
                // attached, none of the branches change anything and the current strip stays.
                if (contextMenuInfoNomal.Item1 != null)
                {
                    Image.ContextMenuStrip = contextMenuInfoNomal.Item1;
                    Image.ContextMenuStrip.Opening += contextMenuStrip_Opening;
                }
            }
            else if (menuType == ContextMenuType.QuickCheck && contextMenuInfoQct != null && contextMenuInfoQct.Item1 != Image.ContextMenuStrip)
            {
                // This follows the same rule as the normal branch. A null contextMenuInfoQct, for
                // example after CreateContextMenuQct returned early, leaves whatever strip is
                // currently on Image.
                if (contextMenuInfoQct.Item1 != null)
                {
                    Image.ContextMenuStrip = contextMenuInfoQct.Item1;
                    Image.ContextMenuStrip.Opening += contextMenuStrip_Opening;
                }
            }
            else if (menuType == ContextMenuType.Trimming && contextMenuInfoTrimming != null && contextMenuInfoTrimming.Item1 != Image.ContextMenuStrip)
            {
                // This follows the same rule for the crop/rotate strip stored by
                // CreateContextMenuTrimming.
                if (contextMenuInfoTrimming.Item1 != null)
                {
                    Image.ContextMenuStrip = contextMenuInfoTrimming.Item1;
                    Image.ContextMenuStrip.Opening += contextMenuStrip_Opening;
                }
            }
            else if (menuType == ContextMenuType.Hide)
            {
                //コンテキストメニューの開放
                ClearContextMenu();
            }
        }

        /// <summary>
        /// ウィンドウで使用しているコントロールのコンテキストメニューをクリアする
        /// </summary>
        private void ClearContextMenu()
        {
            // The handler is unsubscribed before the strip reference is dropped, which undoes the
            // subscription made in SetContextMenu. If no strip is attached, nothing happens.
            if (Image.ContextMenuStrip != null)
            {
                Image.ContextMenuStrip.Opening -= contextMenuStrip_Opening;
                Image.ContextMenuStrip = null;
            }
        }


        /// <summary>
        /// サムネイル枠右クリックメニューのイメージ回転を行うイベント発行
        /// </summary>
        private void NotifyContextMenuRotateImage(bool rightRotate)
        {
            // Each notify method reads the thumbnail ID when the item is clicked, not when the
            // menu was wired. The ID and the action's arguments are passed to the matching event
            // request.
            var id = GetThumbnailID();
            EventContextMenuRotateImage.Request(id, rightRotate);
        }


        /// <summary>
        /// サムネイル枠右クリックメニューのチェックマーク設定を行うイベント発行
        /// </summary>
        private void NotifyContextMenuSetCheckmark(int checkmark)
        {
            var id = GetThumbnailID();
            EventContextMenuSetCheckmark.Request(id, checkmark);
        }


        /// <summary>
        /// サムネイル枠右クリックメニューのレーティング設定を行うイベント発行
        /// </summary>
        private void NotifyContextMenuSetRating(int rating)
        {
            var id = GetThumbnailID();
            EventContextMenuSetRating.Request(id, rating);
        }


        /// <summary>
        /// サムネイル枠右クリックメニューのレシピ丸ごとコピーを行うイベント発行
        /// </summary>
        private void NotifyContextMenuRecipeFullCopy()
        {
            var id = GetThumbnailID();
            EventContextMenuRecipeFullCopy.Request(id);
        }

        /// <summary>
        /// サムネイル枠右クリックメニューのクイックコピーを行うイベント発行
        /// </summary>
        private void NotifyContextMenuRecipeSelectCopyQuick()
        {
            var id = GetThumbnailID();
            // Quick copy and select copy send the same event. The bool is the only difference:
            // false here, true in NotifyContextMenuRecipeSelectCopy.
            EventContextMenuRecipeSelectCopy.Request(id, false);
        }

        /// <summary>
        /// サムネイル枠右クリックメニューのレシピ選択コピーを行うイベント発行
        /// </summary>
        private void NotifyContextMenuRecipeSelectCopy()
        {
            var id = GetThumbnailID();
            EventContextMenuRecipeSelectCopy.Request(id, true);
        }

        /// <summary>
        /// サムネイル枠右クリックメニューのレシピペーストを行うイベント発行
        /// </summary>
        private void NotifyContextMenuRecipePaste()
        {
            var id = GetThumbnailID();
            EventContextMenuRecipePaste.Request(id);
        }

        /// <summary>
        /// サムネイル枠右クリックメニューのレシピ保存を行うイベント発行
        /// </summary>
        private void NotifyContextMenuRecipeSave()
        {
            var id = GetThumbnailID();
            EventContextMenuRecipeSave.Request(id);
        }

        /// <summary>
        /// サムネイル枠右クリックメニューのレシピ読込を行うイベント発行
        /// </summary>
        private void NotifyContextMenuRecipeRead()
        {
            var id = GetThumbnailID();
            EventContextMenuRecipeRead.Request(id);
        }

        /// <summary>
        /// サムネイル枠右クリックメニューのクリアチェックを行うイベント発行
        /// </summary>
        private void NotifyContextMenuClearCropInfo()
        {
            var id = GetThumbnailID();
            // The event request runs before the local crop state is cleared, so handlers of the
            // request still see the state as it was before the clear.
            EventContextMenuClearCropInfo.Request(id);
            CropRotateClearCropInfo();
        }
        /// <summary>
        /// 元に戻すを行うイベント発行
        /// </summary>
        private void NotifyContextMenuRevertCropInfo()
        {
            var id = GetThumbnailID();
            // Revert follows the same order as clear: request first, then CropRotateClearCropInfo.
            EventContextMenuRevertCropInfo.Request(id);
            CropRotateClearCropInfo();
        }
        /// <summary>
        /// Focusされているかどうかの取得
        /// </summary>
        private bool NotifyHasFocusImage()
        {
            // This is handed to the trimming menu as a callback, so the menu can query this
            // controller's HasFocusImage when it needs it.
            return HasFocusImage;
        }

        /// <summary>
        /// コンテキストメニューにバインディングが登録されている場合、解除する
        /// </summary>
        /// <remarks>バインディングが解除されていない場合、再度コンテキストメニューを作成してもメモリは解放されないため、コンテキストメニュー作成時にバインディングを解除する</remarks>
        private void ClearContextMenuBindings()
        {
            // All three stored tuples are checked. A null tuple or a null entry list is skipped,
            // so calling this before any menu exists does nothing.
            if (contextMenuInfoNomal != null && contextMenuInfoNomal.Item2 != null)
            {
                foreach (Layout.DAPContextMenu menu in contextMenuInfoNomal.Item2)
                {
                    if (menu is Layout.DAPContextMenuPreviewImageSize)
                    {
                        // プレビューイメージサイズのバインディングを解除する
                        (menu as Layout.DAPContextMenuPreviewImageSize).ClearControlBindings();
                    }
                    else if (menu is Layout.DAPContextMenuPreviewExtraOption)
                    {
                        // AFフレーム設定のバインディングを解除する
                        (menu as Layout.DAPContextMenuPreviewExtraOption).ClearControlBindings();
                    }
                }
            }

            // The QUICK CHECK bindings released here are the preview size and AF frame bindings
            // set up in CreateContextMenuQct.
            if (contextMenuInfoQct != null && contextMenuInfoQct.Item2 != null)
            {
                foreach (Layout.DAPContextMenu menu in contextMenuInfoQct.Item2)
                {
                    if (menu is Layout.DAPContextMenuPreviewImageSize)
                    {
                        // プレビューイメージサイズのバインディングを解除する
                        (menu as Layout.DAPContextMenuPreviewImageSize).ClearControlBindings();
                    }
                    else if (menu is Layout.DAPContextMenuPreviewExtraOption)
                    {
                        // AFフレーム設定のバインディングを解除する
                        (menu as Layout.DAPContextMenuPreviewExtraOption).ClearControlBindings();
                    }
                }
            }

            if (contextMenuInfoTrimming != null && contextMenuInfoTrimming.Item2 != null)
            {
                foreach (Layout.DAPContextMenu menu in contextMenuInfoTrimming.Item2)
                {
                    // The focus callback added in CreateContextMenuTrimming is removed before the
                    // control bindings are cleared.
                    if (menu is Layout.DAPContextMenuTrimming)
                    {
                        (menu as Layout.DAPContextMenuTrimming).NotifyHasFocusImage -= NotifyHasFocusImage;
                        (menu as Layout.DAPContextMenuTrimming).ClearControlBindings();
                    }
                }
            }
        }


        /// <summary>
        /// 引数で渡されたインスタンスからフィット表示かどうかを判定を行う
        /// </summary>
        /// <param name="ic">DAPImageController クラスのインスタンス</param>
        public bool IsFitImage(DAPImageController ic)
        {
            // The method reads the controller passed in, not this one. Because of
            // short-circuiting, DevelopmentParameter is only read when ExistsPreviewDevelopParam
            // is true. It returns false only for a valid, supported image file that has develop
            // params with PreviewImageFit false; any other case counts as fit.
            return (
                !ic.ExistsPreviewDevelopParam ||
                ic.PreviewProcess.DevelopmentParameter.PreviewImageFit ||
                !ic.PreviewProcess.IsImageFile ||
                !ic.PreviewProcess.IsSupportedFile ||
                ic.PreviewProcess.IsInvalidImage
                );
        }


        /// <summary>
        /// Nullデータの表示情報をセットする
        /// </summary>
        public void SetNullData()
        {
            // Nothing happens when there is no HDR view controller. The cast selects the
            // DSFImageObject overload for the null argument, and Point.Empty is passed as the
            // position.
            hdrViewController?.SetImageData((DSFImageObject)null, Point.Empty);
        }

        private void menuItemImageInfo_Click(object sender, EventArgs e)
        {
            //2ウィンドウが開かそれぞれのプレビューウィンドウが存在する時、
            //コンテキストメニューのイベントを取得できるのは
            //MovieView.menuImageInfoClickの処理スレッドを抜けるまで、
            //つまりどちらのMovieViewが操作されたかわからないが、
            //最後に操作したコンテキストメニューが表示されるウィンドウに
            //紐づいたMovieViewのインスタンスが取得できる
            //(操作したMovieViewのインスタンスが取得できるのではない)

            //メインの動画プレビューと
            var movieView = Layout.DAPLayoutManager.Instance.MovieView;
            // The second-window movie preview is used only when it exists and IsOpenPreviewWindow
            // is true. Otherwise the main MovieView receives the click.
            var previewWnd = Layout.DAPLayoutManager.Instance.MovieViewPreview;
            var isOpenPreviewWindow = Layout.DAPLayoutManager.Instance.IsOpenPreviewWindow;

            //別ウィンドウ表示用の動画プレビューで分かれそれぞれインスタンスが存在する場合は
            if (previewWnd != null)
            {
                //それぞれのインスタンスを判別条件とし、コンテキストメニューが開く対象を選択する
                if (isOpenPreviewWindow)
                {
                    // The choice depends on window state at click time, not on which window's menu
                    // was opened.
                    movieView = previewWnd;
                }
            }

            movieView.menuItemImageInfoClick();
        }

        private void menuItemPreviewControlPanel_Click(object sender, EventArgs e)
        {
            //2ウィンドウが開かそれぞれのプレビューウィンドウが存在する時、
            //コンテキストメニューのイベントを取得できるのは
            //MovieView.menuImageInfoClickの処理スレッドを抜けるまで、
            //つまりどちらのMovieViewが操作されたかわからないが、
            //最後に操作したコンテキストメニューが表示されるウィンドウに
            //紐づいたMovieViewのインスタンスが取得できる
            //(操作したMovieViewのインスタンスが取得できるのではない)

            //メインの動画プレビューと
            var movieView = Layout.DAPLayoutManager.Instance.MovieView;
            var previewWnd = Layout.DAPLayoutManager.Instance.MovieViewPreview;
            var isOpenPreviewWindow = Layout.DAPLayoutManager.Instance.IsOpenPreviewWindow;

            //別ウィンドウ表示用の動画プレビューで分かれそれぞれインスタンスが存在する場合は
            if (previewWnd != null)
            {
                //それぞれのインスタンスを判別条件とし、コンテキストメニューが開く対象を選択する
                if (isOpenPreviewWindow)
                {
                    movieView = previewWnd;
                }
            }

            // The target is chosen with the same rule as in menuItemImageInfo_Click before the
            // call is forwarded.
            movieView.menuItemPreviewControlPanelClick();
        }

        /// <summary>
        /// Hide is 0 and therefore the enum's default value. SetContextMenu starts from Nomal and
        /// only moves to another value when the mode checks select it.
        /// </summary>
        private enum ContextMenuType
        {
            Hide = 0,
            Nomal,          //プレビュー
            QuickCheck,     //QUICK CHECK
            Trimming,       //特殊モード
        }

        #region コピースタンプ機能_一時保存関連
        /// <summary>
        /// These fields are static, so their values are shared by all controller instances and
        /// outlive any single controller. They start at the initializers shown here.
        /// </summary>
        private static bool copyStampEnableFixedPosition = false;

        private static bool copyStampUseBrush = true;

        /// <summary>
        /// The copy stamp radius starts at 32, separate from the brush radius below.
        /// </summary>
        private static int copyStampRadius = 32;

        private static int brushRadius = 100;

        private static int brushFeather = 50;

        /// <summary>
        /// Whether the HDR icon is visible is kept in the same shared static region as the copy
        /// stamp and brush settings.
        /// </summary>
        private static bool visibleHDRIcon = true;


        #endregion
    }
}
