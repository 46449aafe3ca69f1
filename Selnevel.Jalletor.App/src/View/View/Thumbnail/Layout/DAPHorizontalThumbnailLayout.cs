/*
 * Lays thumbnails out in a single row that scrolls sideways. GetViewSize sizes the whole strip
 * from the number of thumbnails and the cell size held by thumbnailDraw, and records that each
 * thumbnail has its own column. SizeChanged hands thumbnailDraw a square whose side is the canvas
 * height. GetThumbnailCountX reports the column count that GetViewSize last stored.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.Layout
{
    /// <summary>
    /// DAPHorizontalThumbnailLayoutクラス
    /// サムネイルの横方向へのレイアウト実装クラス
    /// </summary>
    public class DAPHorizontalThumbnailLayout : DAPThumbnailLayout
    {
        #region プロパティ定義
        
        /// <summary>
        /// サムネイルエリアのスクロールの方向
        /// </summary>
        public override DAPThumbnailScrollDirection ScrollDirection
        {
            get { return DAPThumbnailScrollDirection.Horizontal; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コントローラクラスを指定し、DAPHorizontalThumbnailLayoutの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="mainController">データと処理を集中管理するコントローラクラスのオブジェクト。nullは指定しないでください。</param>
        public DAPHorizontalThumbnailLayout(DAPController mainController)
            : base(mainController)
        {
        }
        #endregion
        #region メソッド

        /// <summary>
        /// 指定したコントロールサイズを元に、DAPThumbnailView上に表示するサムネイルのサイズを算出します。
        /// </summary>
        /// <param name="controlSize">サムネイルを表示するDAPThumbnailViewのサイズ</param>
        /// <param name="scrollBarSize">垂直方向のスクロールバーが表示される場合の、スクロールバーの幅。水平方向にスクロールするレイアウトの場合は、水平方向のスクロールバーの高さを指定してください。</param>
        /// <returns>DAPThumbnailView全体の表示領域サイズ座標</returns>
        public override Size GetViewSize(Size controlSize, int scrollBarSize)
        {
            Size viewSize = Size.Empty;
            if (this.thumbnailDraw != null)
            {
                Size tbSize = thumbnailDraw.ThumbnailRectangle.Size;

                // Width is N cells plus N-1 gaps plus a margin on each side, minus one; 3
                // thumbnails 100 wide with gaps of 10 and margins of 5 give 300 + 20 + 10 - 1 =
                // 329.
                viewSize.Width = tbSize.Width * ThumbnailList.Count + thumbnailLayoutInfo.ThumbnailSpaceSize.Width * (ThumbnailList.Count - 1) + (thumbnailLayoutInfo.ViewMarginSize.Width * 2) - 1;
                // Height holds one row: one cell, one gap and both margins.
                viewSize.Height = tbSize.Height + thumbnailLayoutInfo.ThumbnailSpaceSize.Height + (thumbnailLayoutInfo.ViewMarginSize.Height * 2);
            }

            // This is set even when thumbnailDraw is null and viewSize stays empty, so after this
            // call the column count equals the list size.
            thumbnailCountX = ThumbnailList.Count;
            return viewSize;
        }

        /// <summary>
        /// サムネイルのサイズが変更された時に呼び出します。
        /// サイズの計算を行います
        /// </summary>
        /// <param name="canvasSize">サムネイルを表示するDAPThumbnailViewのサイズ</param>
        /// <param name="autoSize">m_ImageRectの自動サイズを有効にするか</param>
        public override void SizeChanged(Size canvasSize, bool autoSize)
        {
            if (null != this.thumbnailDraw)
            {
                // The square side comes from the canvas height and is passed with
                // Orientation.Vertical, so the thumbnails follow the fixed height of the row while
                // its width grows with the count.
                thumbnailDraw.SizeChanged(new Size(canvasSize.Height, canvasSize.Height), autoSize, Orientation.Vertical);
            }
        }

        /// <summary>
        /// サムネイルが水平方向に表示される個数を返却します。
        /// </summary>
        /// <returns>サムネイルが水平方向に表示される個数</returns>
        public override int GetThumbnailCountX()
        {
            // Returns what GetViewSize last stored, so GetViewSize must run first for this to
            // match the current list.
            return thumbnailCountX;
        }
        #endregion
    }
}
