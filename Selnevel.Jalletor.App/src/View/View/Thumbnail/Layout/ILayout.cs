using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.Layout {
    /// <summary>
    /// Layout のインターフェース定義です
    /// </summary>
    public interface ILayout {
        /// <summary>
        /// フォーカスが當たっているものを取得します セットもできる
        /// </summary>
        DSFImage FocusThumbnailData { get; set; }
        /// <summary>
        /// Holds the previously focused image, so a focus change can be compared with the earlier
        /// one.
        /// </summary>
        DSFImage PrevFocusThumbnailData { get; set; }
        /// <summary>
        /// スクロールできる方向
        /// </summary>
        DAPThumbnailScrollDirection ScrollDirection { get; }
        /// <summary>
        /// マウスの状態を取得・設定します
        /// </summary>
        DSFClickType ClickMode { get; set; }
        /// <summary>
        /// 描画範囲の先頭の index を取得
        /// </summary>
        int VisibleStartIndex { get; }
        /// <summary>
        /// 描画範囲の後尾の index を取得
        /// </summary>
        int VisibleEndIndex { get; }
        /// <summary>
        /// サムネイル一覧作成完了
        /// </summary>
        bool ThumbnailListCompleted { get; set; }
        /// <summary>
        /// ドラッグキャレットを描画するかどうか
        /// </summary>
        bool ShowDragCarret { get; set; }
        /// <summary>
        /// クリック中か判定
        /// </summary>
        bool InThumbnailClick { get; }
        /// <summary>
        /// ピンキャンディデイトプレビュー中か判定します
        /// </summary>
        bool IsPinCandidatePreview { get; }
        /// <summary>
        /// PIN する画像を選択中か判定します
        /// </summary>
        bool IsPinImageFocus { get; }
        /// <summary>
        /// True while select-preview mode is active.
        /// </summary>
        bool IsSelectPreview { get; }

        /// <summary>
        /// スモールウィンドウ用の表示設定設定中かどうか
        /// </summary>
        bool IsSettingSmallWindow { get; set; }

        /// <summary>
        /// コピースタンプ設定中中かどうか
        /// </summary>
        bool IsSettingCopyStamp { get; set; }
        /// <summary>
        /// 範囲選択中かどうか
        /// </summary>
        bool IsRubberBandDragging { get; }

        /// <summary>
        /// サイズが変更されると呼ばれる
        /// </summary>
        void SizeChanged(Size canvasSize, bool autoSize);

        /// <summary>
        /// 描画関数
        /// </summary>
        void Draw(Graphics g, Rectangle viewportRect, Rectangle clipRect, Point mousePos, out int insertIndex);

        /// <summary>
        /// マウスが押された時の処理
        /// </summary>
        void MouseDown(Point pt, MouseButtons buttons, int clicks, Keys modKey, Point autoScrollPosition, out DSFImage dfsImage, out System.Action notifyAction);
        /// <summary>
        /// マウスが移動した時の処理
        /// </summary>
        void MouseMove(Point pt, Point autoScrollPosition, out bool startDragDrop);
        /// <summary>
        /// マウスが離された時の処理
        /// </summary>
        void MouseUp(Point pt, MouseButtons buttons, int clicks, Point autoScrollPosition, out Point fullImagePoint, out System.Action notifyAction);

        /// <summary>
        /// ホワイトバランスとRGBガンマのクリック・ダロッパー中のマウスの処理(MouseDown)
        /// </summary>
        void MouseDownClickWhiteBalanceRGBGamma(Point pt, MouseEventArgs e);
        /// <summary>
        /// ホワイトバランスとRGBガンマのクリック・ダロッパー中のマウスの処理(MouseMove)
        /// </summary>
        void MouseMoveClickWhiteBalanceRGBGamma(Point pt, MouseEventArgs e, out bool isDropperCursor);
        /// <summary>
        /// ホワイトバランスとRGBガンマのクリック・ダロッパー中のマウスの処理(MouseUp)
        /// </summary>
        void MouseUpClickWhiteBalanceRGBGamma(Point pt, MouseEventArgs e);
        /// <summary>
        /// ホワイトバランスとRGBガンマのクリック・ダロッパー中のマウスの処理(MouseLeave)
        /// </summary>
        void MouseLeaveClickWhiteBalanceRGBGamma();

        /// <summary>
        /// サムネイル一覧をセットする
        /// </summary>
        /// <param name="list">セットしたいサムネイル一覧</param>
        /// <param name="disposeThumbnail">サムネイルを破棄するかどうか</param>
        void SetThumbnailList(List<DSFImage> list, bool disposeThumbnail);
        /// <summary>
        /// サムネイル一覧を更新する
        /// </summary>
        void UpdateThumbnailList(List<DSFImage> list);
        /// <summary>
        /// サムネイル一覧に指定サムネイルを追加  index 指定での挿入が可能
        /// </summary>
        void AddThumbnailList(List<Indexed<DSFImage>> list);
        /// <summary>
        /// サムネイル一覧から指定サムネイルを破棄
        /// </summary>
        void DeleteThumbnailList(List<DSFImage> list);
        /// <summary>
        /// Each tuple pairs the image to replace with its replacement.
        /// </summary>
        void ReplaceThumbnail(List<System.Tuple<DSFImage, DSFImage>> list);
        /// <summary>
        /// サムネイル一覧を空にする
        /// </summary>
        void ClearThumbnailList();

        /// <summary>
        /// 描画方法を差し替える
        /// </summary>
        void SetThumbanilDraw(IThumbnailDraw thumbnailDraw);
        /// <summary>
        /// サムネイルレイアウト情報を差し替える
        /// </summary>
        void SetThumbnailLayoutInfo(DAPThumbnailLayoutInfo info);

        /// <summary>
        /// 論理的なコントロールのサイズを計算する
        /// </summary>
        Size GetViewSize(Size controlSize, int scrollBarSize);
        /// <summary>
        /// フォーカスサムネイルを取得する
        /// </summary>
        Rectangle GetFocusThumbnailRect();
        /// <summary>
        /// Index of the focused thumbnail within the list.
        /// </summary>
        int GetFocusThumbnailIndex();
        /// <summary>
        /// サムネイルを取得する
        /// </summary>
        Rectangle GetThumbnailRect(DSFImage image);
        /// <summary>
        /// 論理的なサムネイルの存在する領域を取得する
        /// </summary>
        int GetThumbnailCountX();

        /// <summary>
        /// 指定された位置がどの項目に存在するかを判定
        /// </summary>
        DSFImage HitTest(Point pt);
        /// <summary>
        /// 選択サムネイルのインデックスを移動する
        /// </summary>
        void MoveSelectedThumbnail(int index);

        /// <summary>
        /// フォーカスを先頭にする
        /// </summary>
        void ChangeFocusToFirst(out System.Action notifyAction);
        /// <summary>
        /// フォーカスを最後にする
        /// </summary>
        void ChangeFocusToLast(out System.Action notifyAction);
        /// <summary>
        /// フォーカスを次にする
        /// </summary>
        void ChangeFocusToNext(out System.Action notifyAction);
        /// <summary>
        /// フォーカスを前にする
        /// </summary>
        void ChangeFocusToPrev(out System.Action notifyAction);
        /// <summary>
        /// フォーカスを上にする
        /// </summary>
        void ChangeFocusToUp(out System.Action notifyAction);
        /// <summary>
        /// フォーカスを下にする
        /// </summary>
        void ChangeFocusToDown(out System.Action notifyAction);
        /// <summary>
        /// サムネイルIDで指定した項目にフォーカスをあてる
        /// </summary>
        /// <param name="forceForcusChangedEvent">フォーカスなしかつ選択中の場合もイベントを飛ばす(|1-5|Pキー用)</param>
        void ChangeFocusMoveTo(ulong focusThumbanilID, bool keepSelection,
            bool forceForcusChangedEvent, out System.Action notifyAction);
        /// <summary>
        /// ファイル名で指定した項目にフォーカスをあてる
        /// </summary>
        void ChangeFocusFileTo(string filePath, out System.Action notifyAction, bool fileDropped);
        /// <summary>
        /// プレビューのフォーカスしてる RAW 画像 index を 更新する
        /// </summary>
        void ChangePreviewFocusImage(ulong thumbnailID, int focusPreviewIndex, out System.Action notifyAction);

        /// <summary>
        /// 指定の方法で選択状態を更新する
        /// </summary>
        void SelectAll();
        /// <summary>
        /// Clears the whole selection.
        /// </summary>
        void ClearAll();
        /// <summary>
        /// Selected items become unselected and the rest selected.
        /// </summary>
        void InvertSelection();
        void SelectRawOnly();
        void SelectJpegOnly();
        /// <summary>
        /// Expects a checkmark number 1 to 5, as in the special select types.
        /// </summary>
        void SelectCheckmarkOnly(int checkmark);
        /// <summary>
        /// Expects a rating 1 to 5, as in the special select types.
        /// </summary>
        void SelectRatingOnly(int rating);
        void ChangePinSetting(bool pinned);
        /// <summary>
        /// Removes one image, given by ID, from the select preview.
        /// </summary>
        void ReleaseSelectPreview(ulong thumbnailID);
        void ChangeSelectPreviewMode(bool isSelectPreviewMode);
        /// <summary>
        /// 設定コピー
        /// </summary>
        void CopySettings(ref ILayout baseLayout, List<DSFImage> list);
    }
}
