/*
 * Arranges a list of images as a grid with thumbnailCountX columns. It converts between pixel
 * positions and list indices so it can paint only the cells in a clip rectangle and hit-test
 * points and rubber-band rectangles. Subclasses supply the column count, scroll direction and view
 * size; this base class keeps the list under thumbnailListLock together with the focus image, the
 * shift-click anchor and the select-preview and pin-candidate modes. Most handlers change the
 * image flags at once and hand back an Action that raises controller events when the caller runs
 * it. MouseDown, MouseMove and MouseUp share press state and expect that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Threading;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Controller;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw;
using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using System.ComponentModel;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.Layout
{
    using DAPStrings = DAPStrings.Properties;
    /// <summary>
    /// サムネイルViewレイアウト基底クラス
    /// </summary>
    public abstract class DAPThumbnailLayout : ILayout {
        
        /// <summary>メインコントローラー</summary>
        protected DAPController mainController;

        /// <summary>サムネイルリスト</summary>
        protected List<DSFImage> ThumbnailList {
            get {
                if(_thumbnailList == null) {
                    _thumbnailList = new List<DSFImage>();
                }
                return _thumbnailList;
            }
            // A null assignment stores a new empty list instead, so ThumbnailList is never null
            // for readers; a non-null list is kept by reference, so this class's later edits also
            // appear in the caller's list object.
            set {
                if(value == null) {
                    _thumbnailList = new List<DSFImage>();
                    return;
                }
                _thumbnailList = value;
            }
        }

        /// <summary>サムネイルリストロック</summary>
        protected object thumbnailListLock = new object();

        /// <summary>
        /// 表示方向
        /// </summary>
        public abstract DAPThumbnailScrollDirection ScrollDirection { get; }

        /// <summary>フォーカス画像</summary>
        public DSFImage FocusThumbnailData { get; set; }

        /// <summary>フォーカス画像(変更前)</summary>
        public DSFImage PrevFocusThumbnailData { get; set; }

        /// <summary>クリックモード</summary>
        public DSFClickType ClickMode { get; set; }

        /// <summary>
        /// 描画範囲開始インデックス
        /// </summary>
        public int VisibleStartIndex { get; private set; }

        /// <summary>
        /// 描画範囲終了インデックス
        /// </summary>
        public int VisibleEndIndex { get; private set; }

        /// <summary>サムネイルリスト作成完了</summary>
        public bool ThumbnailListCompleted { get; set; }

        /// <summary>シフトクリック開始サムネイル</summary>
        protected DSFImage shiftClickStartThumbnailData;

        /// <summary>サムネイルレイアウト情報</summary>
        protected DAPThumbnailLayoutInfo thumbnailLayoutInfo = new DAPThumbnailLayoutInfo();

        /// <summary>ドラッグキャレット有効フラグロック</summary>
        private ReaderWriterLock showDragCarretLock = new ReaderWriterLock();

        /// <summary>サムネイル描画クラス</summary>
        protected IThumbnailDraw thumbnailDraw;

        /// <summary>ドラッグキャレット有効フラグ</summary>
        public bool ShowDragCarret {
            // Waits without a timeout (-1) for exclusive access; the release sits in finally so an
            // exception cannot leave the writer lock held and block every later reader, including
            // Draw, which reads this flag once per painted thumbnail.
            set {
                showDragCarretLock.AcquireWriterLock(-1);
                try {
                    showDragCarret = value;
                } finally {
                    showDragCarretLock.ReleaseWriterLock();
                }
            }
            // Reader locks are shared, so the repeated reads in Draw do not block one another,
            // only a concurrent write.
            get {
                showDragCarretLock.AcquireReaderLock(-1);
                try {
                    return showDragCarret;
                } finally {
                    showDragCarretLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>マウスの下にサムネイルイメージがあるかどうか</summary>
        public bool InThumbnailClick { get; private set; }

        /// <summary>マウスオーバーでプレビュープレビュー表示する機能が設定中かどうか</summary>
        public bool IsPinCandidatePreview { get; private set; }

        /// <summary>単独プレビューでピン打ち候補画像が選択されているかどうか</summary>
        public bool IsPinImageFocus {
            get {
                return isPinImageFocus;
            }
            private set {
                // The event fires only on a real change and only while pin-candidate preview is
                // on; repeated assignments of the same value, or changes made with the mode off,
                // stay silent. ChangePinSetting sets IsPinCandidatePreview before resetting this
                // flag, so that order decides whether its reset is reported.
                if(isPinImageFocus != value) {
                    isPinImageFocus = value;
                    if(IsPinCandidatePreview) {
                        mainController.EventIsPinImageFocusChanged.Request(value);
                    }
                }
            }
        }

        /// <summary>選択プレビュー表示モードかどうか</summary>
        public bool IsSelectPreview { get; private set; }

        /// <summary>サムネイル小窓起動処理かどうか</summary>
        public bool IsSettingSmallWindow { get; set; }

        /// <summary>コピースタンプ起動処理中かどうか</summary>
        public bool IsSettingCopyStamp { get; set; }

        /// <summary>ラバーバンド中かどうか</summary>
        public bool IsRubberBandDragging { get; private set; }

        /// <summary>ラバーバンド用ブラシ</summary>
        private static Brush RubberBandBrush = new SolidBrush(Color.FromArgb(89, 255, 255, 255));

        /// <summary>ラバーバンド用ペン</summary>
        private static Pen RubberBandPen = new Pen(Color.FromArgb(255, 160, 160, 160), 1.0f);

        /// <summary>ラバーバンド開始位置</summary>
        protected Point mouseDownPos = Point.Empty;

        /// <summary>ラバーバンド範囲</summary>
        protected Rectangle rubberBandRect = Rectangle.Empty;

        /// <summary>ドラッグキャレット色設定用のブラシ</summary>
        private static Brush InsertCaretBrush = new SolidBrush(Color.White);

        /// <summary>シンポジション開始点(クリックモード変更用)</summary>
        private Point dropperPoint = Point.Empty;

        /// <summary>ドラッグ&ドロップ実行中状態か示すフラグ</summary>
        private bool startDropper = false;

        /// <summary>シンポジション中の画像(クリックモード変更用)</summary>
        private DSFImage dropperImage = null;

        /// <summary>ドラッグキャレット有効フラグ</summary>
        private bool showDragCarret = false;

        /// <summary>
        /// サムネイルビュー領域を求める
        /// </summary>
        /// <param name="controlSize">コントロールサイズ</param>
        /// <param name="scrollBarSize">スクロールバーの幅</param>
        /// <returns>サムネイルビュー領域のサイズ</returns>
        public abstract Size GetViewSize(Size controlSize, int scrollBarSize);

        /// <summary>
        /// サムネイル一列に表示するサムネイル個数を求める
        /// </summary>
        /// <returns>一列に表示するサムネイル個数</returns>
        public abstract int GetThumbnailCountX();

        /// <summary>
        /// サムネイル一列に表示するサムネイル個数
        /// </summary>
        protected int thumbnailCountX;

        /// <summary>サムネイルリスト</summary>
        private List<DSFImage> _thumbnailList = new List<DSFImage>();
        
        /// <summary>複数サムネイル選択変更可能かどうか</summary>
        private bool enableMultiSelect = false;

        /// <summary>単独プレビューでピン打ち候補画像が選択(フォーカス)されているかどうか</summary>
        private bool isPinImageFocus = false;
        
        /// <summary>選択プレビューを作るサムネイル数が足りないのか</summary>
        protected bool selectFocusItemOnlyInMouseUp = false;

        /// <summary>マウスダウン時、フォーカス画像が切り替わっているかどうか</summary>
        protected bool mouseDownFocusChanged = false;

        /// <summary>サムネイルドラッグ中かどうか</summary>
        protected bool mouseDragging = false;

        /// <summary>サムネイル範囲クラス</summary>
        private class ThumbnailRange {
            /// <summary>開始サムネイルのインデックス</summary>
            public int BeginIndex { get; set; }
            /// <summary>表示列数</summary>
            public int Columns { get; set; }
            /// <summary>表示行数</summary>
            public int Rows { get; set; }
            /// <summary>サムネイル数</summary>
            public int Count { get; set; }
            /// <summary>一列に表示するサムネイルの個数</summary>
            public int TotalColumns { get; set; }
            /// <summary>サムネイルリストの個数</summary>
            public int TotalCount { get; set; }

            /// <summary>
            /// サムネイルインデックスを取得する
            /// </summary>
            /// <param name="index">配列のインデックス</param>
            /// <returns>サムネイルのインデックス</returns>
            public int GetThumbnailIndex(int index) {
                // A zero column count on either side would make the modulo and division below
                // throw DivideByZeroException, so it is answered with the same -1 that means no
                // thumbnail.
                if(TotalColumns == 0 || Columns == 0) {
                    return -1;
                }

                // Maps a position in the range's own row-major order onto the full grid: its
                // column and row offsets are added to the column and row of BeginIndex. Example:
                // TotalColumns 5, BeginIndex 7 (row 1, column 2), Columns 2; index 3 gives column
                // 1, row 1, so x = 3, y = 2 and the result is 5 * 2 + 3 = 13.
                int columnCount = index % Columns;
                int rowCount = index / Columns;
                int totalColumnCount = BeginIndex % TotalColumns;
                int totalRowCount = BeginIndex / TotalColumns;
                int x = columnCount + totalColumnCount;
                int y = rowCount + totalRowCount;
                int i = TotalColumns * y + x;
                // Cells in the unfilled tail of the last row map to an index at or past TotalCount
                // and return -1; such a -1 ends the loops in Draw and HitTest, as no cell after it
                // in row-major order lies inside the list.
                if(i >= 0 && i < TotalCount) {
                    return i;
                }

                return -1;
            }
        }

        /// <summary>
        /// サムネイル範囲を取得する
        /// </summary>
        /// <param name="rect">取得範囲</param>
        /// <returns>開始・終了インデックス</returns>
        private ThumbnailRange GetThumbnailRange(Rectangle rect) {
            // Without a column count there is no grid to map onto; callers read null as nothing to
            // draw or hit.
            if(thumbnailCountX == 0) {
                // JIRA DWDEV-30639 ●Aero：特定のウインドウサイズで表示が白紙になる条件が存在
                return null;
            }

            // A rectangle that begins left of or above the view is trimmed to start at 0 and loses
            // the overhang from its size, e.g. X -30 with Width 100 becomes X 0 with Width 70, so
            // the start row and column are not derived from negative coordinates.
            if(rect.X < 0) {
                rect.Width += rect.X;
                rect.X = 0;
            }
            if(rect.Y < 0) {
                rect.Height += rect.Y;
                rect.Y = 0;
            }

            Rectangle thumbnailRectangle = thumbnailDraw.ThumbnailRectangle;
            // spaceSize is the pitch from one cell to the next: the drawn cell plus the gap after
            // it. Dividing by the pitch assigns a pixel in the gap to the cell before it.
            Size spaceSize = new Size(thumbnailRectangle.Width + thumbnailLayoutInfo.ThumbnailSpaceSize.Width,
                                      thumbnailRectangle.Height + thumbnailLayoutInfo.ThumbnailSpaceSize.Height);

            // Rounds up so a partly filled last row counts, e.g. 23 images in 5 columns make 5
            // rows.
            int totalRowCount = (int)Math.Ceiling((double)ThumbnailList.Count / (double)thumbnailCountX);
            // Despite its name, rowCount holds the index of the last row the rectangle touches,
            // clamped to the grid's last row. Example: margin 10, pitch 110, Y 250, Height 350
            // gives start row 240 / 110 = 2 and last row 590 / 110 = 5, clamped to 4 when the grid
            // has 5 rows.
            int startRowIndex = (rect.Y - thumbnailLayoutInfo.ViewMarginSize.Height) / spaceSize.Height;
            int rowCount = Math.Min((rect.Y + rect.Height - thumbnailLayoutInfo.ViewMarginSize.Height) / spaceSize.Height, totalRowCount - 1);

            int startColumnIndex = (rect.X - thumbnailLayoutInfo.ViewMarginSize.Width) / spaceSize.Width;
            // The last column is clamped to thumbnailCountX - 1 so a rectangle wider than the grid
            // does not wrap into the next row; columnCount is likewise an index, not a count.
            int columnCount = Math.Min((rect.X + rect.Width - thumbnailLayoutInfo.ViewMarginSize.Width) / spaceSize.Width, thumbnailCountX - 1);

            ThumbnailRange range = new ThumbnailRange();
            // Rows and Columns add 1 because both ends are inclusive. Continuing the example with
            // start column 1, last column 3 and 5 columns: BeginIndex 2 * 5 + 1 = 11, Rows 3,
            // Columns 3, Count 9. Count may include cells past the list end, which
            // GetThumbnailIndex rejects.
            range.BeginIndex = startRowIndex * thumbnailCountX + startColumnIndex;
            range.Rows = rowCount - startRowIndex + 1;
            range.Columns = columnCount - startColumnIndex + 1;
            range.Count = range.Rows * range.Columns;
            range.TotalColumns = thumbnailCountX;
            range.TotalCount = ThumbnailList.Count;

            return range;
        }

        /// <summary>
        /// 描画範囲指定の設定をする
        /// </summary>
        /// <param name="startIndex">描画範囲開始インデックス</param>
        /// <param name="endIndex">描画範囲終了インデックス</param>
        private void RequestThumbnailVisibleRegion(int startIndex, int endIndex) {
            // Repaints with an unchanged viewport raise no event, so the controller hears only
            // about real changes in the visible range.
            if(VisibleStartIndex == startIndex && VisibleEndIndex == endIndex) {
                return;
            }

            // Both values start at -1 from the constructor, meaning no range has been reported
            // yet.
            VisibleStartIndex = startIndex;
            VisibleEndIndex = endIndex;
            mainController.EventThumbnailVisibleChanged.Request(VisibleStartIndex, VisibleEndIndex);
        }

        /// <summary>
        /// サムネイルの各コマンド実行
        /// </summary>
        /// <param name="g">グラフィックス領域</param>
        /// <param name="viewportRect">ビューポート領域</param>
        /// <param name="clipRect">クリップ領域</param>
        /// <param name="mousePos">マウス位置</param>
        /// <param name="insertIndex">挿入点</param>
        public void Draw(Graphics g, Rectangle viewportRect, Rectangle clipRect, Point mousePos, out int insertIndex) {
            // -2 means no insert position; it stays -2 when nothing is drawn, when the drag caret
            // is off, or when the mouse lies in neither half tested by DrawInsertCaret.
            insertIndex = -2;
            // The completion flag is read once, before taking the lock, so the visible-range
            // report and every thumbnail in this paint use the same value.
            bool tlistcompl = ThumbnailListCompleted;
            lock(thumbnailListLock) {
                // Returning here also skips DrawRubberBand at the end, so nothing at all is
                // painted while drawing is not mounted or no drawer is set.
                if(!DAPLayoutManager.Instance.IsMountDraw || thumbnailDraw == null) {
                    return;
                }

                // clipRect picks the cells to paint; the viewport range, reported only once the
                // list is complete, can differ from it when just part of the view is being
                // repainted.
                ThumbnailRange thumbnailRange = GetThumbnailRange(clipRect);
                if(thumbnailRange == null || thumbnailRange.Count == 0) {
                    return;
                }

                if(tlistcompl) {
                    ThumbnailRange visibleRange = GetThumbnailRange(viewportRect);
                    if(visibleRange != null && visibleRange.Count > 0) {
                        // The end is clamped to the last image because Count may run past the list
                        // in a partial last row: BeginIndex 20, Count 10 and 23 images report 20
                        // to 22.
                        RequestThumbnailVisibleRegion(visibleRange.BeginIndex, Math.Min(visibleRange.BeginIndex + visibleRange.Count - 1, ThumbnailList.Count - 1));
                    }
                }

                // The whole pass over the clip range runs two times with the same arguments;
                // insertIndex carries over, so a caret found in the first pass is not drawn again
                // in the second.
                for(int k = 0; k <= 1; ++k) {
                    for(int i = 0; i < thumbnailRange.Count; ++i) {
                        // Stops at the first cell beyond the list end rather than skipping it.
                        int thumbnailIndex = thumbnailRange.GetThumbnailIndex(i);
                        if(thumbnailIndex == -1) {
                            break;
                        }

                        Rectangle rect = GetThumbnailRect(thumbnailIndex);
                        // Each thumbnail is drawn in its own coordinates with the cell's top-left
                        // as origin; DrawInsertCaret relies on this, placing its caret at negative
                        // X for the gap to the left. Restore undoes the translation before the
                        // next cell.
                        GraphicsState gdata = g.Save();
                        g.TranslateTransform(rect.X, rect.Y);
                        thumbnailDraw.Draw(g, ThumbnailList[thumbnailIndex], thumbnailIndex, tlistcompl, IsSelectPreview);
                        // Once a cell yields an insert position of 0 or more, no further cells are
                        // tested, so at most one caret is drawn per Draw call and insertIndex
                        // reports that position.
                        if(ShowDragCarret && insertIndex <= -1) {
                            DrawInsertCaret(g, rect, mousePos, thumbnailIndex, thumbnailCountX, out insertIndex);
                        }
                        g.Restore(gdata);
                    }
                }
            }
            // Painted last, outside the lock and without translation, so the band lies over the
            // thumbnails in view coordinates.
            DrawRubberBand(g);
        }

        /// <summary>
        /// サムネイルサイズ変更時の処理
        /// </summary>
        public virtual void SizeChanged(Size canvasSize, bool autoSize) {
            // The base version always passes Orientation.Horizontal; the method is virtual so a
            // subclass can override it.
            if(thumbnailDraw != null) {
                thumbnailDraw.SizeChanged(canvasSize, autoSize, Orientation.Horizontal);
            }
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="mainController">DPPメインコントローラー</param>
        protected DAPThumbnailLayout(DAPController mainController) {
            // Only the controller is required here; the list, drawer and layout info arrive later
            // through SetThumbnailList, SetThumbanilDraw and SetThumbnailLayoutInfo, and Draw
            // returns early while the drawer is missing.
            this.mainController = mainController;
            ThumbnailListCompleted = false;
            this.shiftClickStartThumbnailData = null;
            ClickMode = DSFClickType.NotClicked;
            IsSettingSmallWindow = false;
            IsSettingCopyStamp = false;

            VisibleStartIndex = -1;
            VisibleEndIndex = -1;
        }

        /// <summary>
        /// 指定した座標がサムネイルの中か
        /// </summary>
        /// <param name="pt">指定座標</param>
        /// <returns>サムネイル画像</returns>
        public DSFImage HitTest(Point pt) {
            // Returns the image of the cell under the point without the drawer's Contains check
            // that MouseDown adds, so a point in a cell's blank area or in the gap after it still
            // returns that cell's image.
            HitTestResult result = HitTestEx(pt);
            if(result != null) {
                return result.Image;
            }
            return null;
        }

        /// <summary>ヒッテスト結果</summary>
        private class HitTestResult {
            /// <summary>サムネイルのインデックス</summary>
            public int Index { get; set; }
            /// <summary>サムネイル情報</summary>
            public DSFImage Image { get; set; }
        }

        /// <summary>
        /// 指定した座標がサムネイルの中か
        /// </summary>
        /// <param name="pt">指定座標</param>
        /// <returns>ヒッテスト結果</returns>
        private HitTestResult HitTestEx(Point pt) {
            // Probes with a 1 x 1 rectangle and takes the first result; at a pitch boundary the
            // probe can touch two cells, and the first in row-major order, the upper-left one,
            // wins.
            HitTestResult[] ret = HitTest(new Rectangle(pt.X, pt.Y, 1, 1));
            if(ret.Length == 0) {
                return null;
            }
            return ret[0];
        }

        /// <summary>
        /// 指定した矩形内のサムネイルを返す
        /// </summary>
        /// <param name="rect">指定矩形</param>
        /// <returns>矩形内のサムネイル</returns>
        private HitTestResult[] HitTest(Rectangle rect) {
            return HitTest(rect, null);
        }

        /// <summary>
        /// 指定した矩形内かつ追加条件に適合したサムネイルを返す
        /// </summary>
        /// <param name="rect">指定矩形</param>
        /// <param name="additionalCheck">追加条件</param>
        /// <returns>矩形内のサムネイル</returns>
        private HitTestResult[] HitTest(Rectangle rect, Func<HitTestResult, bool> additionalCheck) {
            // Results come in row-major order; additionalCheck only filters, it never ends the
            // scan. A null range, before the column count is known, gives an empty array rather
            // than null.
            ThumbnailRange range = GetThumbnailRange(rect);
            if(range == null) {
                return new HitTestResult[0];
            }

            List<HitTestResult> resultList = new List<HitTestResult>();
            for(int i = 0; i < range.Count; ++i) {
                int thumbnailIndex = range.GetThumbnailIndex(i);
                if(thumbnailIndex == -1) {
                    break;
                }

                HitTestResult result = new HitTestResult();
                result.Index = thumbnailIndex;
                result.Image = ThumbnailList[thumbnailIndex];
                if(additionalCheck == null || additionalCheck(result)) {
                    resultList.Add(result);
                }
            }
            return resultList.ToArray();
        }

        #region ドラッグ開始点取得
        /// <summary>
        /// サムネイル領域マウスダウン
        /// </summary>
        /// <param name="mousePoint">マウス位置</param>
        /// <param name="mouseButtons">マウスボタン</param>
        /// <param name="clickCount">クリック数</param>
        /// <param name="modifierKeys">キー情報</param>
        /// <param name="autoScrollPosition">コントロールのスクロール位置</param>
        /// <param name="image">マウスボタンの下にある画像</param>
        /// <param name="notifyAction">更新対象のコントロール更新処理</param>
        public void MouseDown(Point mousePoint, MouseButtons mouseButtons, int clickCount, Keys modifierKeys, Point autoScrollPosition, out DSFImage image, out Action notifyAction) {
            // Both outputs get defaults first, so every return path leaves the caller an Action it
            // can call without a null check.
            image = null;

            notifyAction = () => { /* 空実装 */};

            // Arms the press state read by MouseMove and MouseUp and clears any deferred narrowing
            // left from an earlier press.
            this.mouseDownPos = mousePoint;
            this.mouseDragging = true;
            this.selectFocusItemOnlyInMouseUp = false;

            HitTestResult result = HitTestEx(mousePoint);
            if(result != null) {
                // サムネイルイメージつき
                Point hitTestPoint = mousePoint;
                // The hit point is moved into cell coordinates so the drawer can decide whether it
                // lies on the drawn image; a press on a cell's empty area is treated like a press
                // on the background.
                Rectangle thumbnailRect = GetThumbnailRect(result.Index);
                hitTestPoint.Offset(-thumbnailRect.X, -thumbnailRect.Y);
                if(!thumbnailDraw.Contains(hitTestPoint, result.Image)) {
                    result = null;
                }
            }

            this.InThumbnailClick = result != null;
            // Only a lone left or right button is handled; any other button leaves selection as it
            // is, though the press state above is still set.
            switch(mouseButtons) {
            case MouseButtons.Left:
            case MouseButtons.Right:
                if(InThumbnailClick && result.Image != null) {
                    // サムネイルあり
                    List<DSFImage> thumbnailDataList = new List<DSFImage>() { result.Image };
                    // The modifier must be exactly Ctrl or exactly Shift; Ctrl+Shift, or either
                    // key while multi-select is disabled, falls through to the plain-click branch.
                    if(modifierKeys == Keys.Control && this.enableMultiSelect) {
                        // Ctrlキー有り
                        bool isSelected = thumbnailDataList[0].Selected;
                        bool isFocused = thumbnailDataList[0].Focused;
                        // refsIndex is the fallback focus for a Ctrl+left click that deselects a
                        // non-focused image: the current focus by ID, else the clicked image, else
                        // the first image.
                        int refsIndex = FocusThumbnailData != null ? ThumbnailList.FindIndex(t => t.ThumbnailID == FocusThumbnailData.ThumbnailID) : -1;
                        if(refsIndex == -1) {
                            refsIndex = ThumbnailList.FindIndex(t => t == thumbnailDataList[0]);
                            if(refsIndex == -1) {
                                refsIndex = 0;
                            }
                        }
                        // フォーカス無効化
                        ThumbnailList.ForEach(t => t.Focused = false);
                        // 画像の選択状態を変更
                        if(isSelected) {
                            // Ctrl+left on a selected image deselects it. If it held focus, focus
                            // goes to the first image still selected in list order, or to none;
                            // otherwise the image at refsIndex is selected and focused again.
                            if(mouseButtons == MouseButtons.Left) {
                                // 開いている画像を O-off かつ Opened True⇒次に選択されている画像を探す⇒それを開く
                                //                                             Opened False⇒開く対象の画像の次を開く、とったが、全く選択されていない状態があるため、0番目以外は起動しないのはやめた
                                thumbnailDataList[0].Selected = false;
                                if(isFocused) {
                                    int selectedIndex = ThumbnailList.FindIndex(t => t.Selected);
                                    if(selectedIndex != -1) {
                                        ThumbnailList[selectedIndex].Focused = true;
                                        ThumbnailList[selectedIndex].Selected = true;
                                        FocusThumbnailData = ThumbnailList[selectedIndex];
                                    } else {
                                        FocusThumbnailData = null;
                                    }
                                } else {
                                    ThumbnailList[refsIndex].Focused = true;
                                    ThumbnailList[refsIndex].Selected = true;
                                    FocusThumbnailData = ThumbnailList[refsIndex];
                                }

                            } else if(mouseButtons == MouseButtons.Right) {
                                // 対象の画像を開く
                                thumbnailDataList[0].Focused = true;
                                // Ctrl+right on a selected image leaves it selected and moves
                                // focus to it.
                                thumbnailDataList[0].Selected = true;
                                FocusThumbnailData = thumbnailDataList[0];
                            }
                        } else {
                            // 単に選択する Ctrl と左ボタンを同時に押しても O-on⇒開く
                            if(IsSelectPreview) {
                                // In select preview the selection is capped at
                                // SelectPreviewCountMax: at the cap the click adds nothing and the
                                // previous focus regains the Focused flag that the ForEach above
                                // had cleared.
                                if(ThumbnailList.Count(t => t.Selected) >= JALLETORConst.SelectPreviewCountMax) {
                                    FocusThumbnailData.Focused = true;
                                } else {
                                    thumbnailDataList[0].Focused = true;
                                    thumbnailDataList[0].Selected = true;
                                    FocusThumbnailData = thumbnailDataList[0];
                                }
                            } else {
                                thumbnailDataList[0].Focused = true;
                                thumbnailDataList[0].Selected = true;
                                FocusThumbnailData = thumbnailDataList[0];
                            }
                        }
                        // The clicked image becomes the shift anchor whatever the outcome, and the
                        // list handed to the controller becomes every selected image in list
                        // order.
                        this.shiftClickStartThumbnailData = thumbnailDataList[0];
                        thumbnailDataList = ThumbnailList.Where(t => t.Selected).ToList();
                    } else if(modifierKeys == Keys.Shift && this.enableMultiSelect) {
                        // シフトキーあり
                        if(!IsSelectPreview) {
                            // Outside select preview, selectFocusItemOnlyInMouseUp records a
                            // shift-click on the focused image itself; the notify closure reads
                            // this field when it runs, not when built, and skips the selection
                            // event while it is true.
                            selectFocusItemOnlyInMouseUp = FocusThumbnailData == thumbnailDataList[0];
                            mouseDownFocusChanged = FocusThumbnailData != thumbnailDataList[0];
                        }
                        // Shift-click rebuilds the selection from scratch: every flag is cleared
                        // and only the range below is selected.
                        ThumbnailList.ForEach(t => {
                            // 全サムネイルがフォーカスから外れる、選択状態も解除される
                            t.Focused = false;
                            t.Selected = false;
                        });
                        // In select preview the range runs from the current focus to the clicked
                        // image and stops after SelectPreviewCountMax images; nothing is selected
                        // when there is no focus in the list.
                        if(IsSelectPreview) {
                            SetSelectPreviewImage(FocusThumbnailData, thumbnailDataList[0], false);
                        } else if(this.shiftClickStartThumbnailData == null) {
                            if(FocusThumbnailData == null) {
                                ShiftClickSelectChange(ThumbnailList[0], thumbnailDataList[0]);
                            } else {
                                ShiftClickSelectChange(FocusThumbnailData, thumbnailDataList[0]);
                            }
                            thumbnailDataList[0].Focused = true;
                            thumbnailDataList[0].Selected = true;
                            FocusThumbnailData = thumbnailDataList[0];
                        } else {
                            // With an anchor, the range runs from it to the clicked image and only
                            // focus moves, so further shift-clicks keep extending from the same
                            // anchor.
                            ShiftClickSelectChange(this.shiftClickStartThumbnailData, thumbnailDataList[0]);
                            if(FocusThumbnailData != null) {
                                FocusThumbnailData.Focused = false;
                            }
                            thumbnailDataList[0].Focused = true;
                            FocusThumbnailData = thumbnailDataList[0];
                        }
                        thumbnailDataList = ThumbnailList.Where(t => t.Selected).ToList();
                    } else {
                        // Ctrl,Shift,+キーなし Opened True&マウス左ボタン 押し続けて右ボタンで拾う時はロジックが合わない
                        bool isOtherSelect = false;
                        if(mouseButtons == MouseButtons.Left) {
                            // A left press on an already selected image keeps the selection so a
                            // drag can carry all of it; outside both preview modes, narrowing to
                            // the clicked image waits for MouseUp, which skips it if MouseMove
                            // began a drag.
                            if(thumbnailDataList[0].Selected) {
                                ThumbnailList.ForEach(t => t.Focused = false);
                                // マウスアップ時に選択状態を更新するため、ここでは選択状態を変えずにおく
                                selectFocusItemOnlyInMouseUp = IsSelectPreview == false && IsPinCandidatePreview == false;
                                mouseDownFocusChanged = true;

                                // In select preview the existing selection stays as it is and the
                                // clicked image only takes focus.
                                if(IsSelectPreview) {
                                    isOtherSelect = true;
                                    thumbnailDataList[0].Focused = true;
                                    FocusThumbnailData = thumbnailDataList[0];
                                    thumbnailDataList = ThumbnailList.Where(t => t.Selected).ToList();
                                }
                            } else {
                                // A left press on an unselected image drops every selection; the
                                // clicked image alone is selected below.
                                ThumbnailList.ForEach(t => {
                                    t.Focused = false;
                                    t.Selected = false;
                                });
                            }
                        } else if(mouseButtons == MouseButtons.Right) {
                            if(thumbnailDataList[0].Selected) {
                                // A right press on a selected image keeps the whole selection and reports it.
                                ThumbnailList.ForEach(t => t.Focused = false);
                                isOtherSelect = true;
                                thumbnailDataList[0].Focused = true;
                                FocusThumbnailData = thumbnailDataList[0];
                                thumbnailDataList = ThumbnailList.Where(t => t.Selected).ToList();
                            } else {
                                ThumbnailList.ForEach(t => {
                                    t.Focused = false;
                                    t.Selected = false;
                                });
                            }
                        }
                        // Unless an existing selection was kept, the clicked image becomes the
                        // only selected item and the focus, and thumbnailDataList still holds just
                        // that image.
                        if(!isOtherSelect) {
                            thumbnailDataList[0].Focused = true;
                            thumbnailDataList[0].Selected = true;
                            FocusThumbnailData = thumbnailDataList[0];
                        }
                        // A plain click resets the shift anchor to the new focus, so a later
                        // shift-click extends from here.
                        this.shiftClickStartThumbnailData = FocusThumbnailData;
                    }
                    // focusPreviewIndex tells the preview which pane to focus: 0 for the pinned
                    // image, 1 for the candidate, -1 outside pin-candidate preview. An unpinned
                    // focus becomes the sole candidate and gets 1; a pinned one that is not a
                    // candidate gets 0; one that is both follows IsPinImageFocus.
                    int focusPreviewIndex = -1;
                    if(IsPinCandidatePreview && FocusThumbnailData != null) {
                        if(FocusThumbnailData.Pin == false) {
                            // Scene5のピン打ち候補
                            ThumbnailList.ForEach(t => t.Candidate = false);
                            FocusThumbnailData.Candidate = true;
                        }
                        if(FocusThumbnailData.Pin && FocusThumbnailData.Candidate) {
                            focusPreviewIndex = IsPinImageFocus ? 0 : 1;
                        } else {
                            focusPreviewIndex = FocusThumbnailData.Pin ? 0 : 1;
                        }
                    }
                    
                    if(FocusThumbnailData != null) {
                        // メインイメージを更新させるには、クリックされた画像が選択されていなければならない。選択を行う前に代入した。
                        DSFImage focusImage = this.FocusThumbnailData;
                        // A focus missing from the list (-1) is clamped to 0 before the uint cast,
                        // so it is reported as 0 rather than as uint.MaxValue.
                        uint focusIndex = (uint)JALLETORUtility.ClampMin(GetFocusThumbnailIndex(), 0);

                        // A double-click (clickCount 2) outside the two pin-candidate layouts also
                        // asks the controller to make this image the active preview; the selection
                        // event follows unless the deferral flag is set when the action runs.
                        notifyAction = () => {
                            DAPPreviewLayoutType layoutType = mainController.EventGetPreviewLayout.Request();
                            if(clickCount == 2 && layoutType != DAPPreviewLayoutType.PinCandidateHorizontal && layoutType != DAPPreviewLayoutType.PinCandidateVertical) {
                                // ダブルクリックされた画像を主画像にして、メイン領域に表示する
                                mainController.EventChangeActivePreviewWindow.Request(focusImage.ThumbnailID);
                            }
                            if(!selectFocusItemOnlyInMouseUp) {
                                mainController.EventThumbnailSelectChanged.Request(focusImage, focusIndex, thumbnailDataList.ToArray());
                                if(IsPinCandidatePreview) {
                                    mainController.EventChangePreviewFocusImage.Request(focusImage.ThumbnailID, focusPreviewIndex);
                                }
                            }
                        };
                    } else {
                        // Without a focus, uint.MaxValue is passed as the index that means no
                        // focused image.
                        notifyAction = () => {
                            mainController.EventThumbnailSelectChanged.Request(null, uint.MaxValue, thumbnailDataList.ToArray());
                        };
                    }
                    // The out image is the first reported image when it is a movie, or on a
                    // double-click outside the pin-candidate layouts; a Ctrl press always yields
                    // null, whether or not multi-select is on.
                    if(thumbnailDataList.Count > 0) {
                        if(thumbnailDataList[0].IsMovieFile) {
                            image = thumbnailDataList[0];
                        } else {
                            DAPPreviewLayoutType layoutType = mainController.EventGetPreviewLayout.Request();
                            if(clickCount == 2 && layoutType != DAPPreviewLayoutType.PinCandidateHorizontal && layoutType != DAPPreviewLayoutType.PinCandidateVertical) {
                                image = thumbnailDataList[0];
                            }
                        }
                        if(modifierKeys == Keys.Control) {
                            image = null;
                        }
                    }
                } else if(!DAPLayoutManager.Instance.IsQuickCheckMode &&
                            !DAPLayoutManager.Instance.IsSelectEditMode) {    // クイックチェックモードや全画面切り替え表示時はラバーバンド非表示

                    // Only a left press starts a rubber band, but left and right both clear the
                    // selection and take ClearAll's action as notifyAction. In quick-check and
                    // select-edit modes this branch is skipped, so a background press keeps the
                    // selection.
                    if(mouseButtons == MouseButtons.Left) {
                        // ラバーバンド開始
                        this.IsRubberBandDragging = true;
                    }

                    // サムネイルなし
                    ClearAll(out notifyAction);
                }
                break;
            }
        }
        #endregion
        #region ドラッグ処理
        /// <summary>ドラッグモード変更時の制限
        /// 移動中の赤バナーが表示されない(アイコンは指定のもの)
        /// </summary>
        /// <param name="mousePoint">マウスポインターの座標</param>
        /// <param name="autoScrollPosition">元の座標</param>
        /// <param name="startDragDrop">DoDragDrop開始するかどうか</param>
        public void MouseMove(Point mousePoint, Point autoScrollPosition, out bool startDragDrop) {
            startDragDrop = false;

            // enableMultiSelect is private and assigned only in CopySettings, so before
            // CopySettings has run, or when it ran in quick-check or select-edit mode, moves
            // neither update a rubber band nor start a drag.
            if(this.enableMultiSelect == false) {
                return;
            }

            if(this.IsRubberBandDragging) {
                // ラバーバンド算出
                this.rubberBandRect = JALLETORUtility.CreateRectangleFromPoints(this.mouseDownPos, mousePoint);
                // ラバーバンド範囲でヒッテスト
                HitTestResult[] result = this.HitTest(this.rubberBandRect, (r) => {
                    Rectangle rect = GetThumbnailRect(r.Index);
                    if(rect.IntersectsWith(this.rubberBandRect)) {
                        Rectangle hitTestRect = Rectangle.Intersect(rect, this.rubberBandRect);
                        hitTestRect.Offset(-rect.X, -rect.Y);
                        if(thumbnailDraw.IntersectWith(hitTestRect, r.Image)) {
                            return true;
                        }
                    }
                    return false;
                });
                // ヒッテスト範囲内のサムネイルを選択状態にする
                ThumbnailList.ForEach(t => {
                    t.Selected = false;
                });
                if(IsSelectPreview) {
                    if(result.Length > 0) {
                        // In select preview only the first SelectPreviewCountMax hits in row-major
                        // order are selected, and focus flags are left alone.
                        Array.ForEach(result.Take(JALLETORConst.SelectPreviewCountMax).ToArray(), r => r.Image.Selected = true);
                    }
                } else {
                    Array.ForEach(result, r => {
                        r.Image.Focused = false;
                        r.Image.Selected = true;
                    });
                }
            } else if(this.mouseDragging) {
                // 8ピクセルを超える移動でドラッグ開始
                if(JALLETORExtension.Distance(this.mouseDownPos, mousePoint) > 8) {
                    startDragDrop = true;
                    this.mouseDragging = false;
                }
                if(startDragDrop) {
                    // ドラッグ制限
                    this.selectFocusItemOnlyInMouseUp = false;
                }
            }
        }
        #endregion
        #region ドラッグ終了点処理
        /// <summary>
        /// サムネイル領域マウスアップ
        /// </summary>
        /// <param name="mousePoint">マウス位置</param>
        /// <param name="mouseButtons">マウスボタン</param>
        /// <param name="clickCount">クリック数</param>
        /// <param name="autoScrollPosition">コントロールのスクロール位置</param>
        /// <param name="fullImagePoint">メイン領域の中心座標</param>
        /// <param name="notifyAction">更新対象のコントロール更新処理</param>
        public void MouseUp(Point mousePoint, MouseButtons mouseButtons, int clickCount, Point autoScrollPosition, out Point fullImagePoint, out Action notifyAction) {
            fullImagePoint = Point.Empty;
            // Completes the deferral set in MouseDown: a plain left click on one image of a
            // multi-selection, released without a drag, leaves only the focused image selected.
            if(selectFocusItemOnlyInMouseUp && mouseDownFocusChanged) {
                ThumbnailList.ForEach(t => {
                    if(t != FocusThumbnailData) {
                        t.Focused = false;
                        t.Selected = false;
                    }
                });
            }
            // The default action reads the focus and selection when it runs; a focus missing from
            // the list gives index -1, which the cast turns into uint.MaxValue in the default
            // unchecked context.
            notifyAction = () => {
                mainController.EventThumbnailSelectChanged.Request(FocusThumbnailData, (uint)GetFocusThumbnailIndex(), ThumbnailList.Where(t => t.Selected).ToArray());
            };
            // A right release also maps the pointer to a point in the full image: the point inside
            // the thumbnail is scaled by full-area width over inscribed width and shifted by the
            // area's origin. Example: widths 4800 and 160 give a ratio of 30, so (10, 20) becomes
            // (300, 600) plus the area location; a result outside the crop area is replaced by the
            // crop centre.
            if(mouseButtons == MouseButtons.Right) {
                DSFImage[] thumbnailDataList = null;
                Point pointInThumbnailImage = Point.Empty;

                GetMousePointUnderImage(mousePoint, true, out thumbnailDataList, out pointInThumbnailImage);
                if(thumbnailDataList.Length != 0) {
                    // A zero-width inscribed rectangle would make the ratio divide by zero, so
                    // fullImagePoint then stays Point.Empty.
                    Rectangle thumbnailSizeRect = DSFImage.CalcInstcibeRect(thumbnailDataList[0].ThumbnailSize, thumbnailDraw.GetScaledThumbnailImageRect(thumbnailDataList[0]));
                    if(thumbnailSizeRect.Width > 0) {
                        Rectangle fullAreaRect = Rectangle.Empty;
                        thumbnailDataList[0].GetThumbnailArea(out fullAreaRect);
                        float convertRatio = (float)fullAreaRect.Width / (float)thumbnailSizeRect.Width;
                        fullImagePoint = pointInThumbnailImage.Multiplication(convertRatio);
                        fullImagePoint = fullImagePoint.Addition(fullAreaRect.Location);

                        if(!thumbnailDataList[0].ImageCropArea.Contains(fullImagePoint)) {
                            // クロップ範囲外のため中心を取得
                            fullImagePoint=thumbnailDataList[0].ImageCropArea.CenterPoint();
                        }
                    }
                }
            }
            // After a rubber band, the first selected image in list order becomes focus and shift
            // anchor and replaces the default action; if the band selected nothing, the default
            // action stays.
            if(IsRubberBandDragging) {
                DSFImage[] selectThumbnailImages = ThumbnailList.Where(t => t.Selected).ToArray();
                if(selectThumbnailImages.Length > 0) {
                    DSFImage focusImage = selectThumbnailImages[0];
                    focusImage.Focused = true;
                    FocusThumbnailData = focusImage;
                    shiftClickStartThumbnailData = focusImage;
                    notifyAction = () => {
                        mainController.EventThumbnailSelectChanged.Request(focusImage, (uint)ThumbnailList.FindIndex(t => t == focusImage), selectThumbnailImages);
                    };
                }
            }
            // Every release resets the press state, whichever button, so the next MouseDown starts
            // clean and DrawRubberBand paints nothing.
            mouseDragging = false;
            IsRubberBandDragging = false;
            mouseDownPos = Point.Empty;
            rubberBandRect = Rectangle.Empty;
            selectFocusItemOnlyInMouseUp = false;
        }
        #endregion
        #region WB・RGB・Gamma調整
        /// <summary>
        /// サムネイル領域でのマウスダウン（シンポジション）
        /// </summary>
        /// <param name="mousePoint">マウス位置</param>
        /// <param name="e">MouseEventArgs</param>
        public void MouseDownClickWhiteBalanceRGBGamma(Point mousePoint, MouseEventArgs e) {
            // Only a left press on a valid point arms the dropper; in ColorCalibration mode it is
            // armed but no live value is sent before release. A press on an invalid point leaves
            // startDropper as it was.
            DSFImage thumbnailData = null;
            Point pointInThumbnailImage;

            if(CanClickWhiteBalanceRGBGamma(mousePoint, out thumbnailData, out pointInThumbnailImage)) {
                // 処理開始フラグ(エラー時もマウスキャプチャを解除するためのフラグ)
                startDropper = e.Button == MouseButtons.Left;
                if(startDropper && ClickMode != DSFClickType.ColorCalibration) {
                    // クリックモード保持
                    dropperImage = thumbnailData;
                    dropperPoint = pointInThumbnailImage;
                    // isChanging true sends a live value while the button is held; the final value
                    // goes out with false on release or leave.
                    SetClickWhiteBalanceRGBGamma(dropperImage, dropperPoint, true);
                }
            }
        }

        /// <summary>
        /// サムネイル領域でのマウスムーブ（シンポジション）
        /// </summary>
        /// <param name="mousePoint">マウス位置</param>
        /// <param name="e">MouseEventArgs</param>
        /// <param name="isDropperCursor">ドロッパーカーソルかどうか</param>
        public void MouseMoveClickWhiteBalanceRGBGamma(Point mousePoint, MouseEventArgs e, out bool isDropperCursor) {
            DSFImage thumbnailData = null;
            Point pointInThumbnailImage;

            // The result tells the caller whether to show the dropper cursor; live values follow
            // the pointer only while a left press armed the dropper and the point is valid.
            isDropperCursor = CanClickWhiteBalanceRGBGamma(mousePoint, out thumbnailData, out pointInThumbnailImage);
            if(isDropperCursor && startDropper && ClickMode != DSFClickType.ColorCalibration) {
                dropperImage = thumbnailData;
                dropperPoint = pointInThumbnailImage;
                SetClickWhiteBalanceRGBGamma(dropperImage, dropperPoint, true);
            }
        }

        /// <summary>
        /// サムネイル領域でのマウスアップ（シンポジション）
        /// </summary>
        /// <param name="mousePoint">マウス位置</param>
        /// <param name="e">MouseEventArgs</param>
        public void MouseUpClickWhiteBalanceRGBGamma(Point mousePoint, MouseEventArgs e) {
            // A right release leaves the click mode by asking the controller to switch to
            // NotClicked.
            if(e.Button == MouseButtons.Right) {
                mainController.EventClickWBRGBGammaModeChanged.Request(DSFClickType.NotClicked);
            }

            DSFImage thumbnailData = null;
            Point pointInThumbnailImage;
            // A valid release point replaces the stored one; an invalid one keeps the last valid
            // point from press or move, so releasing outside the image still commits that point.
            if(CanClickWhiteBalanceRGBGamma(mousePoint, out thumbnailData, out pointInThumbnailImage)) {
                if(startDropper) {
                    dropperImage = thumbnailData;
                    dropperPoint = pointInThumbnailImage;
                }
            }

            // The committing call uses isChanging false; afterwards the dropper state is cleared
            // so the next press starts fresh.
            if(dropperImage != null) {
                SetClickWhiteBalanceRGBGamma(dropperImage, dropperPoint, false);
            }

            startDropper = false;
            dropperImage = null;
            dropperPoint = Point.Empty;
        }

        /// <summary>
        /// サムネイル領域から出て行く（シンポジション）
        /// </summary>
        public void MouseLeaveClickWhiteBalanceRGBGamma() {
            // Leaving the area commits the last valid point as a release would, then clears the
            // state.
            if(dropperImage != null) {
                SetClickWhiteBalanceRGBGamma(dropperImage, dropperPoint, false);
            }

            startDropper = false;
            dropperImage = null;
            dropperPoint = Point.Empty;
        }
        #endregion

        /// <summary>
        /// サムネイル表示レイアウト作り
        /// </summary>
        /// <param name="type">サムネイルレイアウトタイプ</param>
        /// <param name="controller">メインコントローラ</param>
        /// <returns>サムネイル表示レイアウト</returns>
        public static ILayout CreateThumbnailLayout(DAPThumbnailLayoutType type, DAPController controller) {
            ILayout thumbnailLayout = null;

            // Any type other than Vertical or Horizontal, including unknown values, yields the
            // standard layout.
            switch(type) {
            case DAPThumbnailLayoutType.Standard:
                thumbnailLayout = new DAPStandardThumbnailLayout(controller);
                break;
            case DAPThumbnailLayoutType.Vertical:
                thumbnailLayout = new DAPVerticalThumbnailLayout(controller);
                break;
            case DAPThumbnailLayoutType.Horizontal:
                thumbnailLayout = new DAPHorizontalThumbnailLayout(controller);
                break;
            default:
                thumbnailLayout = new DAPStandardThumbnailLayout(controller);
                break;
            }

            return thumbnailLayout;
        }

        /// <summary>
        /// サムネイルリストの設定
        /// </summary>
        /// <param name="list">サムネイル画像のリスト</param>
        /// <param name="disposeThumbnail">サムネイル画像を解放するか</param>
        public void SetThumbnailList(List<DSFImage> list, bool disposeThumbnail) {
            // Under the list lock; when asked, the old images' thumbnails are disposed before the
            // list is swapped.
            lock(thumbnailListLock) {
                if(disposeThumbnail) {
                    ThumbnailList.ForEach(i => {
                        i.DisposeThumbnail();
                    });
                }
                ThumbnailList = list;
                // The shift anchor becomes the current focus only when the new list has a selected
                // image; otherwise it is cleared so a later shift-click starts from the focus or
                // the first image.
                shiftClickStartThumbnailData = ThumbnailList.Count(t => t.Selected) == 0 ? null : FocusThumbnailData;
            }
        }

        /// <summary>
        /// サムネイルリストの更新
        /// </summary>
        /// <param name="list">サムネイル画像のリスト</param>
        public void UpdateThumbnailList(List<DSFImage> list) {
            // Appends at the end without changing focus, selection or the anchor.
            lock(thumbnailListLock) {
                ThumbnailList.AddRange(list);
            }
        }

        /// <summary>
        /// サムネイルリストの追加
        /// </summary>
        /// <param name="list">サムネイル画像のリスト</param>
        public void AddThumbnailList(List<Indexed<DSFImage>> list) {
            // Insertions run in list order and each moves later items on, so every Index refers to
            // the list as left by the insertions before it; an Index past Count makes List.Insert
            // throw ArgumentOutOfRangeException.
            lock(thumbnailListLock) {
                list.ForEach(item => {
                    ThumbnailList.Insert(item.Index, item.Data);
                });
            }
        }

        /// <summary>
        /// サムネイルリストから削除
        /// </summary>
        /// <param name="list">サムネイル画像のリスト</param>
        public void DeleteThumbnailList(List<DSFImage> list) {
            // Focus and anchor are cleared first when they are among the removed images, so
            // neither keeps pointing at an image that has left the list. Remove drops only the
            // first occurrence of each image.
            lock(thumbnailListLock) {
                if(list.Contains(FocusThumbnailData)) {
                    FocusThumbnailData = null;
                }
                if(list.Contains(shiftClickStartThumbnailData)) {
                    shiftClickStartThumbnailData = null;
                }
                list.ForEach(i => {
                    ThumbnailList.Remove(i);
                });
            }
        }

        /// <summary>
        /// サムネイルリストの更新
        /// </summary>
        /// <param name="list">サムネイル画像のリスト</param>
        public void ReplaceThumbnail(List<Tuple<DSFImage, DSFImage>> list) {
            lock(thumbnailListLock) {
                // Works on the backing field by ref, so the helper can edit or replace the stored
                // list directly, bypassing the property's null handling.
                JALLETORUtility.ReplaceElement(ref _thumbnailList, list);
            }
        }

        /// <summary>
        /// サムネイルリストの解放
        /// </summary>
        public void ClearThumbnailList() {
            // The lock is re-entrant on the same thread, so SetThumbnailList can take it again
            // inside; the old thumbnails are disposed.
            lock(thumbnailListLock) {
                SetThumbnailList(new List<DSFImage>(), true);
            }
        }

        /// <summary>
        /// サムネイル描画クラスの設定
        /// </summary>
        /// <param name="thumbnailDraw">サムネイル描画クラス</param>
        public void SetThumbanilDraw(IThumbnailDraw thumbnailDraw) {
            this.thumbnailDraw = thumbnailDraw;
        }

        /// <summary>
        /// サムネイルレイアウト情報設定
        /// </summary>
        /// <param name="info">サムネイルレイアウト情報</param>
        public void SetThumbnailLayoutInfo(DAPThumbnailLayoutInfo info) {
            // Layout info is ignored while no drawer is set, so SetThumbanilDraw must come first
            // or this call has no effect.
            if(thumbnailDraw == null) {
                return;
            }
            thumbnailLayoutInfo = info;
            this.thumbnailDraw.SetThumbnailDrawInfo(info.ThumbnailDrawInfo);
        }

        /// <summary>
        /// フォーカスのあるサムネイルの矩形を取得
        /// </summary>
        /// <returns>フォーカスのあるサムネイルの矩形</returns>
        public Rectangle GetFocusThumbnailRect() {
            return GetThumbnailRect(FocusThumbnailData);
        }

        /// <summary>
        /// フォーカスのあるサムネイルのインデックスを取得
        /// </summary>
        /// <returns>フォーカスのあるサムネイルのインデックス</returns>
        public int GetFocusThumbnailIndex() {
            // Matches by reference; -1 when the focus is not in the list.
            return ThumbnailList.FindIndex(t => t == FocusThumbnailData);
        }

        /// <summary>
        /// 指定したサムネイルの矩形を取得
        /// </summary>
        /// <param name="image">取得対象のサムネイル画像</param>
        /// <returns>指定したサムネイルの矩形</returns>
        public Rectangle GetThumbnailRect(DSFImage image) {
            if(image == null) {
                return Rectangle.Empty;
            }
            // Rectangle.Empty both for a null image and for one not in the list.
            int index = ThumbnailList.FindIndex(t => t == image);
            if(index == -1) {
                return Rectangle.Empty;
            }
            return GetThumbnailRect(index);
        }

        /// <summary>
        /// 指定したサムネイルの矩形を取得
        /// </summary>
        /// <param name="index">取得対象のサムネイルインデックス</param>
        /// <returns>指定したサムネイルの矩形</returns>
        private Rectangle GetThumbnailRect(int index) {
            if(index < 0 || index >= ThumbnailList.Count) {
                return Rectangle.Empty;
            }

            // Row-major placement: column and row come from the index, then margin plus pitch
            // times position. Example: margin (10, 10), cell 100 x 80, gap (10, 10), 5 columns,
            // index 7 gives column 2, row 1, so (230, 100) with size 100 x 80.
            int columnIndex = index % thumbnailCountX;
            int rowIndex = index / thumbnailCountX;
            int thumbnailWidth = thumbnailDraw.ThumbnailRectangle.Width;
            int thumbnailHeight = thumbnailDraw.ThumbnailRectangle.Height;
            int x = thumbnailLayoutInfo.ViewMarginSize.Width + (thumbnailWidth + thumbnailLayoutInfo.ThumbnailSpaceSize.Width) * columnIndex;
            int y = thumbnailLayoutInfo.ViewMarginSize.Height + (thumbnailHeight + thumbnailLayoutInfo.ThumbnailSpaceSize.Height) * rowIndex;
            return new Rectangle(x, y, thumbnailWidth, thumbnailHeight);
        }

        /// <summary>
        /// サムネイルリストの要素を指定のものに入れ替える
        /// </summary>
        /// <param name="index">入れ替え先インデックス</param>
        public void MoveSelectedThumbnail(int index) {
            lock(thumbnailListLock) {
                // index is a gap position: the selected images are moved to sit before the image
                // now at index.
                if(!ThumbnailList.InInsertRange(index)) {
                    return;
                }

                // 1, 3ばーん選択した状態で、3を1の前に挿入する→indexは最小の選択要素のものを指す→0が入ってくる
                // 後ろに挿入しないと、前に挿入できない
                int targetIndex = index;
                // Selected images in front of index leave with the removal below, so the target
                // shifts left by their number. Example: A B C D E with B and D selected and index
                // 4 (before E): two selected images lie before 4, so target 2; removal leaves A C
                // E and insertion gives A C B D E.
                for(int i = 0; i < index; ++i) {
                    if(ThumbnailList[i].Selected) {
                        --targetIndex;
                    }
                }

                // FindAll keeps list order, so the moved images keep their relative order.
                List<DSFImage> selectedImages = ThumbnailList.FindAll(t => t != null && t.Selected);
                ThumbnailList.RemoveAll(t => t.Selected);
                ThumbnailList.InsertRange(targetIndex, selectedImages);
            }
        }

        /// <summary>
        /// フォーカスを最初の画像に変更する
        /// </summary>
        /// <param name="notifyAction">通知アクション</param>
        public void ChangeFocusToFirst(out Action notifyAction) {
            // Focus is cleared everywhere; selection is cleared too except in select preview,
            // where the selected block is moved instead.
            ThumbnailList.ForEach(t => {
                t.Focused = false;
                if(!IsSelectPreview) {
                    t.Selected = false;
                }
            });

            // Target starts at 0; in the preview modes the helpers may shift the selection or
            // candidate and replace the target, and ChangeFocusToIndex finally clamps, focuses and
            // selects it.
            int overlayInitFocusIndex = 0;
            if(IsSelectPreview) {
                ChangeSelectThumbnail(MoveType.ToFirst, ref overlayInitFocusIndex);
            } else if(IsPinCandidatePreview) {
                ChangeCandidateThumbnail(MoveType.ToFirst, ref overlayInitFocusIndex);
            }
            ChangeFocusToIndex(overlayInitFocusIndex, false, out notifyAction);
        }

        /// <summary>
        /// フォーカスを最後の画像に変更する
        /// </summary>
        /// <param name="notifyAction">通知アクション</param>
        public void ChangeFocusToLast(out Action notifyAction) {
            ThumbnailList.ForEach(t => {
                t.Focused = false;
                if(!IsSelectPreview) {
                    t.Selected = false;
                }
            });

            // Target starts at the last index; an empty list gives -1, which ChangeFocusToIndex
            // handles by reporting no focus at once.
            int overlayInitFocusIndex = ThumbnailList.Count - 1;
            if(IsSelectPreview) {
                ChangeSelectThumbnail(MoveType.ToLast, ref overlayInitFocusIndex);
            } else if(IsPinCandidatePreview) {
                ChangeCandidateThumbnail(MoveType.ToLast, ref overlayInitFocusIndex);
            }
            ChangeFocusToIndex(overlayInitFocusIndex, false, out notifyAction);
        }

        /// <summary>サムネイル選択移動種類</summary>
        private enum MoveType {
            /// <summary>最初へ移動させる</summary>
            ToFirst,
            /// <summary>前へ移動させる</summary>
            ToPrev,
            /// <summary>次へ移動させる</summary>
            ToNext,
            /// <summary>最後へ移動させる</summary>
            ToLast
        }

        /// <summary>選択条件</summary>
        private enum SelectCondition {
            /// <summary>RAWのみ</summary>
            RawOnly,
            /// <summary>JPEGのみ</summary>
            JpegOnly,
            /// <summary>チェックマーク</summary>
            Checkmark,
            /// <summary>レーティング</summary>
            Rating
        }

        /// <summary>
        /// フォーカスを次の画像に変更する
        /// </summary>
        /// <param name="notifyAction">通知アクション</param>
        public void ChangeFocusToNext(out Action notifyAction) {
            ThumbnailList.ForEach(t => {
                t.Focused = false;
                if(!IsSelectPreview) {
                    t.Selected = false;
                }
            });

            // Steps from the controller's focus, found by ID in the controller's list rather than
            // this layout's; no controller focus starts at 1, and an ID not found gives -1 + 1 =
            // 0. Past the end, the clamp in ChangeFocusToIndex keeps focus on the last image.
            int overlayInitFocusIndex = mainController.FocusThumbnail == null ? 1 : mainController.ThumbnailList.FindIndex(t => t.ThumbnailID == mainController.FocusThumbnailID) + 1;
            if(IsSelectPreview) {
                ChangeSelectThumbnail(MoveType.ToNext, ref overlayInitFocusIndex);
            } else if(IsPinCandidatePreview) {
                ChangeCandidateThumbnail(MoveType.ToNext, ref overlayInitFocusIndex);
            }
            ChangeFocusToIndex(overlayInitFocusIndex, false, out notifyAction);
        }

        /// <summary>
        /// フォーカスを前の画像に変更する
        /// </summary>
        /// <param name="notifyAction">通知アクション</param>
        public void ChangeFocusToPrev(out Action notifyAction) {
            ThumbnailList.ForEach(t => {
                t.Focused = false;
                if(!IsSelectPreview) {
                    t.Selected = false;
                }
            });

            // Stepping back from index 0 gives -1, which the clamp turns into 0, so focus stays on
            // the first image.
            int overlayInitFocusIndex = mainController.FocusThumbnail == null ? 0 : mainController.ThumbnailList.FindIndex(t => t.ThumbnailID == mainController.FocusThumbnailID) - 1;
            if(IsSelectPreview) {
                ChangeSelectThumbnail(MoveType.ToPrev, ref overlayInitFocusIndex);
            } else if(IsPinCandidatePreview) {
                ChangeCandidateThumbnail(MoveType.ToPrev, ref overlayInitFocusIndex);
            }
            ChangeFocusToIndex(overlayInitFocusIndex, false, out notifyAction);
        }

        /// <summary>
        /// ピン打ちプレビュー領域の選択サムネイル変更
        /// </summary>
        /// <param name="type">移動方向</param>
        /// <param name="focusThumbnailIndex">フォーカスサムネイル</param>
        private void ChangeCandidateThumbnail(MoveType type, ref int focusThumbnailIndex) {
            // An empty list changes nothing and leaves the caller's target as it was.
            if(ThumbnailList.Count <= 0) {
                return;
            }

            // If the candidate already sits at the edge in the requested direction, it does not
            // move and focus stays on the current focus image.
            if(((type == MoveType.ToFirst || type == MoveType.ToPrev) && ThumbnailList[0].Candidate) ||
               ((type == MoveType.ToNext || type == MoveType.ToLast) && ThumbnailList[ThumbnailList.Count - 1].Candidate)) {
                focusThumbnailIndex = FocusThumbnailData == null ? 0 : ThumbnailList.FindIndex(t => t.ThumbnailID == FocusThumbnailData.ThumbnailID);
            } else if(type == MoveType.ToFirst || type == MoveType.ToPrev) {
                // The first candidate from the front moves to index 0 or one step back; i - 1 is
                // valid here because image 0 is not a candidate in this branch.
                for(int i = 0; i < ThumbnailList.Count; ++i) {
                    if(ThumbnailList[i].Candidate) {
                        if(type == MoveType.ToFirst) {
                            ThumbnailList[0].Candidate = true;
                        } else {
                            ThumbnailList[i - 1].Candidate = true;
                        }
                        ThumbnailList[i].Candidate = false;
                        break;
                    }
                }
            } else if(type == MoveType.ToNext || type == MoveType.ToLast) {
                // The first candidate from the back moves to the last index or one step on; i + 1
                // is valid because the last image is not a candidate in this branch.
                for(int i = ThumbnailList.Count - 1; i >= 0; --i) {
                    if(ThumbnailList[i].Candidate) {
                        if(type == MoveType.ToLast) {
                            ThumbnailList[ThumbnailList.Count - 1].Candidate = true;
                        } else {
                            ThumbnailList[i + 1].Candidate = true;
                        }
                        ThumbnailList[i].Candidate = false;
                        break;
                    }
                }
            }
            // While the pinned image has preview focus, focus goes to the pinned image instead of
            // the moved candidate.
            if(IsPinImageFocus) {
                // 単独プレビュー（起点がピン打ち画像で、短辺で押された時に、候補を操作して、プレビューを操作したら、候補ではなくピン打ち画像が表示される
                int pinIndex = ThumbnailList.FindIndex(t => t.Pin);
                if(pinIndex != -1) {
                    focusThumbnailIndex = pinIndex;
                }
            }
        }

        /// <summary>
        /// 選択プレビュー領域の選択サムネイル変更
        /// </summary>
        /// <param name="type">移動方向</param>
        /// <param name="focusThumbnailIndex">フォーカスサムネイル</param>
        private void ChangeSelectThumbnail(MoveType type, ref int focusThumbnailIndex) {
            // An empty list changes nothing.
            if(ThumbnailList.Count <= 0) {
                return;
            }

            // A selected image at the edge in the requested direction blocks the move: the whole
            // block stays and focus stays on the current image.
            if(((type == MoveType.ToFirst || type == MoveType.ToPrev) && ThumbnailList[0].Selected) ||
               ((type == MoveType.ToNext || type == MoveType.ToLast) && ThumbnailList[ThumbnailList.Count - 1].Selected)) {
                // サムネイルはスクロールしない
                focusThumbnailIndex = FocusThumbnailData == null ? 0 : ThumbnailList.FindIndex(t => t.ThumbnailID == FocusThumbnailData.ThumbnailID);
                return;
            }
            // bf is the shift applied to every selected image. ToPrev uses -1; ToFirst sets it to
            // minus the first selected index so that image lands on 0. Scanning forward, each
            // image moves into a slot already passed. Example: selected 3, 4, 6: ToFirst gives 0,
            // 1, 3 and ToPrev gives 2, 3, 5.
            int bf = 0;
            if(type == MoveType.ToFirst || type == MoveType.ToPrev) {
                if(type == MoveType.ToPrev) {
                    bf = -1;
                }
                for(int i = 0; i < ThumbnailList.Count; ++i) {
                    if(ThumbnailList[i].Selected && bf == 0) {
                        bf = -i;
                    }
                    if(ThumbnailList[i].Selected) {
                        ThumbnailList[i + bf].Selected = true;
                        ThumbnailList[i].Selected = false;
                    }
                }
                return;
            } else if(type == MoveType.ToNext) {
                bf = 1;
            }

            // ToNext uses +1; ToLast sets the shift so the last selected image lands on the last
            // index, and the backward scan again moves each image into a slot already passed.
            // Example: 10 images, selected 3, 4, 6: ToLast gives 6, 7, 9 and ToNext gives 4, 5, 7.
            for(int i = ThumbnailList.Count - 1; i >= 0; --i) {
                if(ThumbnailList[i].Selected && bf == 0) {
                    bf = ThumbnailList.Count - 1 - i;
                }
                if(ThumbnailList[i].Selected) {
                    ThumbnailList[i + bf].Selected = true;
                    ThumbnailList[i].Selected = false;
                }
            }
        }

        /// <summary>
        /// フォーカスを一つ前の行の画像に変更する
        /// </summary>
        /// <param name="notifyAction">通知アクション</param>
        public void ChangeFocusToUp(out Action notifyAction) {
            notifyAction = () => { };

            // For horizontal scrolling and in both preview modes, Up falls back to a step to the
            // previous image.
            if(ScrollDirection == DAPThumbnailScrollDirection.Horizontal || IsPinCandidatePreview || IsSelectPreview) {
                ChangeFocusToPrev(out notifyAction);
                return;
            }

            // Moves one row up by subtracting the column count; with no focus it aims at 1. A
            // negative target, e.g. focus 3 with 5 columns giving -2, does nothing: selection
            // stays and the action is a no-op.
            int overlayInitFocusIndex = FocusThumbnailData == null ? 1 : ThumbnailList.FindIndex(t => t.ThumbnailID == FocusThumbnailData.ThumbnailID) - thumbnailCountX;
            if(overlayInitFocusIndex >= 0) {
                ThumbnailList.ForEach(t => {
                    t.Focused = false;
                    t.Selected = false;
                });
                ChangeFocusToIndex(overlayInitFocusIndex, false, out notifyAction);
            }
        }

        /// <summary>
        /// フォーカスを一つ後ろの行の画像に変更する
        /// </summary>
        /// <param name="notifyAction">通知アクション</param>
        public void ChangeFocusToDown(out Action notifyAction) {
            notifyAction = () => { };

            if(ScrollDirection == DAPThumbnailScrollDirection.Horizontal || IsPinCandidatePreview || IsSelectPreview) {
                ChangeFocusToNext(out notifyAction);
                return;
            }

            // Moves one row down; a target past the end, e.g. focus 18 with 5 columns and 20
            // images giving 23, does nothing, so focus never jumps to a different column in a
            // shorter last row.
            int overlayInitFocusIndex = FocusThumbnailData == null ? 1 : ThumbnailList.FindIndex(t => t.ThumbnailID == FocusThumbnailData.ThumbnailID) + thumbnailCountX;
            if(overlayInitFocusIndex < ThumbnailList.Count) {
                ThumbnailList.ForEach(t => {
                    t.Focused = false;
                    t.Selected = false;
                });
                ChangeFocusToIndex(overlayInitFocusIndex, false, out notifyAction);
            }
        }

        /// <summary>
        /// フォーカスを指定のサムネイルに変更する
        /// </summary>
        /// <param name="focusThumbanilID">フォーカスに指定するサムネイルのID</param>
        /// <param name="keepSelection">複数選択中の場合に選択状態を解除しないかどうか</param>
        /// <param name="forceForcusChangedEvent">フォーカス対象画像が変わった際のイベント発火を強制するか</param>
        /// <param name="notifyAction">通知アクション</param>
        public void ChangeFocusMoveTo(ulong focusThumbanilID, bool keepSelection, bool forceForcusChangedEvent, out Action notifyAction) {
            notifyAction = () => { };

            // An unknown ID gives -1, which ChangeFocusToIndex clamps to 0, so the first image
            // takes focus. keepSelection keeps the multi-selection; select preview always keeps
            // it.
            int index = ThumbnailList.FindIndex(t => t.ThumbnailID == focusThumbanilID);
            ThumbnailList.ForEach(t => {
                t.Focused = false;
                if(!IsSelectPreview && !keepSelection) {
                    t.Selected = false;
                }
            });
            ChangeFocusToIndex(index, forceForcusChangedEvent, out notifyAction);
        }

        /// <summary>
        /// フォーカスを指定のサムネイルに変更する
        /// </summary>
        /// <param name="filePath">フォーカスに指定するサムネイルのファイルパス</param>
        /// <param name="notifyAction">通知アクション</param>
        /// <param name="fileDropped">ファイルドロップによって実行された処理か</param>
        public void ChangeFocusFileTo(string filePath, out Action notifyAction, bool fileDropped) {
            notifyAction = () => {};

            // An unknown path returns before anything is cleared, leaving focus and selection as
            // they were.
            int index = ThumbnailList.FindIndex(t => t.HasPath(filePath));
            if(index == -1) {
                return;
            }
            ThumbnailList.ForEach(t => {
                t.Focused = false;
                if(!IsSelectPreview || fileDropped) {
                    // ファイルを開いた場合は、選択表示もクリアしなければならない
                    t.Selected = false;
                }
            });

            ChangeFocusToIndex(index, false, out notifyAction);
        }

        /// <summary>
        /// サムネイルインデックスに該当する画像にフォーカスを変更する
        /// </summary>
        /// <param name="index">サムネイルインデックス</param>
        /// <param name="forceForcusChangedEvent">フォーカス対象画像が変わった際のイベント発火を強制するか</param>
        /// <param name="notifyAction">通知アクション</param>
        private void ChangeFocusToIndex(int index, bool forceForcusChangedEvent, out Action notifyAction) {
            notifyAction = () => {};
            if(ThumbnailList.Count > 0) {
                // The index is clamped, so -1 or a value past the end lands on the first or last
                // image; the image becomes focus, selected and shift anchor, joining rather than
                // replacing whatever selection the caller kept.
                index = JALLETORUtility.Clamp(index, 0, ThumbnailList.Count - 1);
                if(FocusThumbnailData != null) {
                    FocusThumbnailData.Focused = false;
                }
                ThumbnailList[index].Focused = true;
                ThumbnailList[index].Selected = true;
                FocusThumbnailData = ThumbnailList[index];
                this.shiftClickStartThumbnailData = ThumbnailList[index];
                int focusPreviewIndex = -1;
                if(IsPinCandidatePreview) {
                    // && binds tighter than ||: the candidate is reset to the focus when the focus
                    // is neither pinned nor a candidate, or when no candidate exists anywhere.
                    if(FocusThumbnailData.Pin == false &&
                       FocusThumbnailData.Candidate == false ||
                       ThumbnailList.Exists(t=>t.Candidate)==false) {
                        // Scene5のピン打ち候補
                        ThumbnailList.ForEach(t => t.Candidate = false);
                        FocusThumbnailData.Candidate = true;
                    }
                    // A preview pane is chosen only when exactly one of Pin and Candidate is set;
                    // an image that is both leaves focusPreviewIndex at -1.
                    if((FocusThumbnailData.Pin && FocusThumbnailData.Candidate == false) || (FocusThumbnailData.Pin == false && FocusThumbnailData.Candidate)) {
                        // ピン、候補片方のみ次の画像もピン、候補片方のみ
                        focusPreviewIndex = FocusThumbnailData.Pin ? 0 : 1;
                    }
                }

                // The closure captures the clamped index but reads the list and selection when it
                // runs.
                notifyAction = () => {
                    mainController.EventThumbnailSelectChanged.Request(ThumbnailList[index], (uint)index, ThumbnailList.Where(t => t.Selected).ToArray(), forceForcusChangedEvent);
                    if(IsPinCandidatePreview) {
                        // ピン打ち設定中は選択プレビュー右クリックで出るメニューからプレビュー設定する
                        mainController.EventChangePreviewFocusImage.Request(ThumbnailList[index].ThumbnailID, focusPreviewIndex);
                    }
                };
            } else {
                // With an empty list the event is raised at once rather than through notifyAction,
                // which stays a no-op.
                mainController.EventThumbnailSelectChanged.Request(null, uint.MaxValue, ThumbnailList.Where(t => t.Selected).ToArray());
            }
        }

        /// <summary>
        /// フォーカス対象の画像を変更する
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <param name="focusPreviewIndex">PinImageがフォーカスならば0、Candidateがフォーカスならば1</param>
        /// <param name="notifyAction">更新イベント発火用デリゲート</param>
        public void ChangePreviewFocusImage(ulong thumbnailID, int focusPreviewIndex, out Action notifyAction) {
            notifyAction = () => { };

            // An ID of 0 returns at once with a no-op action.
            if(thumbnailID == 0x0) {
                return;
            }

            // Only 0 or 1 set IsPinImageFocus; other values leave it.
            if(focusPreviewIndex == 0 || focusPreviewIndex == 1) {
                IsPinImageFocus = focusPreviewIndex == 0;
            }

            bool pin = false;
            // The matching image becomes focus and is selected; the others lose focus but keep
            // selection. With no match nothing gains focus, FocusThumbnailData is unchanged and
            // the refresh reports pin false.
            ThumbnailList.ForEach(t => {
                if(t.ThumbnailID == thumbnailID) {
                    t.Focused = true;
                    t.Selected = true;
                    pin = t.Pin;
                    FocusThumbnailData = t;
                } else {
                    t.Focused = false;
                }
            });
            notifyAction = () => mainController.EventChangeIsPinImageFocusRefresh.Request(pin);
        }

        /// <summary>表示中の画像をすべて選択状態にする</summary>
        public void SelectAll() {
            lock(thumbnailListLock) {
                // 表示中の画像をすべて選択状態にする
                List<DSFImage> selectedList = new List<DSFImage>();
                // In select preview the first SelectPreviewCountMax images in list order are
                // selected and the rest deselected; a focused image keeps focus only if it stays
                // selected.
                if(IsSelectPreview) {
                    ThumbnailList.ForEach(t => {
                        t.Selected = selectedList.Count < JALLETORConst.SelectPreviewCountMax;
                        t.Focused = t.Focused ? t.Selected : false;
                        if(t.Selected) {
                            selectedList.Add(t);
                        }
                    });
                } else {
                    ThumbnailList.ForEach(t => {
                        t.Selected = true;
                        selectedList.Add(t);
                    });
                }

                // The surviving focus is kept; otherwise the first selected image takes focus. The
                // event is raised at once, still under the lock.
                FocusThumbnailData = selectedList.Find(t => t.Focused);
                if(FocusThumbnailData == null && selectedList.Count > 0 && selectedList[0] != null) {
                    FocusThumbnailData = selectedList[0];
                    FocusThumbnailData.Focused = true;
                }

                EventThumbnailSelectChanged(selectedList);
            }
        }

        /// <summary>表示中の画像の選択状態をクリアする</summary>
        public void ClearAll() {
            // Runs the action at once; the private overload returns it so MouseDown can pass it to
            // the caller instead.
            Action notify;
            ClearAll(out notify);
            notify();
        }

        /// <summary>表示中の画像の選択状態をクリアする</summary>
        /// <param name="notifyAction">通知アクション</param>
        private void ClearAll(out Action notifyAction) {
            notifyAction = () => { };
            lock(thumbnailListLock) {
                // 選択状態をクリアする
                ThumbnailList.ForEach(t => {
                    t.Focused = false;
                    t.Selected = false;
                });
                // 以前選択されていた要素を保存
                if(FocusThumbnailData != null) {
                    // Saved only when there was a focus, so repeated clears keep the last real
                    // focus in PrevFocusThumbnailData.
                    PrevFocusThumbnailData = FocusThumbnailData;
                }
                // フォーカス画像指定を外す
                FocusThumbnailData = null;
                notifyAction = () => mainController.EventThumbnailSelectChanged.Request(null, uint.MaxValue, new DSFImage[0]);
            }
        }

        /// <summary>表示中の画像の選択状態を反転させる</summary>
        public void InvertSelection() {
            lock(thumbnailListLock) {
                // 表示中の画像の選択状態を反転する
                List<DSFImage> selectedList = new List<DSFImage>();
                if(IsSelectPreview) {
                    ThumbnailList.ForEach(t => {
                        t.Focused = false;
                        // In select preview each image is inverted only while fewer than
                        // SelectPreviewCountMax are selected; once the cap is reached the rest are
                        // forced off, even those selected before.
                        t.Selected = selectedList.Count < JALLETORConst.SelectPreviewCountMax ? !t.Selected : false;
                        if(t.Selected && selectedList.Count < JALLETORConst.SelectPreviewCountMax) {
                            selectedList.Add(t);
                        }
                    });
                } else {
                    ThumbnailList.ForEach(t => {
                        t.Focused = false;
                        t.Selected = !t.Selected;
                        if(t.Selected) {
                            selectedList.Add(t);
                        }
                    });
                }

                // フォーカスを外す
                FocusThumbnailData = null;
                // Focus moves to the first selected image after inversion, or to none when nothing
                // is selected.
                if(selectedList.Count > 0) {
                    FocusThumbnailData = selectedList[0];
                    FocusThumbnailData.Focused = true;
                }

                EventThumbnailSelectChanged(selectedList);
            }
        }

        /// <summary>
        /// RAWファイルのみ選択する
        /// </summary>
        public void SelectRawOnly() {
            SelectExtensionFile(SelectCondition.RawOnly);
        }

        /// <summary>
        /// JPEGファイルのみ選択する
        /// </summary>
        public void SelectJpegOnly() {
            SelectExtensionFile(SelectCondition.JpegOnly);
        }

        /// <summary>指定した拡張子のファイルをみ選択する</summary>
        /// <param name="condition">拡張子の条件</param>
        private void SelectExtensionFile(SelectCondition condition) {
            lock(thumbnailListLock) {
                // シーンに属してるRAWのみ選択状態にする
                List<DSFImage> selectedList = new List<DSFImage>();
                ThumbnailList.ForEach(t => {
                    if(t != null) {
                        // RawOnly tests IsRawImage and JpegOnly tests IsJpegImage; other
                        // conditions select nothing here. Null entries are skipped and keep their
                        // place.
                        bool isCondition = (condition == SelectCondition.RawOnly) ? t.IsRawImage : (condition == SelectCondition.JpegOnly) ? t.IsJpegImage : false;
                        t.Selected = IsSelectPreview ? isCondition && selectedList.Count < JALLETORConst.SelectPreviewCountMax : isCondition;
                        t.Focused = t.Focused ? t.Selected : false;
                        if(t.Selected) {
                            selectedList.Add(t);
                        }
                    }
                });

                // 先頭を選択
                FocusThumbnailData = selectedList.Find(t => t != null && t.Focused);
                if(FocusThumbnailData == null && selectedList.Count > 0 && selectedList[0] != null) {
                    FocusThumbnailData = selectedList[0];
                    FocusThumbnailData.Focused = true;
                }

                EventThumbnailSelectChanged(selectedList);
            }
        }

        /// <summary>指定したチェックマークのファイルのみ選択する</summary>
        /// <param name="checkmark">チェックマークの指定値</param>
        public void SelectCheckmarkOnly(int checkmark) {
            SelectCheckmarkOrRatingFile(SelectCondition.Checkmark, checkmark);
        }

        /// <summary>指定したレーティングのファイルのみ選択する</summary>
        /// <param name="rating">レーティングの指定値</param>
        public void SelectRatingOnly(int rating) {
            SelectCheckmarkOrRatingFile(SelectCondition.Rating, rating);
        }

        /// <summary>
        /// 指定したチェックマーク、または、レーティングのファイルのみ選択する
        /// </summary>
        /// <param name="condition">選択条件</param>
        /// <param name="no">チェックマーク、レーティングの指定値</param>
        private void SelectCheckmarkOrRatingFile(SelectCondition condition, int no) {
            lock(thumbnailListLock) {
                // チェックマークもしくはレーティングが一致したファイルのみ選択状態にする
                List<DSFImage> selectedList = new List<DSFImage>();
                // The matching loop is the worker's DoWork; the worker is handed to a modal
                // progress dialog, and selectedList is read only after the dialog closes.
                using(BackgroundWorker worker = new BackgroundWorker()) {
                    worker.WorkerReportsProgress = true;
                    worker.DoWork += ((s, e) => {
                        try {
                            double progressValue = 0.0;
                            // Each image adds 100 / Count percent, e.g. 8 images add 12.5 and
                            // report 12, 25, 37 and so on up to 100 after truncation. An empty
                            // list makes the step infinite, but the loop then runs no iterations
                            // and reports nothing.
                            double addProgress = 100.0 / ThumbnailList.Count;
                            ThumbnailList.ForEach(t => {
                                if(t != null) {
                                    bool cond = false;
                                    // LeaveGetPropertySyncMode runs only when DPPMWare.IsOK
                                    // accepts the result of EnterGetPropertySyncMode; ret's
                                    // starting value is what the finally block checks if Enter
                                    // throws.
                                    uint ret = 2;
                                    try {
                                        ret = t.EnterGetPropertySyncMode();
                                        // Checkmark needs an exact match; Rating with no of 0 or
                                        // more selects ratings at or above no, e.g. 3 selects 3
                                        // and above; a negative no selects only images whose
                                        // Rating is -1.
                                        if(DPPMWare.IsOK(ret)) {
                                            // Propertiesにアクセスするのでロック
                                            cond = (condition == SelectCondition.Checkmark) ? (t.Checkmark == no) : (condition == SelectCondition.Rating && no >= 0) ? (t.Rating >= no) : (condition == SelectCondition.Rating && no < 0) ? (t.Rating == -1) : false;
                                        }
                                    } finally {
                                        if(DPPMWare.IsOK(ret)) {
                                            t.LeaveGetPropertySyncMode();
                                        }
                                    }
                                    // In select preview matches beyond SelectPreviewCountMax stay
                                    // unselected; focus survives only on a selected image.
                                    t.Selected = IsSelectPreview ? cond && selectedList.Count < JALLETORConst.SelectPreviewCountMax : cond;
                                    t.Focused = t.Focused ? t.Selected : false;
                                    if(t.Selected) {
                                        selectedList.Add(t);
                                    }
                                }
                                progressValue += addProgress;
                                worker.ReportProgress((int)(progressValue));
                            });
                            // Any exception ends the scan with Result false, and images already
                            // visited keep their new flags; the Result is not read here.
                            e.Result = true;
                        } catch {
                            e.Result = false;
                        }
                    });

                    using(DAPBackgroundWorkerProgressDlg dlg = new DAPBackgroundWorkerProgressDlg(mainController, worker,
                        new string[] { DAPStrings.Resources.LOCAL0828 },
                        new string[] { DAPStrings.Resources.LOCAL0018 },
                        new string[] { string.Empty })) {

                        dlg.ShowDialog();
                    }
                }

                // 先頭を選択
                DSFImage focusImage = selectedList.Find(t => t != null && t.Focused);
                // Focus keeps a surviving focused image, else takes the first selected one; with
                // no match it is cleared.
                if(selectedList.Count == 0) {
                    // 0件だとフォーカスも外れる
                    FocusThumbnailData = null;
                } else if(focusImage == null && selectedList[0] != null) {
                    FocusThumbnailData = selectedList[0];
                    FocusThumbnailData.Focused = true;
                } else {
                    FocusThumbnailData = focusImage;
                }

                EventThumbnailSelectChanged(selectedList);
            }
        }

        /// <summary>選択画像変更通知イベントの発火</summary>
        /// <param name="selectedList">選択されている要素</param>
        private void EventThumbnailSelectChanged(List<DSFImage> selectedList) {
            if(selectedList == null) {
                return;
            }
            // With no focus, -1 is cast to uint, giving uint.MaxValue in the default unchecked
            // context, the same no-focus value other calls pass directly.
            mainController.EventThumbnailSelectChanged.Request(FocusThumbnailData, (uint)(FocusThumbnailData != null ? GetFocusThumbnailIndex() : -1), selectedList.ToArray());
        }

        /// <summary>Shiftキーを押した状態で選択されているかどうか</summary>
        /// <param name="startThumbnail">基点の画像</param>
        /// <param name="endThumbnail">Shiftキー押下時にクリックされた画像</param>
        private void ShiftClickSelectChange(DSFImage startThumbnail, DSFImage endThumbnail) {
            // select toggles at the start image and again at the end image, so the images from
            // whichever comes first through the other are selected, in either order; the image
            // where select turns off is selected by its own branch. Example: A to F with start E
            // and end B selects B, C, D, E; with start and end both C, the two toggles select only
            // C.
            bool select = false;
            ThumbnailList.ForEach(t => {
                if(t == startThumbnail) {
                    select = !select;
                    if(!select) {
                        t.Selected = true;
                    }
                }
                if(t == endThumbnail) {
                    select = !select;
                    if(!select) {
                        t.Selected = true;
                    }
                }
                if(select) {
                    t.Selected = true;
                }
            });
        }

        /// <summary>
        /// ピン打ち設定
        /// </summary>
        /// <param name="pinned">ピン打ち画像として設定するかどうか</param>
        public void ChangePinSetting(bool pinned) {
            // Pin and Candidate follow pinned on focused images and are cleared on all others.
            // IsPinCandidatePreview is set before IsPinImageFocus is reset, so that reset is
            // reported only when pinning is switched on.
            IsPinCandidatePreview = pinned;
            bool oldIsPinImageFocus = IsPinImageFocus;
            IsPinImageFocus = false;
            bool existsPin = false;
            ThumbnailList.ForEach(t => {
                t.Pin = t.Focused ? pinned : false;
                t.Candidate = t.Focused ? pinned : false;
                if(!existsPin && t.Pin) {
                    existsPin = true;
                }
            });
            // Turning pinning on with no focused image pins the first image and makes it focus,
            // selection and candidate, reporting index 0 at once; PrevFocusThumbnailData is
            // cleared.
            if(!existsPin && ThumbnailList.Count > 0 && ThumbnailList[0] != null && IsPinCandidatePreview) {
                // ピン打ち設定中はフォーカス画像もしくは、先頭画像を選択する
                DSFImage image = ThumbnailList[0];
                image.Focused = true;
                image.Selected = true;
                image.Pin = true;
                image.Candidate = true;
                FocusThumbnailData = image;
                PrevFocusThumbnailData = null;
                mainController.EventThumbnailSelectChanged.Request(image, 0, ThumbnailList.Where(t => t.Selected).ToArray());
            }

            // Turning pinning off reselects and refocuses the focus image, and asks for a
            // control-state update if the pinned image had preview focus before.
            if(!pinned) {
                if(FocusThumbnailData != null) {
                    FocusThumbnailData.Focused = true;
                    FocusThumbnailData.Selected = true;
                }
                if(oldIsPinImageFocus) {
                    mainController.EventUpdateControlState.Request(FocusThumbnailData);
                }
            }
        }

        /// <summary>
        /// 指定した画像の選択を解除する
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        public void ReleaseSelectPreview(ulong thumbnailID) {
            // Focus falls back to a still-focused image, else to the first selected one, else
            // none; in the last case index -1 is cast to uint.MaxValue.
            DSFImage releaseImage = ThumbnailList.Find(t => t.ThumbnailID == thumbnailID);
            if(releaseImage != null) {
                releaseImage.Focused = false;
                releaseImage.Selected = false;
            }

            int focusThumbnailIndex = ThumbnailList.FindIndex(t => t.Focused);
            if(focusThumbnailIndex == -1) {
                focusThumbnailIndex = ThumbnailList.FindIndex(t => t.Selected);
                if(focusThumbnailIndex != -1) {
                    ThumbnailList[focusThumbnailIndex].Focused = true;
                    ThumbnailList[focusThumbnailIndex].Selected = true;
                    FocusThumbnailData = ThumbnailList[focusThumbnailIndex];
                } else {
                    FocusThumbnailData = null;
                }
            } else {
                FocusThumbnailData = ThumbnailList[focusThumbnailIndex];
            }
            mainController.EventThumbnailSelectChanged.Request(FocusThumbnailData, (uint)focusThumbnailIndex, ThumbnailList.Where(t => t.Selected).ToArray());
        }

        /// <summary>選択プレビュー表示モードの変更</summary>
        /// <param name="isSelectPreview">選択プレビュー表示モードかどうか</param>
        public void ChangeSelectPreviewMode(bool isSelectPreview) {
            // Leaving select preview only clears the flag. Entering it trims the selection to the
            // first SelectPreviewCountMax images in list order; a trimmed focused image passes
            // focus to the first selected one. The event is raised only if trimming happened.
            this.IsSelectPreview = isSelectPreview;
            if(!IsSelectPreview) {
                return;
            }

            List<DSFImage> selectedList = ThumbnailList.Where(t => t.Selected).ToList();
            if(selectedList.Count > JALLETORConst.SelectPreviewCountMax) {
                for(int i = JALLETORConst.SelectPreviewCountMax; i < selectedList.Count; ++i) {
                    if(selectedList[i] != null) {
                        selectedList[i].Selected = false;
                        if(selectedList[i].Focused) {
                            selectedList[0].Focused = true;
                        }
                        selectedList[i].Focused = false;
                    }
                }
                FocusThumbnailData = selectedList.Find(t => t.Focused);
                mainController.EventThumbnailSelectChanged.Request(FocusThumbnailData, (uint)ThumbnailList.FindIndex(t => t.ThumbnailID == FocusThumbnailData.ThumbnailID), ThumbnailList.Where(t => t.Selected).ToArray());
            }
        }

        /// <summary>指定した範囲の画像を選択状態に変更する(選択プレビュー以外)</summary>
        /// <param name="startImage">Shiftを押した時にクリックした画像</param>
        /// <param name="endImage">Shiftを押した状態でクリックした画像</param>
        /// <param name="focusStartImage">startImageにフォーカスを当てるかどうか</param>
        private void SetSelectPreviewImage(DSFImage startImage, DSFImage endImage, bool focusStartImage) {
            // Either image missing from the list leaves the selection untouched.
            int startIndex = ThumbnailList.FindIndex(t => t == startImage);
            int endIndex = ThumbnailList.FindIndex(t => t == endImage);
            if(startIndex == -1 || endIndex == -1) {
                return;
            }

            // Selects from the lower index upward and stops after SelectPreviewCountMax images, so
            // a range longer than the cap loses its upper end.
            int minIndex = startIndex < endIndex ? startIndex : endIndex;
            int maxIndex = startIndex < endIndex ? endIndex : startIndex;
            int count = 0;
            int index = 0;
            for(index = minIndex; index <= maxIndex; ++index) {
                if(count >= JALLETORConst.SelectPreviewCountMax) {
                    break;
                }
                if(ThumbnailList[index] != null) {
                    ThumbnailList[index].Selected = true;
                }
                ++count;
            }

            // Without focusStartImage, focus goes to endImage if it was reached, else to the lower
            // end. This reads endImage.Selected, so the selection must be cleared beforehand, as
            // MouseDown does, for it to mean within the cap.
            if(focusStartImage) {
                index = minIndex;
            } else {
                index = endImage.Selected ? endIndex : minIndex;
            }
            if(ThumbnailList[index] != null) {
                ThumbnailList[index].Focused = true;
                ThumbnailList[index].Selected = true;
            }
            FocusThumbnailData = ThumbnailList[index];
        }

        /// <summary>
        /// 元のレイアウトから設定を引き継ぐ
        /// </summary>
        /// <param name="baseLayout">引き継ぎ元のレイアウト</param>
        /// <param name="list">サムネイル画像のリスト</param>
        public void CopySettings(ref ILayout baseLayout, List<DSFImage> list) {
            if(baseLayout == null) {
                return;
            }

            // Copies state from the layout being replaced; enableMultiSelect is recomputed from
            // the current modes rather than copied.
            ThumbnailListCompleted = baseLayout.ThumbnailListCompleted;
            FocusThumbnailData = baseLayout.FocusThumbnailData;
            ClickMode = baseLayout.ClickMode;
            IsSettingSmallWindow = baseLayout.IsSettingSmallWindow;
            IsSettingCopyStamp = baseLayout.IsSettingCopyStamp;
            // クイックチェックモードや全画面切り替え表示時は複数選択不可
            enableMultiSelect = !DAPLayoutManager.Instance.IsSelectEditMode && !DAPLayoutManager.Instance.IsQuickCheckMode;
            IsSelectPreview = baseLayout.IsSelectPreview;
            IsPinCandidatePreview = baseLayout.IsPinCandidatePreview;
            // IsPinCandidatePreview is copied first, so the IsPinImageFocus setter can report a
            // change in pin mode.
            IsPinImageFocus = baseLayout.IsPinImageFocus;
            SetThumbanilDraw(thumbnailDraw);
            // The old layout gets an empty list without disposing, so the images move to this
            // layout with their thumbnails intact.
            baseLayout.SetThumbnailList(new List<DSFImage>(), false);
            SetThumbnailList(list, false);
        }

        /// <summary>
        /// 指定した座標の下にあるサムネイルを返す
        /// </summary>
        /// <param name="mousePoint">マウス座標</param>
        /// <param name="correctCenter">補正するかどうか</param>
        /// <param name="thumbnailDataList">マウスの下にあるサムネイル画像のリスト</param>
        /// <param name="pointInThumbnailImage">サムネイル画像の中のマウス座標</param>
        private void GetMousePointUnderImage(Point mousePoint, bool correctCenter, out DSFImage[] thumbnailDataList, out Point pointInThumbnailImage) {
            // thumbnailDataList always ends as an array of 0 or 1 image; pointInThumbnailImage is
            // Point.Empty unless the drawer accepts the point.
            thumbnailDataList = null;
            pointInThumbnailImage = Point.Empty;
            Point tmpPoint = Point.Empty;
            HitTestResult result = HitTestEx(mousePoint);
            if(result != null) {
                // サムネイルイメージつき
                Point hitTestPoint = mousePoint;
                Rectangle thumbnailRect = GetThumbnailRect(result.Index);
                hitTestPoint.Offset(-thumbnailRect.X, -thumbnailRect.Y);
                // The drawer turns the cell-local point into a point inside the image and can
                // reject it; correctCenter is passed through unchanged.
                if(!thumbnailDraw.GetPointInThumbnailImage(hitTestPoint, result.Image, correctCenter, out tmpPoint)) {
                    result = null;
                }
            }
            
            thumbnailDataList = result != null ? new DSFImage[] { result.Image } : new DSFImage[0];
            pointInThumbnailImage = tmpPoint;
        }

        /// <summary>
        /// サムネイルにDSFClickTypeが指定時に使用できるか判定する
        /// </summary>
        /// <param name="mousePoint">マウス座標</param>
        /// <param name="image">対象の画像</param>
        /// <param name="pointInThumbnailImage">サムネイル画像の中のマウス座標</param>
        /// <returns>使用可能かどうか</returns>
        private bool CanClickWhiteBalanceRGBGamma(Point mousePoint, out DSFImage image, out Point pointInThumbnailImage) {
            bool canClick = false;
            image = null;
            pointInThumbnailImage = Point.Empty;

            DSFImage[] thumbnailDataList = null;
            GetMousePointUnderImage(mousePoint, false, out thumbnailDataList, out pointInThumbnailImage);
            // Null when no image is under the point, in which case canClick stays false.
            image = thumbnailDataList.ElementAtOrDefault(0);
            if(image != null) {
                // ホワイトバランス、RGBガンマ調整時はインスクライブエリア内のみ対象にする。
                bool isInscribRect = false;
                Rectangle instcibeRect = Rectangle.Empty;
                Rectangle thumbnailRect = thumbnailDraw.GetScaledThumbnailImageRect(image);

                instcibeRect = image.GetCalcInstcibeThumbnailRect(thumbnailRect);
                // Checks, bounds inclusive, that the point lies in the inscribed area, with both
                // measured from the scaled image rectangle's origin, then makes the point relative
                // to that area. Example: image rect at (5, 10), inscribed area at (5, 30) size 100
                // x 60, point (40, 50): 0 <= 40 <= 100 and 20 <= 50 <= 80 pass, giving (40, 30).
                if(instcibeRect.Bottom - thumbnailRect.Y >= pointInThumbnailImage.Y && instcibeRect.Top - thumbnailRect.Y <= pointInThumbnailImage.Y
                    && instcibeRect.Right - thumbnailRect.X >= pointInThumbnailImage.X && instcibeRect.Left - thumbnailRect.X <= pointInThumbnailImage.X) {
                    isInscribRect = true;
                    pointInThumbnailImage.X = pointInThumbnailImage.X - (instcibeRect.X - thumbnailRect.X);
                    pointInThumbnailImage.Y = pointInThumbnailImage.Y - (instcibeRect.Y - thumbnailRect.Y);
                }

                if(isInscribRect) {
                    // WhiteBalance and ColorCalibration ask the image whether a white-balance
                    // click is allowed; every other mode asks about RGB/gamma.
                    if(ClickMode == DSFClickType.WhiteBalance || ClickMode == DSFClickType.ColorCalibration) {
                        canClick = image.CanClickWhiteBalance();
                    } else {
                        canClick = image.CanClickRGBGamma();
                    }
                }
            }

            return canClick;
        }

        /// <summary>
        /// シンポジション実行
        /// </summary>
        /// <param name="image">サムネイルに含まれる画像</param>
        /// <param name="pointInThumbnailImage">クロップエリア内でのマウス座標</param>
        /// <param name="isChanging">ドラッグ中フラグ</param>
        private void SetClickWhiteBalanceRGBGamma(DSFImage image, Point pointInThumbnailImage, bool isChanging) {
            if(image == null) {
                return;
            }

            // The point, already relative to the inscribed area, is scaled to full-image pixels by
            // full-area width over inscribed width; unlike MouseUp, no area offset is added. A
            // zero width sends nothing.
            Rectangle thumbnailSizeRect = DSFImage.CalcInstcibeRect(image.ThumbnailSize, thumbnailDraw.GetScaledThumbnailImageRect(image));
            if(thumbnailSizeRect.Width != 0) {
                Rectangle fullAreaRect = Rectangle.Empty;
                image.GetThumbnailArea(out fullAreaRect);
                float convertRatio = (float)fullAreaRect.Width / (float)thumbnailSizeRect.Width;
                Point imagePoint = pointInThumbnailImage.Multiplication(convertRatio);
                mainController.EventSetClickWhiteBalanceRGBGamma.Request(ClickMode, image, imagePoint, false, isChanging);
            }
        }

        /// <summary>
        /// ラバーバンドの描画
        /// </summary>
        /// <param name="g">グラフィックス</param>
        private void DrawRubberBand(Graphics g) {
            // Empty outside a drag, since MouseUp resets the rectangle.
            if(!this.rubberBandRect.IsEmpty) {
                g.FillRectangle(RubberBandBrush, this.rubberBandRect);
                g.DrawRectangle(RubberBandPen, this.rubberBandRect);
            }
        }

        /// <summary>
        /// ドラッグキャレットの描画
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="thumbnailRect">サムネイルの矩形領域</param>
        /// <param name="mousePos">マウス座標</param>
        /// <param name="index">サムネイルのインデックス</param>
        /// <param name="thumbnailCountX">サムネイルの表示数</param>
        /// <param name="insertIndex">挿入指定点</param>
        private void DrawInsertCaret(Graphics g, Rectangle thumbnailRect, Point mousePos, int index, int thumbnailCountX, out int insertIndex) {
            insertIndex = -2;
            Point dropTargetPos = mousePos;
            Rectangle leftRect = Rectangle.Empty;
            Rectangle rightRect = Rectangle.Empty;

            // Each half is widened by half a gap outward, so the gaps around a cell are split
            // between neighbours. Example: cell X 230, width 100, gap 10: left covers 225 to 280,
            // right 280 to 335. A point between rows hits neither and leaves -2.
            leftRect = new Rectangle(thumbnailRect.X,thumbnailRect.Y,thumbnailRect.Width / 2,thumbnailRect.Height);
            rightRect = new Rectangle(thumbnailRect.X + thumbnailRect.Width / 2, thumbnailRect.Y, thumbnailRect.Width / 2, thumbnailRect.Height);
            leftRect.X = leftRect.X - thumbnailLayoutInfo.ThumbnailSpaceSize.Width / 2;
            leftRect.Width = leftRect.Width + thumbnailLayoutInfo.ThumbnailSpaceSize.Width / 2;
            rightRect.Width = rightRect.Width + thumbnailLayoutInfo.ThumbnailSpaceSize.Width / 2;

            // The test uses view coordinates, but the caret is filled in the translated cell
            // coordinates: the left half puts it in the gap before the cell and inserts at index,
            // the right half in the gap after and inserts at index + 1.
            if(leftRect.Contains(dropTargetPos)) {
                g.FillRectangle(InsertCaretBrush, new Rectangle(-thumbnailLayoutInfo.ThumbnailSpaceSize.Width, 0, thumbnailLayoutInfo.ThumbnailSpaceSize.Width, thumbnailRect.Height));
                insertIndex = index;
            } else if(rightRect.Contains(dropTargetPos)) {
                g.FillRectangle(InsertCaretBrush, new Rectangle(thumbnailRect.Width, 0, thumbnailLayoutInfo.ThumbnailSpaceSize.Width, thumbnailRect.Height));
                insertIndex = index + 1;
            }
        }
    }
}
