/*
 * Draws one thumbnail cell for a simple grid. It fills the mount background, then draws an inner
 * border and an outer border, then the thumbnail and its overlay icons. The brush and pen depend
 * on focus and selection. The layout rectangles come from UpdateThumbnailRect, using the draw info
 * given to SetThumbnailDrawInfo, and are rebuilt on SizeChanged when auto sizing is on.
 * SetThumbnailDrawInfo must run before Draw, Contains or IntersectWith, because those read
 * mountRect. The rectangles are kept unscaled with the cell origin at (0,0) and are scaled only
 * when drawn or hit-tested.
 */
namespace Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw
{
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using Selnevel.Jalletor.App.Controller;
	using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
	using Selnevel.Jalletor.App.View.Layout;
	using Selnevel.Jalletor.Common.Utility;
	using Selnevel.Jalletor.Dsf.Image;

	/// <summary>
	/// Thumbnail drawer whose cell geometry is fixed by the draw info, and is the same for every
	/// image.
	/// </summary>
	public class DAPSimpleThumbnailDraw : DAPThumbnailDraw
	{
		public DAPSimpleThumbnailDraw( DAPController mainController ) : base( mainController )
		{
		}

		/// <summary>
		/// A null image draws nothing. Focus wins over selection. The selected look is only used
		/// outside select-edit and quick-check modes, so in those modes a selected image gets the
		/// normal background and border.
		/// </summary>
		public override void Draw( Graphics g, DSFImage image, int index, bool drawThumbnail, bool selectPreview )
		{
			if( image == null )
			{
				return;
			}

			if( image.Focused )
			{
				g.FillRectangle( MountFocusBrush, JALLETORUtility.Scale( mountRect ) );
			}
			else if( image.Selected && !DAPLayoutManager.Instance.IsSelectEditMode && !DAPLayoutManager.Instance.IsQuickCheckMode )
			{
				g.FillRectangle( MountSelectBrush, JALLETORUtility.Scale( mountRect ) );
			}
			else
			{
				g.FillRectangle( MountNormalBrush, JALLETORUtility.Scale( mountRect ) );
			}

			// 内側の枠を描画
			var innerBorderRect = mountRect;
			// Insets each side by the inner thickness and also trims the focus outer thickness
			// from the right and bottom. For example, with mount 100x120, inner 1 and focus outer
			// 2, the result is (1,1,96,116).
			innerBorderRect = new Rectangle(
				mountRect.X + JALLETORConst.ThumbnailInnerBorderThickness,
				mountRect.Y + JALLETORConst.ThumbnailInnerBorderThickness,
				mountRect.Width - ( JALLETORConst.ThumbnailInnerBorderThickness * 2 + JALLETORConst.ThumbnailFocusOuterBorderThickness ),
				mountRect.Height - ( JALLETORConst.ThumbnailInnerBorderThickness * 2 + JALLETORConst.ThumbnailFocusOuterBorderThickness ) );
			JALLETORUtility.DrawScaledRectangle( g, NormalInnerBorderPen, innerBorderRect );

			// 外側の枠を描画
			if( image.Focused )
			{
				var rect = mountRect;
				// Each state shrinks its own copy of mountRect by its own thickness, so focus,
				// selection and normal outlines can differ in width.
				rect.Size = rect.Size.Subtraction( JALLETORConst.ThumbnailFocusOuterBorderThickness );
				JALLETORUtility.DrawScaledRectangle( g, FocusOuterBorderPen, rect );
			}
			else if( image.Selected && !DAPLayoutManager.Instance.IsSelectEditMode && !DAPLayoutManager.Instance.IsQuickCheckMode )
			{
				var rect = mountRect;
				rect.Size = rect.Size.Subtraction( JALLETORConst.ThumbnailSelectOuterBorderThickness );
				JALLETORUtility.DrawScaledRectangle( g, SelectOuterBorderPen, rect );
			}
			else
			{
				var rect = mountRect;
				rect.Size = rect.Size.Subtraction( JALLETORConst.ThumbnailOuterBorderThickness );
				JALLETORUtility.DrawScaledRectangle( g, NormalOuterBorderPen, rect );
			}

			// When the thumbnail is not requested, only the background and borders are drawn.
			if( !drawThumbnail )
			{
				return;
			}

			this.DrawThumbnail( g, image );

			// Without a thumbnail, no icons or marks are drawn over the cell.
			if( !image.HasThumbnail )
			{
				return;
			}

			if( image.Selected )
			{
				var selectInnerBorderRect = imageRect;
				if( image.HasThumbnail )
				{
					// インナボーダー枠用に Rect を取得 ( 最大長を Thumbnail全体にし、縦横比＝サムネイル画像の比率 )
					selectInnerBorderRect = JALLETORUtility.CalcInscribeRect(
						image.ThumbnailSize.Height <= image.ThumbnailSize.Width ? imageHorizontalRect.Size : imageVerticalRect.Size,
						imageRect );
					// インナボーダー枠用に画面に出ているサムネイル画像の Rect を再計算
					selectInnerBorderRect = JALLETORUtility.CalcInscribeRect( image.ThumbnailSize, selectInnerBorderRect );
				}

				// SelectOuterBorderPen の ペンスタイルを Alignment.Center にしているので、外側と重なる 2pixel 分大きい Rect を使う。
				selectInnerBorderRect.Inflate( 2, 2 );
				selectInnerBorderRect.Width--; // 右端と左端の1px線が太くなってしまうため
				selectInnerBorderRect.Height--; // 上下の1px線が太くなってしまうため
				// The select-preview icon appears only on selected images that have a thumbnail.
				DrawSelectPreviewIcon( g, selectPreview );
			}

			// Icons are drawn in this order, so where two overlap the later one paints on top.
			DrawCheckmarkIcon( g, image );
			DrawHDRIcon( g, image );
			DrawRawBurstModeIcon( g, image );
			DrawRawMovieIcon( g, image );
			DrawCloudIcon( g, image );
			DrawAddRecipeIcon( g, image );
			DrawPinCandidateIcon( g, image );
			DrawRatingSmallIcon( g, image );
			DrawFileTypeIcon( g, image );
			DrawMovieUneditableIcon( g, image );

			// The edit mark is drawn last, above every icon.
			DrawEditMark( g, image );
		}

