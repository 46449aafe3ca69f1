/*
 * Arranges thumbnails in a grid that wraps into rows. GetViewSize works out how many columns fit
 * inside the control once margins, gaps and a vertical scroll bar's width are taken off. It then
 * gets the row count from the number of thumbnails and returns the total area those rows need. The
 * column count is kept in thumbnailCountX and returned by GetThumbnailCountX, so that value is
 * current only after GetViewSize has run. Cell size is read from thumbnailDraw and spacing from
 * thumbnailLayoutInfo.
 */
using System;
using System.Drawing;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.Layout
{
    /// <summary>
    /// DAPStandardThumbnailLayoutクラス
    /// サムネイルの標準的なレイアウト実装クラス
    /// </summary>
    public class DAPStandardThumbnailLayout : DAPThumbnailLayout
    {
        #region プロパティ定義

        /// <summary>
        /// サムネイルエリアのスクロールの方向
        /// </summary>
        public override DAPThumbnailScrollDirection ScrollDirection
        {
            get { return DAPThumbnailScrollDirection.Both; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// データと処理を集中管理するコントローラクラスを指定し、DAPStandardThumbnailLayoutクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="mainController">データと処理を集中管理するコントローラクラスのオブジェクト。nullは指定しないでください。</param>
        public DAPStandardThumbnailLayout(DAPController mainController)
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
            int tbCountX = 0;
            int tbCountY = 0;

            // The usable inner area is the control size with one margin taken off each side.
            Size lSize = new Size(controlSize.Width - (2 * thumbnailLayoutInfo.ViewMarginSize.Width), controlSize.Height - (2 * thumbnailLayoutInfo.ViewMarginSize.Height));

            // With no drawer or an empty list, both counts stay 0, viewSize stays Size.Empty and
            // thumbnailCountX becomes 0; the count check also keeps the row division below from
            // running on an empty list.
            if (this.thumbnailDraw != null && ThumbnailList.Count > 0)
            {
                Size tbSize = thumbnailDraw.ThumbnailRectangle.Size;
                Size spaceSize = thumbnailLayoutInfo.ThumbnailSpaceSize;

                //横にサムネイルが何個配置できるか
                tbCountX = (int)Math.Floor(
                                    (lSize.Width) / (double)(tbSize.Width));
                // Dividing the inner width by the cell width ignores gaps, so the result is an
                // upper bound. A result of zero or less is raised to one column; otherwise the
                // loop drops columns until the cells plus gaps fit.
                if (tbCountX <= 0)
                {
                    tbCountX = 1;
                }
                else
                {
                    // Each pass removes one column, and the inner check stops at one, so a cell
                    // wider than the area still gets one column and the row division never divides
                    // by zero.
                    while (tbSize.Width * tbCountX + spaceSize.Width * (tbCountX - 1) > (lSize.Width))
                    {
                        tbCountX--;

                        if (0 >= tbCountX)
                        {
                            tbCountX = 1;
                            break;
                        }
                    }
                }

                //縦に何個配置できるか
                tbCountY = (int)Math.Ceiling(ThumbnailList.Count / (double)tbCountX);

                //縦スクロールがでるか計算
                tbCountX = (int)Math.Floor(
                                    (lSize.Width - scrollBarSize) / (double)(tbSize.Width));
                // A second fit with scrollBarSize taken off the width, which leaves room for a
                // vertical scroll bar. Its counts replace those from the pass above and are the
                // ones used for the size. For example, inner width 330, cells 100, gaps 10 and a
                // bar of 17 leave 313; the floor gives 3, but 3 columns need 320, so the loop
                // drops to 2.
                if (tbCountX <= 0)
                {
                    tbCountX = 1;
                }
                else
                {
                    while (tbSize.Width * tbCountX + spaceSize.Width * (tbCountX - 1) > (lSize.Width - scrollBarSize))
                    {
                        tbCountX--;

                        if (0 >= tbCountX)
                        {
                            tbCountX = 1;
                            break;
                        }
                    }
                }

                //縦スクロールが出る場合は縦に何個配置できるか再計算
                tbCountY = (int)Math.Ceiling(ThumbnailList.Count / (double)tbCountX);

                // With 2 columns and 7 thumbnails the row count is Ceiling(7 / 2) = 4. Width is
                // then 2 cells, 1 gap and both margins, that is 200 + 10 + 2 margins.
                viewSize.Width = tbSize.Width * tbCountX + spaceSize.Width * (tbCountX - 1) + (thumbnailLayoutInfo.ViewMarginSize.Width * 2);
                // Height spans every row with gaps between rows and both margins, plus the scroll
                // bar size less one.
                viewSize.Height = tbSize.Height * tbCountY + spaceSize.Height * (tbCountY - 1) + (thumbnailLayoutInfo.ViewMarginSize.Height * 2) + scrollBarSize - 1;

                // When only one column fits, the width also gains the scroll bar size less one.
                if (tbCountX == 1)
                {
                    viewSize.Width += scrollBarSize - 1;
                }
            }
            // Stored so GetThumbnailCountX reports the column count that this layout used.
            thumbnailCountX = tbCountX;
            return viewSize;
        }

        /// <summary>
        /// サムネイルが水平方向に表示される個数を返却します。
        /// </summary>
        /// <returns>サムネイルが水平方向に表示される個数</returns>
        public override int GetThumbnailCountX()
        {
            return thumbnailCountX;
        }
        #endregion
    }
}
