/*
 * Draws a state's skin bitmap into a rectangle of any size using nine-slice scaling. Both the
 * source and the destination are cut at the four margins into a 3x3 grid, and each source cell is
 * drawn into the matching destination cell. Corners keep their pixel size, edge cells stretch
 * along one axis, and the center cell stretches along both. The caller's interpolation and
 * pixel-offset settings are saved before drawing and restored afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Theme.Painting
{
	/// <summary>
	/// スキン画像 (状態ごとに 1 枚) を、四隅を伸ばさずに描画先の矩形へ合わせて描くクラス。
	/// 画像は margins で 9 つに分け、四隅はそのまま、辺は一方向だけ、中央は両方向に伸ばす。
	/// </summary>
	public class DAPPaintController
	{
		/// <summary>状態ごとの画像 (null の状態は描かない)</summary>
		private readonly Bitmap[] bitmaps;

		/// <summary>画像のうち使う大きさ (左上から)</summary>
		private readonly Size imageSize;

		/// <summary>伸ばさない四辺の幅</summary>
		private readonly Padding margins;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="bitmaps">状態ごとの画像</param>
		/// <param name="imageSize">画像のうち使う大きさ</param>
		/// <param name="margins">伸ばさない四辺の幅</param>
		public DAPPaintController(Bitmap[] bitmaps, Size imageSize, Padding margins)
		{
			this.bitmaps = bitmaps ?? new Bitmap[0];
			this.imageSize = imageSize;
			this.margins = margins;
		}

		/// <summary>
		/// index 番目の画像を bounds に描く
		/// </summary>
		/// <param name="g">描画先</param>
		/// <param name="bounds">描画矩形</param>
		/// <param name="index">状態の番号</param>
		public void Draw(Graphics g, Rectangle bounds, int index)
		{
			if (g == null || index < 0 || index >= this.bitmaps.Length || this.bitmaps[index] == null)
			{
				return;
			}
			if (bounds.Width <= 0 || bounds.Height <= 0)
			{
				return;
			}

			Bitmap bitmap = this.bitmaps[index];
			// Only the top-left part of the bitmap, up to imageSize, is used. A smaller bitmap
			// caps the source at its own size.
			int srcWidth = Math.Min(this.imageSize.Width, bitmap.Width);
			int srcHeight = Math.Min(this.imageSize.Height, bitmap.Height);

			// 描画先が小さいときは四隅の幅を描画先に収まるだけにする
			int left = Math.Min(this.margins.Left, bounds.Width / 2);
			// The left margin gets at most half the width and the right margin whatever remains,
			// so the two corner columns never exceed the width. For example, a width of 10 with
			// margins of 8 and 8 gives left 5, right 5 and an empty middle column.
			int right = Math.Min(this.margins.Right, bounds.Width - left);
			int top = Math.Min(this.margins.Top, bounds.Height / 2);
			int bottom = Math.Min(this.margins.Bottom, bounds.Height - top);

			// Four cut positions per axis define the three columns and rows. The source cuts use
			// the clamped margins too, so the source corners shrink along with the destination
			// ones.
			int[] srcX = { 0, left, srcWidth - right, srcWidth };
			int[] srcY = { 0, top, srcHeight - bottom, srcHeight };
			int[] dstX = { bounds.Left, bounds.Left + left, bounds.Right - right, bounds.Right };
			int[] dstY = { bounds.Top, bounds.Top + top, bounds.Bottom - bottom, bounds.Bottom };

			InterpolationMode lastMode = g.InterpolationMode;
			PixelOffsetMode lastOffset = g.PixelOffsetMode;
			g.InterpolationMode = InterpolationMode.NearestNeighbor;
			g.PixelOffsetMode = PixelOffsetMode.Half;
			using (ImageAttributes attributes = new ImageAttributes())
			{
				// 伸ばした部分の端で隣の画素がにじまないようにする
				attributes.SetWrapMode(WrapMode.TileFlipXY);
				for (int row = 0; row < 3; row++)
				{
					for (int column = 0; column < 3; column++)
					{
						Rectangle src = Rectangle.FromLTRB(srcX[column], srcY[row], srcX[column + 1], srcY[row + 1]);
						Rectangle dst = Rectangle.FromLTRB(dstX[column], dstY[row], dstX[column + 1], dstY[row + 1]);
						// Empty cells are skipped. Examples are the middle column when left +
						// right equals the width, or a source cell turned inside out when the
						// bitmap is smaller than its margins.
						if (src.Width <= 0 || src.Height <= 0 || dst.Width <= 0 || dst.Height <= 0)
						{
							continue;
						}
						// This overload takes the source rectangle in pixels and applies the
						// wrap-mode attributes to each cell.
						g.DrawImage(bitmap, dst, src.X, src.Y, src.Width, src.Height, GraphicsUnit.Pixel, attributes);
					}
				}
			}
			g.InterpolationMode = lastMode;
			g.PixelOffsetMode = lastOffset;
		}
	}
}