		/// <summary>
		/// The point must be in cell-local coordinates, because mountRect sits at (0,0). The image
		/// is not consulted, so every cell has the same hit area.
		/// </summary>
		public override bool Contains( Point pt, DSFImage image )
		{
			// 拡大率が1の時のサムネイルの最大サイズに拡大率(1)をかける
			var rect = JALLETORUtility.Scale( mountRect );
			return rect.Contains( pt );
		}

		/// <summary>
		/// The local copy holds the scaled mount area. The rect passed in must use the same
		/// cell-local, scaled coordinates.
		/// </summary>
		public override bool IntersectWith( Rectangle rect, DSFImage image )
		{
			var mountRect = JALLETORUtility.Scale( this.mountRect );
			return mountRect.IntersectsWith( rect );
		}

		/// <summary>
		/// Canvas size and orientation are ignored. Rectangles are recomputed only when auto sizing
		/// is on.
		/// </summary>
		public override void SizeChanged( Size canvasSize, bool autoSize, Orientation autoSizeOrientation )
		{
			if( !autoSize )
			{
				return;
			}

			this.UpdateThumbnailRect();
		}

		/// <summary>
		/// サムネイル表示情報を設定する。
		/// </summary>
		/// <param name="info">サムネイル表示情報。</param>
		public override void SetThumbnailDrawInfo( DAPThumbnailDrawInfo info )
		{
			this.thumbnailDrawInfo = info;
			this.UpdateThumbnailRect();
		}

