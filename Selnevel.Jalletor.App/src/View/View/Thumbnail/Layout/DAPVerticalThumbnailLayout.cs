/*
 * Lays thumbnails out in a single column that scrolls up and down. GetViewSize sizes the whole
 * column from the number of thumbnails and the cell size held by thumbnailDraw, and fixes the
 * column count at one. SizeChanged hands thumbnailDraw a square whose side is the canvas width,
 * and GetThumbnailCountX reports the column count that GetViewSize last stored.
 */
using System.Drawing;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.Layout
{
    /// <summary>
    /// DAPVerticalThumbnailLayoutクラス
    /// サムネイルの縦方向へのレイアウト実装クラス
    /// </summary>
    public class DAPVerticalThumbnailLayout : DAPThumbnailLayout
    {
        #region プロパティ定義

        /// <summary>
        /// サムネイルエリアのスクロールの方向
        /// </summary>
        public override DAPThumbnailScrollDirection ScrollDirection
        {
            get { return DAPThumbnailScrollDirection.Vertical; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// データと処理を集中管理するコントローラクラスを指定し、DAPVerticalThumbnailLayoutクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="mainController">データと処理を集中管理するコントローラクラスのオブジェクト。nullは指定しないでください。</param>
        public DAPVerticalThumbnailLayout(DAPController mainController)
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

                // Width holds one column: one cell, one gap and both margins.
                viewSize.Width = tbSize.Width + thumbnailLayoutInfo.ThumbnailSpaceSize.Width + (thumbnailLayoutInfo.ViewMarginSize.Width * 2);
                // Height is N cells plus N-1 gaps plus both margins, minus one; 4 thumbnails 80
                // high with gaps of 6 and margins of 4 give 320 + 18 + 8 - 1 = 345.
                viewSize.Height = tbSize.Height * this.ThumbnailList.Count
                                + thumbnailLayoutInfo.ThumbnailSpaceSize.Height * (this.ThumbnailList.Count - 1)
                                + thumbnailLayoutInfo.ViewMarginSize.Height * 2 - 1;
            }
            // This is always one column, and it is set even when thumbnailDraw is null and
            // viewSize stays empty.
            thumbnailCountX = 1;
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
                // The square side comes from the canvas width and is passed with
                // Orientation.Horizontal, the mirror of the horizontal layout, which takes its
                // side from the height.
                thumbnailDraw.SizeChanged(new Size(canvasSize.Width, canvasSize.Width), autoSize, Orientation.Horizontal);
            }
        }

        /// <summary>
        /// サムネイルが水平方向に表示される個数を返却します。
        /// </summary>
        /// <returns>サムネイルが水平方向に表示される個数</returns>
        public override int GetThumbnailCountX()
        {
            // Returns what GetViewSize last stored, which is 1 once it has run.
            return thumbnailCountX;
        }
        #endregion
    }
}