		/// <summary>
		/// サムネイル関連の矩形情報を更新する。
		/// </summary>
		private void UpdateThumbnailRect()
		{
			// Example with rect margin 4x4, image 80x60 and image margin 2x2: thumbnailRect is
			// (4,4,84,64), mountRect is (0,0,92,72) and imageRect is (6,6,80,60).
			this.thumbnailRect = new Rectangle(
				this.thumbnailDrawInfo.ThumbnailRectMarginSize.Width,
				this.thumbnailDrawInfo.ThumbnailRectMarginSize.Height,
				this.thumbnailDrawInfo.ImageSize.Width + this.thumbnailDrawInfo.ImageMarginSize.Width * 2,
				this.thumbnailDrawInfo.ImageSize.Height + this.thumbnailDrawInfo.ImageMarginSize.Height * 2 );
			this.mountRect = new Rectangle(
				0,
				0,
				this.thumbnailRect.Width + this.thumbnailDrawInfo.ThumbnailRectMarginSize.Width * 2,
				this.thumbnailRect.Height + this.thumbnailDrawInfo.ThumbnailRectMarginSize.Height * 2 );
			this.imageRect = new Rectangle(
				this.thumbnailRect.X + this.thumbnailDrawInfo.ImageMarginSize.Width,
				this.thumbnailRect.Y + this.thumbnailDrawInfo.ImageMarginSize.Height,
				this.thumbnailDrawInfo.ImageSize.Width,
				this.thumbnailDrawInfo.ImageSize.Height );
			// This keeps the image area clear of an icon row at the top and bottom. With 16x16
			// icons and the example above it is (6,22,80,28), and it is used for thumbnails whose
			// height is at most their width.
			this.imageHorizontalRect = new Rectangle(
				this.imageRect.X,
				this.imageRect.Y + this.thumbnailDrawInfo.IconSize.Height,
				this.imageRect.Width,
				this.imageRect.Height - this.thumbnailDrawInfo.IconSize.Height * 2 );
			// This keeps the image area clear of an icon column on each side. In the same example
			// it is (22,6,48,60), and it is used for portrait thumbnails.
			this.imageVerticalRect = new Rectangle(
				this.imageRect.X + this.thumbnailDrawInfo.IconSize.Width,
				this.imageRect.Y,
				this.imageRect.Width - this.thumbnailDrawInfo.IconSize.Width * 2,
				this.imageRect.Height );
			// The info area has the same bounds as imageRect.
			this.infoRect = new Rectangle(
				this.thumbnailRect.X + this.thumbnailDrawInfo.ImageMarginSize.Width,
				this.thumbnailRect.Y + this.thumbnailDrawInfo.ImageMarginSize.Height,
				this.thumbnailDrawInfo.ImageSize.Width,
				this.thumbnailDrawInfo.ImageSize.Height );
		}

		/// <summary>
		/// Calls to this method are compiled only when DEBUG is defined. It tints the chosen image
		/// sub-area and the four corner icon slots with semi-transparent colours.
		/// </summary>
		[Conditional( "DEBUG" )]
		private void DebugDraw( Graphics g, DSFImage image, bool drawThumbnail )
		{
			if( drawThumbnail && image.HasThumbnail )
			{
				using( var brush = new SolidBrush( Color.FromArgb( 128, Color.White ) ) )
				{
					// Square or landscape thumbnails use the horizontal area, matching the choice
					// made in Draw.
					var imageSubRect = image.ThumbnailSize.Height <= image.ThumbnailSize.Width ? imageHorizontalRect : imageVerticalRect;
					g.FillRectangle( brush, JALLETORUtility.Scale( imageSubRect ) );
				}

				var iconRect = imageRect;
				iconRect.Width = thumbnailDrawInfo.IconSize.Width;
				iconRect.Height = thumbnailDrawInfo.IconSize.Height;
				// Moves the slot to the bottom-right corner of imageRect.
				iconRect.Offset( imageRect.Width - thumbnailDrawInfo.IconSize.Width, imageRect.Height - thumbnailDrawInfo.IconSize.Height );
				using( var brush = new SolidBrush( Color.FromArgb( 128, Color.Cyan ) ) )
				{
					g.FillRectangle( brush, JALLETORUtility.Scale( iconRect ) );
				}

				// The top-left slot keeps imageRect's origin.
				iconRect = imageRect;
				iconRect.Width = thumbnailDrawInfo.IconSize.Width;
				iconRect.Height = thumbnailDrawInfo.IconSize.Height;
				using( var brush = new SolidBrush( Color.FromArgb( 128, Color.Magenta ) ) )
				{
					g.FillRectangle( brush, JALLETORUtility.Scale( iconRect ) );
				}

				iconRect = imageRect;
				iconRect.Width = thumbnailDrawInfo.IconSize.Width;
				iconRect.Height = thumbnailDrawInfo.IconSize.Height;
				// Top-right slot.
				iconRect.X += imageRect.Width - iconRect.Width;
				using( var brush = new SolidBrush( Color.FromArgb( 128, Color.Green ) ) )
				{
					g.FillRectangle( brush, JALLETORUtility.Scale( iconRect ) );
				}

				iconRect = imageRect;
				iconRect.Width = thumbnailDrawInfo.IconSize.Width;
				iconRect.Height = thumbnailDrawInfo.IconSize.Height;
				// Bottom-left slot.
				iconRect.Offset( 0, imageRect.Height - thumbnailDrawInfo.IconSize.Height );
				using( var brush = new SolidBrush( Color.FromArgb( 128, Color.SkyBlue ) ) )
				{
					g.FillRectangle( brush, JALLETORUtility.Scale( iconRect ) );
				}
			}
		}
	}
}
