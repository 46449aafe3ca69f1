/*
 * Draws one thumbnail cell: the image itself, a movie mount frame, AF-frame and crop outlines, and
 * status icons such as check marks, rating, HDR, RAW burst or movie, cloud state, recipe,
 * pin/candidate, lens, GPS, file type and edit mark. CreateThumbnailDraw picks a concrete subclass
 * by draw type, and subclasses supply Draw, hit testing, SizeChanged and SetThumbnailDrawInfo
 * while calling the protected helpers below. The helpers all read shared layout rectangles and
 * thumbnailDrawInfo. Its ThumbmailSizeIndex selects one entry from each six-entry position table,
 * and its bitmaps supply the icons. This class never assigns those rectangles after
 * initialization, so they stay Rectangle.Empty until a subclass sets them.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Settings = Selnevel.Jalletor.App.Properties.Settings;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw
{
	/// <summary>
	/// サムネイル表示を行います。
	/// </summary>
	public abstract class DAPThumbnailDraw : IThumbnailDraw
	{
		#region フィールド

		// Flag for Movie uneditable icon/text space
		private const int MovieUneditableIconSpace=1;

		/// <summary>
		/// DAPControllerクラスのインスタンス
		/// </summary>
		protected DAPController mainController;

		/// <summary>
		/// サムネイル表示情報を管理します。
		/// </summary>
		protected DAPThumbnailDrawInfo thumbnailDrawInfo = new DAPThumbnailDrawInfo();

		/// <summary>
		/// マウントを含めたサムネイル矩形(X, Y があるのですむ価値はなさそうなのですが常に0始まりです)
		/// </summary>
		protected Rectangle thumbnailRect = Rectangle.Empty;

		/// <summary>
		/// グリッド内のマウント描画位置
		/// </summary>
		protected Rectangle mountRect = Rectangle.Empty;

		/// <summary>
		/// 画像描画エリア。基本的にはmount領域の内側 margin分
		/// </summary>
		protected Rectangle imageRect = Rectangle.Empty;

		/// <summary>
		/// 画像情報を格納する領域。このエリアに星とかを表示する。
		/// </summary>
		protected Rectangle infoRect = Rectangle.Empty;

		/// <summary>
		/// 実際に画像を描画する領域。imageRectと同じ。
		/// </summary>
		protected Rectangle imageHorizontalRect = Rectangle.Empty;

		/// <summary>
		/// 実際に画像を描画する領域。imageRectと同じ。
		/// </summary>
		protected Rectangle imageVerticalRect = Rectangle.Empty;

		/// <summary>
		/// AFフレームを描画するかどうか
		/// </summary>
		public bool DrawAFFrame { get; set; }

		/// <summary>
		/// 真っ黒の矩形
		/// </summary>
		public Rectangle ThumbnailRectangle
		{
			// Recomputed on every read from mountRect, not thumbnailRect, so callers get the mount
			// area in the same scaled coordinates the drawing helpers use.
			get {
				return mountRect.Scale();
			}
		}

		/// <summary>
		/// クラウドアニメーション処理インデックス(1〜5)
		/// </summary>
		public int AnimationIndex { get; set; }

		#endregion

		#region 定数


		/// <summary>
		/// 文字列のデフォルトフォント
		/// </summary>
		protected static readonly string DefaultFontFamily = "Segoe UI";

		/// <summary>
		/// サムネイルの背景色(選択解除状態)
		/// </summary>
		protected static readonly Brush MountNormalBrush = new SolidBrush(JALLETORConst.ThumbnailBackgroundColor);

		/// <summary>
		/// サムネイルの背景色(フォーカス状態)
		/// </summary>
		protected static readonly Brush MountFocusBrush = new SolidBrush(JALLETORConst.ThumbnailFocusBackgroundColor);

		/// <summary>
		/// サムネイルの背景色(選択状態)
		/// </summary>
		protected static readonly Brush MountSelectBrush = new SolidBrush(JALLETORConst.ThumbnailSelectBackgroundColor);

		/// <summary>
		/// サムネイル画像の周囲の線
		/// </summary>
		protected static readonly Pen NormalInnerBorderPen = new Pen(JALLETORConst.ThumbnailInnerBorderColor, JALLETORConst.ThumbnailInnerBorderThickness);

		/// <summary>
		/// サムネイルの周囲の線(選択解除状態)
		/// </summary>
		protected static readonly Pen NormalOuterBorderPen = new Pen(JALLETORConst.ThumbnailOuterBorderColor, JALLETORConst.ThumbnailOuterBorderThickness);

		/// <summary>
		/// サムネイルの周囲の線(フォーカス状態)
		/// </summary>
		protected static readonly Pen FocusOuterBorderPen = new Pen(JALLETORConst.ThumbnailFocusOuterBorderColor, JALLETORConst.ThumbnailFocusOuterBorderThickness);

		/// <summary>
		/// サムネイルの周囲の線(選択状態)
		/// </summary>
		protected static readonly Pen SelectOuterBorderPen = new Pen(JALLETORConst.ThumbnailSelectOuterBorderColor, JALLETORConst.ThumbnailSelectOuterBorderThickness);

		/// <summary>
		/// AFフレームの描画に使うペン(通常)
		/// </summary>
		private static readonly Pen AFFrameNormalPen = new Pen(Color.Black);

		/// <summary>
		/// AFフレームの描画に使うペン(フォーカス)
		/// </summary>
		private static readonly Pen AFFrameFocusPen = new Pen(Color.Red);

		/// <summary>
		/// 仕上がる紙面の枠の描画に使うペン
		/// </summary>
		private static readonly Pen TrimingPen = Pens.White;

		/// <summary>
		/// 仕上がる紙面の枠の描画に使うペン
		/// </summary>
		private static readonly Pen TrimingShadowPen = Pens.Black;

		/// <summary>
		/// 文字列のフォーマット
		/// </summary>
		private static readonly StringFormat ExcludeStringFormat = new StringFormat(){ Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

		/// <summary>
		/// 除外時のフォント
		/// </summary>
		private static readonly Font ExcludeFont = new Font(DefaultFontFamily, 10.0f, FontStyle.Regular).CreateFixedPointFont();

		/// <summary>
		/// 除外時のブラシ(選択状態)
		/// </summary>
		private static readonly Brush ExcludeSelectedBrush = new SolidBrush(Color.FromArgb(0xF0, 0xF0, 0xF0));

		/// <summary>
		/// 除外時のブラシ(通常)
		/// </summary>
		private static readonly Brush ExcludeNormalBrush = new SolidBrush(Color.FromArgb(0xF0, 0xF0, 0xF0));

		/// <summary>
		/// 文字列のフォント
		/// </summary>
		private static readonly List<Font> InfoValueFontList = new List<Font>()
		{
			new Font(DefaultFontFamily, 7.0f, FontStyle.Regular),
			new Font(DefaultFontFamily, 8.0f, FontStyle.Regular),
			new Font(DefaultFontFamily, 9.0f, FontStyle.Regular),
			new Font(DefaultFontFamily, 9.0f, FontStyle.Regular),
			new Font(DefaultFontFamily, 9.0f, FontStyle.Regular),
			new Font(DefaultFontFamily, 9.0f, FontStyle.Regular),
		};

		/// <summary>
		/// ファイル名テキスト描画時のカラー(選択)
		/// </summary>
		private static readonly Color FileNameSelectedColor = Color.FromArgb(0xF0, 0xF0, 0xF0);

		/// <summary>
		/// ファイル名テキスト描画時のカラー(影)
		/// </summary>
		private static readonly Color FileNameShadowColor = Color.FromArgb(0x00, 0x00, 0x00);

		/// <summary>
		/// HDRアイコンの位置
		/// </summary>
		private static readonly List<Point> InfoAddHDRIconPointList = new List<Point>()
		{
			new Point(19, 7),   // Simple
			new Point(26, 9),   // Large
			new Point(26, 9),   // Medium
			new Point(26, 9),   // Small
			new Point(26, 9),   // Pervasive
			new Point(26, 9),   // Table
		};

		/// <summary>
		/// レンズアイコンの位置
		/// </summary>
		private static readonly List<Point> InfoAddLensIconPointList = new List<Point>()
		{
			new Point(4,  74),   // Simple
			new Point(4, 109),   // Large
			new Point(4, 151),   // Medium
			new Point(4, 235),   // Small
			new Point(4, 367),   // Pervasive
			new Point(4, 495),   // Table
		};

		/// <summary>
		/// ファイルタイプアイコンの位置
		/// </summary>
		private static readonly List<Point> InfoAddFileTypeIconPointList = new List<Point>()
		{
			new Point(4, 111),   // Simple
			new Point(4, 151),   // Large
			new Point(4, 193),   // Medium
			new Point(4, 277),   // Small
			new Point(4, 409),   // Pervasive
			new Point(4, 537),   // Table
		};

		/// <summary>
		/// File-type icon positions used by DrawFileTypeIcon when the controller reports the Simple
		/// draw type. Like the other tables it has six entries and is indexed by
		/// ThumbmailSizeIndex, so that index must stay within 0 to 5.
		/// </summary>
		private static readonly List<Point> InfoAddFileTypeSimpleIconPointList = new List<Point>()
		{
			new Point(4, 81),	// Simple
			new Point(4, 120),	// Large
			new Point(4, 162),	// Medium
			new Point(4, 246),	// Small
			new Point(4, 378),	// Persiva
			new Point(4, 506),	// Table
		};

		/// <summary>
		/// チェックマークアイコンの位置
		/// </summary>
		private static readonly List<Point> InfoAddCheckmarkIconPointList = new List<Point>()
		{
			new Point(4, 4),   // Simple
			new Point(4, 4),   // Large
			new Point(4, 4),   // Medium
			new Point(4, 4),   // Small
			new Point(4, 4),   // Pervasive
			new Point(4, 4),   // Table
		};

		/// <summary>
		/// レーティングアイコン(簡易)の位置
		/// </summary>
		private static readonly List<Point> InfoAddRatingSmallIconPointList = new List<Point>()
		{
			new Point(4, 74),   // Simple
			new Point(4, 109),   // Large
			new Point(4, 152),   // Medium
			new Point(4, 235),   // Small
			new Point(4, 367),   // Pervasive
			new Point(4, 495),   // Table
		};

		/// <summary>
		/// プレビューで選択の位置
		/// </summary>
		private static readonly List<Point> InfoAddSelectPreviewIconPointList = new List<Point>()
		{
			new Point(59, 4),   // Simple
			new Point(87, 4),   // Large
			new Point(129, 4),   // Medium
			new Point(213, 4),   // Small
			new Point(345, 4),   // Pervasive
			new Point(473, 4),   // Table
		};

		/// <summary>
		/// GPSアイコンの位置
		/// </summary>
		private static readonly List<Point> InfoAddGpsIconPointList = new List<Point>()
		{
			new Point(4,  94),   // Simple
			new Point(4, 134),   // Large
			new Point(4, 176),   // Medium
			new Point(4, 259),   // Small
			new Point(4, 393),   // Pervasive
			new Point(4, 519),   // Table
		};

		/// <summary>
		/// 編集マークの位置
		/// </summary>
		private static readonly List<Point> InfoAddEditMarkIconPointList = new List<Point>()
		{
			new Point(74,  90),   // Simple
			new Point(109, 127),   // Large
			new Point(151, 168),   // Medium
			new Point(235, 253),   // Small
			new Point(367, 385),   // Pervasive
			new Point(495, 513),   // Table
		};

		/// <summary>
		/// Edit-mark positions used by DrawEditMark when the controller reports the Simple draw
		/// type; the other table is used for every other type.
		/// </summary>
		private static readonly List<Point> InfoAddEditMarkIconSimplePointList = new List<Point>()
		{
			new Point(74, 74),	   // Simple
			new Point(109, 109),   // Large
			new Point(151, 151),   // Medium
			new Point(235, 235),   // Small
			new Point(367, 367),   // Pervasive
			new Point(495, 495),   // Table
		};

		/// <summary>
		/// RAWバーストモードアイコンの位置
		/// </summary>
		private static readonly List<Point> InfoAddRawBurstModeIconPointList = new List<Point>()
		{
			new Point(19, 74),   // Simple
			new Point(26, 109),   // Large
			new Point(26, 151),   // Medium
			new Point(26, 235),   // Small
			new Point(26, 367),   // Pervasive
			new Point(26, 495),   // Table
		};

		/// <summary>
		/// RAW動画アイコンの位置
		/// </summary>
		private static readonly List<Point> InfoAddRawMovieIconPointList = new List<Point>()
		{
			new Point(19, 74),   // Simple
			new Point(26, 109),   // Large
			new Point(26, 151),   // Medium
			new Point(26, 235),   // Small
			new Point(26, 367),   // Pervasive
			new Point(26, 495),   // Table
		};

		/// <summary>
		/// レシピ追加アイコンの位置
		/// </summary>
		private static readonly List<Point> InfoAddPecipeIconPointList = new List<Point>()
		{
			new Point(74,  4),   // Simple
			new Point(109, 4),   // Large
			new Point(151, 4),   // Medium
			new Point(235, 4),   // Small
			new Point(367, 4),   // Pervasive
			new Point(495, 4),   // Table
		};

		/// <summary>
		/// ピン採用アイコンの位置
		/// </summary>
		private static readonly List<Point> InfoPinCandidateIconPointList = new List<Point>()
		{
			new Point(59,  4),   // Simple
			new Point(87,  4),   // Large
			new Point(129, 4),   // Medium
			new Point(213, 4),   // Small
			new Point(345, 4),   // Pervasive
			new Point(473, 4),   // Table
		};

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mainController">
		/// DAPControllerクラスのインスタンス
		/// </param>
		protected DAPThumbnailDraw(DAPController mainController)
		{
			// The controller is used later for thumbnail creation requests, draw-type queries,
			// cloud-box state and the movie preview mode, so it must not be null when those paths
			// run.
			this.mainController = mainController;
		}

		/// <summary>
		/// 描画タイプに応じたサムネイル描画クラスを生成します。
		/// </summary>
		/// <param name="type">サムネイルの描画タイプ</param>
		/// <param name="controller">DAPControllerクラスのインスタンス</param>
		/// <returns>サムネイル描画クラス</returns>
		public static IThumbnailDraw CreateThumbnailDraw(DAPThumbnailDrawType type, DAPController controller)
		{
			// Maps each known draw type to its subclass. Any other value falls back to the mount
			// layout, so the method never returns null.
			IThumbnailDraw thumbnailDraw = null;
			switch (type)
			{
				case DAPThumbnailDrawType.Simple:
					thumbnailDraw = new DAPSimpleThumbnailDraw(controller);
					break;
				case DAPThumbnailDrawType.Mount:
					thumbnailDraw = new DAPMountThumbnailDraw(controller);
					break;
				case DAPThumbnailDrawType.Detail:
					thumbnailDraw = new DAPDetailThumbnailDraw(controller);
					break;
				case DAPThumbnailDrawType.Table:
					thumbnailDraw = new DAPTableThumbnailDraw(controller);
					break;
				default:
					thumbnailDraw = new DAPMountThumbnailDraw(controller);
					break;
			}
			return thumbnailDraw;
		}

		#endregion

		#region IThumbnailDraw の実装

		/// <summary>
		/// サムネイルを描画する
		/// </summary>
		/// <param name="g">描画先のグラフィックス</param>
		/// <param name="image">描画するイメージ</param>
		/// <param name="index">描画する色を決定するインデックス</param>
		/// <param name="drawThumbnail">サムネイルを描画するかどうか</param>
		/// <param name="selectPreview">プレビューで非表示選択を表示するかどうか</param>
		public abstract void Draw(Graphics g, DSFImage image, int index, bool drawThumbnail, bool selectPreview);

		/// <summary>
		/// Hit tests are left to each layout. GetPointInThumbnailImage below is a separate,
		/// overridable test against the image area only.
		/// </summary>
		public abstract bool Contains(Point pt, DSFImage image);

		public abstract bool IntersectWith(Rectangle rect, DSFImage image);

		/// <summary>
		/// サムネイルのサイズが変ったときの処理を行います。
		/// </summary>
		/// <param name="canvasSize">描画先canvasのサイズ</param>
		/// <param name="autoSize">サイズが変更可能かどうか</param>
		/// <param name="autoSizeOrientation">autoSizeがtrueのとき縦横どちらのサイズを固定するかどうか</param>
		public abstract void SizeChanged(Size canvasSize, bool autoSize, Orientation autoSizeOrientation);

		public abstract void SetThumbnailDrawInfo(DAPThumbnailDrawInfo info);

		/// <summary>
		/// check point がサムネイル画像の上にあるかどうかを判定します。
		/// </summary>
		/// <param name="checkPoint">判定を行うポイント</param>
		/// <param name="image">判定を行う画像</param>
		/// <param name="correctCenter">
		/// サムネイル画像以外が点指定された場合に、
		/// サムネイル画像の中央を返す場合はtrue。
		/// サムネイル画像の中央を返さない場合はfalse。
		/// </param>
		/// <param name="pointInThumbnailImage">
		/// サムネイル画像上の座標を返します。
		/// correctCenter がtrueのとき、サムネイル画像上の座標が点指定された場合、
		/// 点指定されたサムネイル画像上の座標を返し、
		/// サムネイル画像以外が点指定された場合は、
		/// サムネイル画像の中央を返します。
		/// correctCenter がfalseのとき、サムネイル画像上の座標が
		/// 点指定された場合は、点指定されたサムネイル画像上の座標を返し、
		/// サムネイル画像以外が点指定された場合は、点指定された座標を返します。
		/// </param>
		/// <returns>サムネイル画像の上の場合はtrue。サムネイル画像以外はfalse。</returns>
		public virtual bool GetPointInThumbnailImage(Point checkPoint, DSFImage image, bool correctCenter, out Point pointInThumbnailImage)
		{
			// サムネイル画像上の座標を算出
			pointInThumbnailImage = checkPoint;
			// pointInThumbnailImage was already set to checkPoint, so a null image leaves the
			// caller's point unchanged and reports no hit.
			if (image == null)
			{
				return false;
			}
			// Height <= Width counts as horizontal, so a square thumbnail uses
			// imageHorizontalRect. GetScaledThumbnailImageRect and DrawThumbnail use the same tie
			// rule, and the three must agree or hits and drawing would disagree for square images.
			Rectangle rect = Rectangle.Empty;
			// サムネイル画像の縦横比から、使用するdstRectを決定
			if (image.ThumbnailSize.Height <= image.ThumbnailSize.Width)
			{
				rect = JALLETORUtility.CalcInscribeRect(imageHorizontalRect.Size, imageRect);
			}
			else
			{
				rect = JALLETORUtility.CalcInscribeRect(imageVerticalRect.Size, imageRect);
			}
			// dstRectはソフト上で決められた画像エリア相対の座標のため、
			// 拡大倍率を考慮した座標へと変換
			rect = rect.Scale();
			// Makes the point relative to the image's top-left corner. For example, checkPoint
			// (120, 80) with rect at (100, 50) becomes (20, 30). Points left of or above the image
			// give negative values.
			pointInThumbnailImage.Offset(-rect.X, -rect.Y);

			// サムネイル画像以外のところをクリックしてるかどうか
			bool thumbnailRegion = thumbnailRect.Scale().Contains(checkPoint);
			// サムネイル画像内をクリックしているかどうか
			bool imageRegion = rect.Contains(checkPoint);

			// With correctCenter, the result is a hit on the whole scaled thumbnailRect. A click
			// inside the cell but outside the image is replaced by the image centre, e.g. (80, 60)
			// for a 160x120 rect. A click outside the cell keeps its offset coordinates and
			// returns false.
			if (correctCenter)
			{
				// サムネイル以外をクリックしている場合は、サムネイル中央を座標とする
				if (thumbnailRegion && !imageRegion)
				{
					pointInThumbnailImage = new Point(
						rect.Width / 2, rect.Height / 2);
				}

				return (thumbnailRegion);
			}
			else
			{
				// Without correctCenter, only the image rectangle counts, and the offset
				// coordinates are returned whether or not it was hit.
				return imageRegion;
			}
		}

		/// <summary>
		/// 座標からサムネイル画像矩形へのポインタを返す
		/// </summary>
		/// <param name="image">サムネイル画像</param>
		/// <returns>サムネイル画像矩形</returns>
		public Rectangle GetThumbnailImageRect(DSFImage image)
		{
			// With no image there is no orientation to test, so the horizontal rectangle serves as
			// a default.
			if (image == null)
			{
				// ダミーに水平方向採用
				return (imageHorizontalRect);
			}

			// Strictly greater means portrait; square images take the horizontal branch, matching
			// the <= tests used elsewhere in this class.
			if (image.ThumbnailSize.Height > image.ThumbnailSize.Width)
			{
				return (imageVerticalRect);
			}
			else
			{
				return (imageHorizontalRect);
			}
		}

		/// <summary>
		/// 画像に対応するスケーリングした画像矩形情報へのポインタを返す
		/// </summary>
		/// <param name="image">対応する画像</param>
		/// <returns>スケール処理した画像の矩形サイズ、座標</returns>
		public Rectangle GetScaledThumbnailImageRect(DSFImage image)
		{
			if (image == null)
			{
				return (imageHorizontalRect.Scale());
			}
			else
			{
				// Same orientation rule as GetThumbnailImageRect, but the chosen rectangle is
				// returned after Scale() for use in scaled coordinates.
				return (image.ThumbnailSize.Height <= image.ThumbnailSize.Width ? imageHorizontalRect : imageVerticalRect).Scale();
			}
		}

		/// <summary>
		/// 描画条件を指定した描画間でコピーする
		/// </summary>
		/// <param name="baseDraw"></param>
		public void CopySettings(IThumbnailDraw baseDraw)
		{
			// A null source leaves the current settings as they are.
			if (baseDraw == null)
			{
				return;
			}

			// DrawAFFrame is the only setting carried over between draw objects, e.g. when the
			// layout type changes.
			DrawAFFrame = baseDraw.DrawAFFrame;
		}
		#endregion

		#region Protected メソッド

		/// <summary>
		/// クリップを設定して、画像リソースを使用して描画する
		/// </summary>
		/// <param name="g">描画先</param>
		/// <param name="resource">使用されるリソース</param>
		/// <param name="resourceRect">クリップ範囲</param>
		protected void DrawImage(Graphics g, Image resource, Rectangle resourceRect)
		{
			// Clips to the scaled destination so an oversized bitmap cannot paint outside its
			// slot. The source rectangle is the top-left resourceRect.Size pixels of the resource,
			// drawn in pixel units into the scaled destination.
			using (Region clipedRegion = new Region(resourceRect.Scale()))
			{
				// The previous clip is saved and restored afterwards, otherwise every later
				// drawing step on g would stay confined to this icon's rectangle.
				var prev = g.Clip;
				g.Clip = clipedRegion;
				g.DrawImage(resource, resourceRect.Scale(), new Rectangle(Point.Empty, resourceRect.Size), GraphicsUnit.Pixel);
				g.Clip = prev;
			}
		}

		/// <summary>
		/// サムネイルを描画する
		/// </summary>
		/// <param name="g">描画先グラフィックス</param>
		/// <param name="image">描画するイメージ</param>
		protected virtual void DrawThumbnail(Graphics g, DSFImage image)
		{
			// A null image draws nothing and makes no thumbnail request.
			if (image == null)
			{
				return;
			}

			// 描画画像サイズの取得
			int imageSize = Math.Max(imageRect.Width, imageRect.Height);

			// サムネイルが存在する場合は描画
			if (image.HasThumbnail)
			{
				// サムネイルサイズを確認し、
				// 必要な場合は再作成の予約を行います
				if (JALLETORUtility.IsImageAppropriateSize(imageSize, image.ThumbnailSize, image.RequestSize.Width))
				{
					// When the size check returns true, a new thumbnail of imageSize is requested
					// through the controller, but this paint still continues with the current
					// thumbnail.
					mainController.EventCreateThumbnailImage.Request(image, imageSize);
				}

				// drawingRect receives, through the out parameter, the area the thumbnail was
				// actually drawn into. That area is then passed to DrawThumbnailOverlayInfo.
				Rectangle drawingRect = Rectangle.Empty;
				// Movies are drawn into ImageThumbnailHRect or ImageThumbnailVRect from the draw
				// info rather than into the cell's own image rectangles.
				if (image.ThumbnailSize.Height <= image.ThumbnailSize.Width) // 横のときは <=
				{
					// 横向き画像を即写真立てに合わせて描画する
					if (!image.IsMovieFile)
					{
						image.DrawThumbnail(g, imageHorizontalRect, out drawingRect);
					}
					else
					{
						var rect = thumbnailDrawInfo.ImageThumbnailHRect;
						image.DrawThumbnail(g, rect, out drawingRect);
					}

					// The movie mount is drawn after the image so its frame lies on top. For
					// non-movies GetMovieMountBitmap returns null and nothing is drawn.
					DrawMovieMount(g, image, drawingRect, true);
				}
				else
				{
					// 縦向き画像を即写真立てに合わせて描画する
					if (!image.IsMovieFile)
					{
						image.DrawThumbnail(g, imageVerticalRect, out drawingRect);
					}
					else
					{
						var rect = thumbnailDrawInfo.ImageThumbnailVRect;
						image.DrawThumbnail(g, rect, out drawingRect);
					}

					// Same as the horizontal branch, but with the vertical rectangles and the
					// vertical mount bitmap.
					DrawMovieMount(g, image, drawingRect, false);
				}

				// Thumbnailの上に表示するInformationを表示する
				DrawThumbnailOverlayInfo(g, image, drawingRect);
			}
			// サムネイルが存在しない場合は、
			// サムネイル作成予約を行う
			else if(!image.ThumbnailImageRequested)
			{
				// Reached only when no thumbnail exists and ThumbnailImageRequested is false. The
				// file parse is requested before the thumbnail creation, and the flag check keeps
				// this branch from issuing requests while one is already flagged.
				image.RequestParseFile();
				mainController.EventCreateThumbnailImage.Request(image, imageSize);
			}
		}

		/// <summary>
		/// 画像情報を描画する
		/// </summary>
		/// <param name="g">描画先のグラフィックス</param>
		/// <param name="image">描画するイメージ</param>
		protected virtual void DrawInfoValue(Graphics g, DSFImage image)
		{
			// Draws up to three shooting values right-aligned near the lower right of the image,
			// each as a dark shadow with light text on top.
			if (image == null)
			{
				return;
			}

			float infoFontSize = JALLETORFont.DefaultUIFont.Size;
			var offsetTopHeight = 0;
			// A 3-unit line gap, scaled vertically below; it separates the value lines and also
			// enters offsetTopHeight.
			int margin = 3;
			// 行の余白
			margin = (int)JALLETORUtility.ScaleY(margin);
			infoFontSize = (int)JALLETORUtility.ScaleY(infoFontSize);

			// The whole overlay is switched off by this user setting.
			if (!Settings.Default.PreviewPropatyDisplayThumbnailMount)
			{
				return;
			}

			//Thumbnailのサイズが小さい時はshoot valueを表示しない
			if (thumbnailDrawInfo.ThumbmailSizeIndex < 2)
			{
				return;
			}
			// The font size now comes from the per-size font table, replacing the scaled UI font
			// size. offsetTopHeight reserves three text lines plus two gaps; with a 9 pt font and
			// a margin of 3 it is 27 + 6 = 33.
			infoFontSize = InfoValueFontList[thumbnailDrawInfo.ThumbmailSizeIndex].Size;
			offsetTopHeight = (int)infoFontSize * 3 + margin * 2;

			// 表示するプロパティ
			List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
			// Three property tags are requested, and the values are drawn in the order the
			// returned list gives them.
			List<uint> propertyTagList = new List<uint>();
			propertyTagList.Add(266u);
			propertyTagList.Add(265u);
			propertyTagList.Add(268u);

			// プロパティ取得
			image.GetExifInfoEx(propertyTagList, out list);

			// 描画領域決定
			Rectangle dstRect = imageRect;

			// The block starts offsetTopHeight plus half an icon above the image bottom, so the
			// lines stack upward into the image. With imageRect (10, 10, 200, 150), 16x16 icons
			// and offset 33: Y = 10 + 150 - 8 - 33 = 119.
			dstRect.Y += imageRect.Height - (thumbnailDrawInfo.IconSize.Height / 2) - offsetTopHeight;    // イメージの下から
			// The box is three icon widths wide and right-aligned to the image: with the example
			// numbers X = 10 + 200 - 48 = 162 and Width = 48.
			dstRect.X += imageRect.Width - thumbnailDrawInfo.IconSize.Width * 3;
			dstRect.Width = thumbnailDrawInfo.IconSize.Width * 3; // イメージの幅へ
			dstRect.Height = thumbnailDrawInfo.IconSize.Height;

			using (StringFormat format = new StringFormat())
			{
				// Right alignment keeps the values flush with the image edge, and ellipsis
				// trimming cuts values longer than the three-icon width.
				format.Alignment = StringAlignment.Far;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;

				// 影文字と通常文字を一度に描画する
				for (int textStyleIndex = 0; textStyleIndex < 2; textStyleIndex++)
				{
					// Pass 0 uses the shadow colour and pass 1 the light text colour.
					Color txtcolor = Color.Black;
					if (textStyleIndex == 0)
					{
						txtcolor = FileNameShadowColor;
					}
					else
					{
						txtcolor = FileNameSelectedColor;
					}

					// 黒文字を先に描画
					Rectangle tmprect = dstRect;
					// Each value takes one line, and Y advances by the font size plus the margin,
					// so three values occupy roughly offsetTopHeight.
					for (int infoIndex = 0; infoIndex < list.Count; infoIndex++)
					{
						Font font = InfoValueFontList[thumbnailDrawInfo.ThumbmailSizeIndex].CreateFixedPointFont(false);
						g.DrawScaledString(list[infoIndex].Value, font, txtcolor, dstRect, format);
						dstRect.Y += (int)infoFontSize + margin;
					}

					// 座標の準備
					dstRect = tmprect;
					// Returning to the start and shifting one unit up-left means the light text of
					// pass 1 sits one unit up-left of its shadow, so the shadow shows down-right.
					dstRect.X -= 1;
					dstRect.Y -= 1;
				}
			}
		}

		/// <summary>
		/// Overlays AF frames and the user crop outline on a thumbnail that has already been drawn.
		/// dstRect is the area the thumbnail actually occupies and bounds the crop frame.
		/// </summary>
		private void DrawThumbnailOverlayInfo(Graphics g, DSFImage image, Rectangle dstRect)
		{
			if (image == null)
			{
				return;
			}

			// 検出AFフレームの情報を取得する
			List<DSFAFFrameInfo> afInfoList = image.GetAFFrameInfo();
			// AF geometry is only computed when at least one AF frame exists. A zero-size
			// thumbnail area returns from the whole method, so the crop frame below is then
			// skipped too.
			if ((afInfoList != null) && (afInfoList.Count > 0))
			{
				var thumbnailArea = image.GetThumbnailAreaFromAFFrameInfo();
				if ((thumbnailArea.Width == 0) || (thumbnailArea.Height == 0))
				{
					return;
				}
				// The drawn image area is fitted inside the horizontal or vertical image
				// rectangle, chosen by the orientation of the first AF frame's display area.
				Rectangle drawingRect = JALLETORUtility.CalcInscribeRect(
				image.ThumbnailSize, afInfoList[0].ThumbnailDisplayArea.Height <= afInfoList[0].ThumbnailDisplayArea.Width ? imageHorizontalRect : imageVerticalRect);

				// 描画位置を調整する
				// 縮小率の計算
				float ratio = (float)drawingRect.Width / (float)thumbnailArea.Width;

				// オフセット位置の調整
				drawingRect.X -= thumbnailArea.Location.Multiplication(ratio).X;
				// The ratio is drawn width divided by thumbnail area width, and drawingRect is
				// moved back by the area's location scaled by it. For example, width 160 over 320
				// gives 0.5, and an area location (40, 20) moves the origin by (-20, -10).
				drawingRect.Y -= thumbnailArea.Location.Multiplication(ratio).Y;

				// 必要なら検出AFフレーム描画
				if (DrawAFFrame)
				{
					// The geometry above is computed even when AF frames are turned off, but
					// drawing happens only when DrawAFFrame is set.
					DrawAFFrameInfo(g, image, ratio, drawingRect.Location);
				}
			}

			// ユーザー設定切り取り範囲を表示
			DSFUserSetImageCropInfo userSetCropInfo = image.GetUserSetImageCropInfo();
			// A crop outline needs both crop info and a non-empty thumbnail area; an empty area
			// also ends the method here.
			if (userSetCropInfo != null)
			{
				var thumbnailArea = image.GetThumbnailAreaFromUserSetImageCropInfo();
				if ((thumbnailArea.Width == 0) || (thumbnailArea.Height == 0))
				{
					return;
				}
				Rectangle drawingRect = JALLETORUtility.CalcInscribeRect(
				image.ThumbnailSize, userSetCropInfo.ThumbnailDisplayArea.Height <= userSetCropInfo.ThumbnailDisplayArea.Width ? imageHorizontalRect : imageVerticalRect);

				// Width and height get separate ratios because the crop rectangle is scaled on
				// each axis; 160x120 drawn over a 320x240 area gives 0.5 and 0.5.
				float ratioWidth = (float)drawingRect.Width / (float)thumbnailArea.Width;
				float ratioHeight = (float)drawingRect.Height / (float)thumbnailArea.Height;

				drawingRect.X -= thumbnailArea.Location.Multiplication(ratioWidth).X;
				drawingRect.Y -= thumbnailArea.Location.Multiplication(ratioHeight).Y;

				// 仕上範囲枠表示
				DrawTrimingInfo(g, image, ratioWidth, ratioHeight, drawingRect, dstRect);
			}
			}

		/// <summary>
		/// サムネイルに検出AFフレームを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		/// <param name="ratio">描画倍率</param>
		/// <param name="offset">描画位置</param>
		private void DrawAFFrameInfo(Graphics g, DSFImage image, float ratio, Point offset)
		{
			// Movies, unsupported files and invalid images never get AF frames, even when the
			// caller computed an offset for them.
			if (image == null ||
				image.IsMovieFile ||
				!image.IsSupportedFile ||
				image.IsInvalidImage)
			{
				return;
			}

			// 検出AFフレームの情報を取得する
			List<DSFAFFrameInfo> afFrameInfoList = image.GetAFFrameInfo();
			if ((afFrameInfoList == null) || (afFrameInfoList.Count <= 0))
			{
				return;
			}

			var thumbnailArea = image.GetThumbnailAreaFromAFFrameInfo();
			// Only frames whose four corners all lie inside the thumbnail area are kept. Ordering
			// by IsFocus puts false before true, so focused frames are drawn last and end on top
			// in red.
			var targetAfList = afFrameInfoList.Where(i => (
				thumbnailArea.Contains(i.Points[0]) &&
				thumbnailArea.Contains(i.Points[1]) &&
				thumbnailArea.Contains(i.Points[2]) &&
				thumbnailArea.Contains(i.Points[3])))
				.OrderBy(i => i.IsFocus);

			// キャンパスを初期状態に戻す
			var prev = g.Transform;
			// Translation then scaling maps AF points from thumbnail-area coordinates onto the
			// drawn image: a point p lands at offset + p * ratio.
			try
			{
				// 変換行列の策定
				offset = offset.Scale(false);
				g.TranslateTransform(offset.X, offset.Y);
				g.ScaleTransform(ratio, ratio);

				foreach (var info in targetAfList)
				{
					// The pen width is divided by ratio so it is about one unit wide after
					// ScaleTransform; at ratio 0.5 the pen is 2 wide before the transform. The
					// colour comes from the static pen's brush.
					var pen = new Pen((info.IsFocus ? AFFrameFocusPen : AFFrameNormalPen).Brush, 1.0f / ratio);
					// Repeating the first corner closes the four-sided outline.
					g.DrawScaledLines(pen, new Point[] { info.Points[0], info.Points[1], info.Points[2], info.Points[3], info.Points[0] });
				}
			}
			finally
			{
				// Restoring in finally means an exception while drawing cannot leave the scale and
				// translation on g for later drawing.
				g.Transform = prev;
			}
		}

		/// <summary>
		/// サムネイルにトリミング情報を描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		/// <param name="ratioW">描画倍率 横</param>
		/// <param name="ratioH">描画倍率 縦</param>
		/// <param name="imageRect">サムネイル矩形</param>
		/// <param name="dstRect">描画位置</param>
		private void DrawTrimingInfo(Graphics g, DSFImage image, float ratioW, float ratioH, Rectangle imageRect, Rectangle dstRect)
		{
			// A non-positive ratio would collapse or flip the crop rectangle, so nothing is drawn.
			if (image == null ||
				ratioW <= 0 ||
				ratioH <= 0)
			{
				return;
			}

			DSFUserSetImageCropInfo imageCropInfo = image.GetUserSetImageCropInfo();
			// Nothing is drawn only when the image is not marked cropped and the crop area equals
			// the full view size. A crop flag or a differing area both lead to an outline.
			if (!imageCropInfo.IsImageCropped && imageCropInfo.ImageCropArea.Width == imageCropInfo.FullviewSize.Width && imageCropInfo.ImageCropArea.Height == imageCropInfo.FullviewSize.Height)
			{
				return;
			}

			// 縮尺の適用
			Rectangle cropRect = imageCropInfo.ImageCropArea.Ratio(ratioW, ratioH);

			// 画像の配置位置を適用
			cropRect.Offset(imageRect.X, imageRect.Y);

			// 画像からハミ出さないよう補正
			cropRect = cropRect.CorrectInRect(dstRect);

			// GDI+ outlines cover width + 1 and height + 1 pixels, so shrinking by one keeps the
			// right and bottom edges inside the corrected rectangle.
			cropRect.Width -= 1;
			cropRect.Height -= 1;

			// 影
			cropRect.Offset(1, 1);
			// A black copy one unit down-right is drawn first, then the white frame on top, so the
			// outline stays visible on light and dark images.
			g.DrawScaledRectangle(TrimingShadowPen, cropRect);
			cropRect.Offset(-1, -1);
			g.DrawScaledRectangle(TrimingPen, cropRect);
		}

		/// <summary>
		/// サムネイルにチェックマークアイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawCheckmarkIcon(Graphics g, DSFImage image)
		{
			if (image == null)
			{
				return;
			}

			// Zero or negative check counts draw no icon.
			int count = image.Checkmark;
			if (count <= 0)
			{
				return;
			}

			Image resource = GetCheckImage(count);
			if (resource == null)
			{
				return;
			}

			// Only the resource's size is kept from this rectangle; its location is replaced by
			// the table point, which is (4, 4) for every size index.
			Rectangle rect = imageRect;
			rect.Width = resource.Width;
			rect.Height = resource.Height;
			Point pt = InfoAddCheckmarkIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
			rect = new Rectangle(pt, rect.Size);

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// check mark画像取得
		/// </summary>
		/// <param name="check"></param>
		/// <returns></returns>
		private Bitmap GetCheckImage(int check)
		{
			// Counts 1 to 5 map to their own bitmap, counts above 5 use the fifth, and anything
			// else uses the first.
			switch (check)
			{
				case 1:
					return thumbnailDrawInfo.ImageCheck1;
				case 2:
					return thumbnailDrawInfo.ImageCheck2;
				case 3:
					return thumbnailDrawInfo.ImageCheck3;
				case 4:
					return thumbnailDrawInfo.ImageCheck4;
				case 5:
					return thumbnailDrawInfo.ImageCheck5;
			}
			return check > 5 ? thumbnailDrawInfo.ImageCheck5 : thumbnailDrawInfo.ImageCheck1;
		}

		/// <summary>
		/// サムネイルにレーティングアイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawRatingIcon(Graphics g, DSFImage image)
		{
			if (image == null)
			{
				return;
			}

			// Rating 0 draws nothing, -1 draws the exclusion text, and every other value draws a
			// star bitmap.
			int rating = image.Rating;
			if (rating == 0)
			{
				return;
			}

			if (rating != -1)
			{
				// 星アイコンが選択されたサイズの場合
			Bitmap[] ratingList = thumbnailDrawInfo.ThumbmailSizeIndex == 0 ? DAPResources.RatingBitmapSmallList : DAPResources.RatingBitmapList;
				// 星アイコン描画位置を修正
				Point pt = Point.Empty;
			// imageが範囲外にならないように調整
			int index = (rating.Clamp(0, ratingList.Length) - 1);
				// Size index 0 uses the small bitmap list. The index is the clamped rating minus
				// one, so rating 3 picks entry 2, and rating 9 with five entries picks entry 4.
				Bitmap bitmap = ratingList[index];
				if (bitmap == null)
				{
					return;
				}

				// 中央上寄を基準に配置
				pt.X = infoRect.X + (infoRect.Width - bitmap.Width) / 2;
				pt.Y = infoRect.Y;

				// The clip covers only the upper half of infoRect, so a taller bitmap is cut
				// rather than drawn over the lower half.
				using (var clipRegion = new Region(new Rectangle(infoRect.X, infoRect.Y, infoRect.Width, infoRect.Height / 2).Scale()))
				{
					// The caller's clip is restored after the star is drawn so later drawing is
					// not limited to this band.
					Region curregion = g.Clip;
					g.Clip = clipRegion;

					g.DrawImage(bitmap, new Rectangle(pt, bitmap.Size).Scale(), new Rectangle(Point.Empty, bitmap.Size), GraphicsUnit.Pixel);

					g.Clip = curregion;
				}
			}
			else
			{
				// For an excluded image, localized text is centred in a band of infoRect whose
				// height is DAPMountThumbnailDrawInfo.RatingAreaHeight, with the brush chosen by
				// selection state.
				Rectangle ExcludeMouseDevicdDrawRect = infoRect;
				ExcludeMouseDevicdDrawRect.Height = DAPMountThumbnailDrawInfo.RatingAreaHeight;
				g.DrawString(DAPStrings.Properties.Resources.LOCAL0966, ExcludeFont, image.Selected ? ExcludeSelectedBrush : ExcludeNormalBrush, ExcludeMouseDevicdDrawRect.Scale(), ExcludeStringFormat);
			}
		}

		/// <summary>
		/// サムネイルにレーティングアイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawRatingSmallIcon(Graphics g, DSFImage image)
		{
			if (image == null)
			{
				return;
			}

			// GetRatingImage returns null for 0 and for any value outside -1 to 5, so those
			// ratings draw no small icon; -1 draws the reject icon.
			Image resource = GetRatingImage(image.Rating);
			if (resource == null)
			{
				return;
			}

			Rectangle rect = imageRect;
			rect.Width = resource.Width;
			rect.Height = resource.Height;
			Point pt = InfoAddRatingSmallIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
			rect = new Rectangle(pt, rect.Size);

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// 動画のマウント練加工を描画(ex：ビデオマウント)
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawMovieMount(Graphics g, DSFImage image, Rectangle rect, bool IsMoveMountH)
		{
			if (image == null)
			{
				return;
			}

			// Only movies have a mount bitmap, so non-movie images end here.
			Image resource = GetMovieMountBitmap(image, IsMoveMountH);
			if (resource == null)
			{
				return;
			}

			// The mount is placed at (2, 2) in layout units, at the bitmap's own size.
			Rectangle drawrect = new Rectangle { X = 2, Y = 2, Width = resource.Width, Height = resource.Height };
			DrawImage(g, resource, drawrect);
		}

		/// <summary>
		/// 星の数に応じた画像を返す
		/// </summary>
		/// <param name="rating">星の数(-1:除外、0:星無し、～5)</param>
		/// <returns></returns>
		private Bitmap GetRatingImage(int rating)
		{
			// Each rating from 1 to 5 and the exclusion value -1 has its own bitmap; every other
			// value gives null.
			switch (rating)
			{
				case 5:
					return thumbnailDrawInfo.ImageRating5;
				case 4:
					return thumbnailDrawInfo.ImageRating4;
				case 3:
					return thumbnailDrawInfo.ImageRating3;
				case 2:
					return thumbnailDrawInfo.ImageRating2;
				case 1:
					return thumbnailDrawInfo.ImageRating1;
				case -1:
					return thumbnailDrawInfo.ImageRatingReject;
			}

			return null;
		}

		/// <summary>
		/// サムネイルにHDRアイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawHDRIcon(Graphics g, DSFImage image)
		{
			if (image == null)
			{
				return;
			}

			// The mode counts only when it is a boxed uint equal to 1; null or another type fails
			// the pattern. Movies that are not HDR by mode fall back to IsHDRMovie when it has a
			// value.
			bool isHDR = (image.HDRProcessMode is uint     processMode && processMode == 1);
			if (!isHDR && image.IsMovieFile && image.IsHDRMovie.HasValue ) {
					isHDR = image.IsHDRMovie.Value;
			}

			if (isHDR)
				{
				Image resource = thumbnailDrawInfo.ImageHDR;
				// Besides a present bitmap, the user setting must allow HDR icons on thumbnails.
				if (resource == null || !Settings.Default.HDRIconOnThumbnail)
					{
						return;
					}

					// The destination keeps imageRect's size but moves to the table point, so the
					// clip is that large and the bitmap is drawn 1:1 from its top-left.
					Rectangle rect = imageRect;
					Point pt = InfoAddHDRIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
				rect.X = pt.X;
				rect.Y = pt.Y;

				DrawImage(g, resource, rect);
			}
		}

		/// <summary>
		/// サムネイルにRAWバーストモードアイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawRawBurstModeIcon(Graphics g, DSFImage image)
		{
			if (image == null)
			{
				return;
			}

			// RAW burst files get an icon at the per-size table point, with imageRect's size as
			// the clip.
			if (image.IsRAWBurstModeFile)
			{
				Image resource = thumbnailDrawInfo.ImageRawBurstMode;
				if (resource == null)
				{
					return;
				}

				Point pt = InfoAddRawBurstModeIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
				Rectangle rect = new Rectangle(pt, imageRect.Size);

				DrawImage(g, resource, rect);
			}
		}

		/// <summary>
		/// サムネイルにRAW動画アイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawRawMovieIcon(Graphics g, DSFImage image)
		{
			if (image == null)
			{
				return;
			}

			// This uses the same positions as the RAW burst icon.
			if (image.IsRawMovieFile)
			{
				Image resource = thumbnailDrawInfo.ImageRawMovie;
				if (resource == null)
				{
					return;
				}

				Point pt = InfoAddRawMovieIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
				Rectangle rect = new Rectangle(pt, imageRect.Size);

				DrawImage(g, resource, rect);
			}
		}

		/// <summary>
		/// サムネイルにクラウドアイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawCloudIcon(Graphics g, DSFImage image)
		{
			// The cloud icon appears only while the cloud box is selected, only for CIP files, and
			// only when HasPBRCache is explicitly false; null counts the same as true.
			if (!mainController.IsCloudBoxSelected) {
				return;
			}
			if (image == null)
			{
				return;
			}
			// CIP以外には描画しない
			if (!image.IsCipFile)
			{
				return;
			}

			// PBRがあるなら描画しない
			bool? hasPBRCache = image.HasPBRCache;
			if (hasPBRCache == true || hasPBRCache == null)
			{
				return;
			}

			Bitmap resource = thumbnailDrawInfo.ImageCloudNotProcessed;
			if (image.IsCloudProcessing)
			{
				// While processing, the frame is taken from ImageCloudProcessing at
				// AnimationIndex, which the caller advances between paints.
				resource = thumbnailDrawInfo.ImageCloudProcessing[AnimationIndex];
			}
			if (resource == null)
			{ 
				return;
			}

			// Boxの中央に配置
			Point pt = imageRect.Location;
			// The icon is centred in the image area: with imageRect (10, 10, 200, 150) and a 32x32
			// icon the top-left is (10 + 84, 10 + 59) = (94, 69).
			pt.Offset((imageRect.Width - resource.Width) / 2, (imageRect.Height - resource.Height) / 2);
			Rectangle rect = new Rectangle(pt, resource.Size);

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// レシピ追加時のアイコンの座標
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawAddRecipeIcon(Graphics g, DSFImage image)
		{
			if (image == null)
			{
				return;
			}

			// 画面のスクロールにより1枚の画像に複数回表示を書きため、ドットが落ちるため、設定「写真詳細_サムネイル表示にレシピ適用状況を表示設定で抑止
			if (!Settings.Default.PreviewPropatyDisplayThumbnailMountRecipe)
			{
				return;
			}

			Image resource = null;
			// Only images where IsRecipeModifiedEx is true get the recipe icon; otherwise resource
			// stays null and nothing is drawn.
			if (image.IsRecipeModifiedEx)
			{
				resource = thumbnailDrawInfo.ImageAddRecipe;
			}
			if (resource == null)
			{
				return;
			}

			Rectangle rect = imageRect;
			rect.Width = resource.Size.Width;
			rect.Height = resource.Size.Height;
			Point pt = InfoAddPecipeIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
			rect.X = pt.X;
			rect.Y = pt.Y;

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// ピンと候補のアイコン座標
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawPinCandidateIcon(Graphics g, DSFImage image)
		{
			if (image == null)
			{
				return;
			}

			Bitmap resource = null;
			// Pin plus candidate shows the combined icon, either one alone shows its own icon, and
			// neither leaves resource null so nothing is drawn.
			if (image.Pin && image.Candidate)
			{
				resource = thumbnailDrawInfo.ImagePinAndCandidate;
			}
			else if(image.Pin && !image.Candidate)
			{
				resource = thumbnailDrawInfo.ImagePin;
			}
			else if (!image.Pin && image.Candidate)
			{
				resource = thumbnailDrawInfo.ImageCandidate;
			}
			if (resource == null)
			{
				return;
			}

			Rectangle rect = imageRect;
			rect.Width = resource.Size.Width;
			rect.Height = resource.Size.Height;
			Point pt = InfoPinCandidateIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
			rect.X = pt.X;
			rect.Y = pt.Y;

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// サムネイルにプレビューで非表示選択を行った際にアイコンを描画します。
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="selectPreview">プレビューで非表示選択を表示するかどうか</param>
		/// <param name="calcRect">アイコンの描画場所を決定するデリゲート。</param>
		protected virtual void DrawSelectPreviewIcon(Graphics g, bool selectPreview, Func<Rectangle> calcRect = null)
		{
			// The icon appears only when the caller requests it, at the per-size table point and
			// the bitmap's own size.
			if (!selectPreview)
			{
				return;
			}

			Image resource = thumbnailDrawInfo.ImageSelectPreview;
			if (resource == null)
			{
				return;
			}

			Rectangle rect = imageRect;
			rect.Width = resource.Width;
			rect.Height = resource.Height;
			Point pt = InfoAddSelectPreviewIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
			rect = new Rectangle(pt, rect.Size);

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// サムネイルに装着しているレンズアイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawLensIcon(Graphics g, DSFImage image)
		{
			if (image == null)
			{
				return;
			}

			// Only the On and Off lens states have bitmaps; any other state returns null and no
			// icon is drawn.
			Image resource = GetLensImageThumbnail(image.Lens);
			if (resource == null)
			{
				return;
			}

			Rectangle rect = imageRect;
			rect.Width = resource.Width;
			rect.Height = resource.Height;
			Point pt = InfoAddLensIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
			rect = new Rectangle(pt, rect.Size);

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// サムネイル 左下愛 装着しているレンズに応じた画像を返す
		/// </summary>
		/// <param name="lens">対象レンズの状態</param>
		/// <returns>リソース内の1枚</returns>
		private Bitmap GetLensImageThumbnail(DSFLensIconState lens)
		{
			switch (lens)
			{
				case DSFLensIconState.On:
					return thumbnailDrawInfo.ImageLensDLOThumbnail;
				case DSFLensIconState.Off:
					return thumbnailDrawInfo.ImageLensNomalThumbnail;
			}

			return null;
		}

		/// <summary>
		/// サムネイルにGPSアイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawGpsIcon(Graphics g, DSFImage image)
		{
			// No icon is drawn for images without GPS data.
			if (image == null || !image.Gps)
			{
				return;
			}

			Image resource = thumbnailDrawInfo.ImageGPSThumbnail;
			if (resource == null)
			{
				return;
			}

			Rectangle rect = infoRect;
			// imageRect → image
			rect.Width = resource.Width;
			rect.Height = resource.Height;
			Point pt = InfoAddGpsIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
			rect = new Rectangle(pt, rect.Size);

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// サムネイルにファイルタイプアイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		/// <param name="calcRect">アイコンの描画場所を決定するデリゲート。</param>
		protected virtual void DrawFileTypeIcon(Graphics g, DSFImage image, Func<Image, Rectangle> calcRect = null)
		{
			if (image == null)
			{
				return;
			}

			Bitmap resource = GetFileTypeImage(image);
			if (resource == null)
			{
				return;
			}

			Rectangle rect = imageRect;
			rect.Width = resource.Width;
			rect.Height = resource.Height;

			Point pt;
			// サムネイル表示の拡張が有効の時
			if (mainController.EventGetThumbnailDrawType.Request() != DAPThumbnailDrawType.Simple)
			{
				// 画像の左下座標を格納します。
				pt = InfoAddFileTypeIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
			}
			else
			{
				// 拡張してない場合のファイルタイプの位置
				pt = InfoAddFileTypeSimpleIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex];
			}
			rect = new Rectangle(pt, rect.Size);

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// ファイルの状態に応じた画像を返す
		/// </summary>
		/// <param name="dsfImage">DSFImage</param>
		/// <returns>リソース内の1枚</returns>
		private Bitmap GetFileTypeImage(DSFImage dsfImage)
		{
			// RAW is tested before the file type. Within it the order is DPRAW with a child, DPRAW
			// alone, any child, then CIP, CRN or processed CR3 sharing one icon, and plain RAW
			// last. Non-RAW files map by type, and unknown types return null.
			if (dsfImage != null)
			{
				DSFFileType fileType = dsfImage.FileType;
				bool isRaw = dsfImage.IsRawFile;
				bool hasChild = (dsfImage.Child != null);
				bool isRetouched = dsfImage.IsDPRAWFile;
				DSFFileBreakType fileBreakType = DSFFileBreakType.DSFFILE_BREAK_UNKNOWN;
				// The break type is queried only for movies. Otherwise it stays UNKNOWN, so an MP4
				// or MOV type that is not flagged as a movie returns null below.
				if (dsfImage.IsMovieFile) {
					fileBreakType = dsfImage.GetFileBreakType();
				}

				if (isRaw)
				{
					if (isRetouched)
					{
						if (hasChild)
						{
							return thumbnailDrawInfo.ImageFileFormatDPR_J;
						}
						else
						{
							return thumbnailDrawInfo.ImageFileFormatDPRaw;
						}
					}
					if (hasChild)
					{
						return thumbnailDrawInfo.ImageFileFormatR_J;
					}
					if (dsfImage.IsCipFile)
					{
						return thumbnailDrawInfo.ImageFileFormatCip;
					}
					else if (dsfImage.IsCrnFile)
					{
						return thumbnailDrawInfo.ImageFileFormatCip;
					}
					else if (dsfImage.IsProcessedCR3)
					{
						return thumbnailDrawInfo.ImageFileFormatCip;
					}
					else
					{
						return thumbnailDrawInfo.ImageFileFormatRaw;
					}
				}
				else if (fileType == DSFFileType.DSFFILE_TYPE_JPEG)
				{
					return thumbnailDrawInfo.ImageFileFormatJpeg;
				}
				else if (fileType == DSFFileType.DSFFILE_TYPE_TIF)
				{
					return thumbnailDrawInfo.ImageFileFormatTif;
				}
				else if (fileType == DSFFileType.DSFFILE_TYPE_MP4 || fileType == DSFFileType.DSFFILE_TYPE_MOV)
				{
					// Each break position (whole, start, middle, end) has its own movie icon;
					// UNKNOWN or any other value draws none.
					if (fileBreakType == DSFFileBreakType.DSFFILE_BREAK_NONE)
					{
						return thumbnailDrawInfo.ImageFileFormatMoveAll;
					}
					else if (fileBreakType == DSFFileBreakType.DSFFILE_BREAK_START)
					{
						return thumbnailDrawInfo.ImageFileFormatMoveStart;
					}
					else if (fileBreakType == DSFFileBreakType.DSFFILE_BREAK_MIDDLE)
					{
						return thumbnailDrawInfo.ImageFileFormatMoveMiddle;
					}
					else if (fileBreakType == DSFFileBreakType.DSFFILE_BREAK_END)
					{
						return thumbnailDrawInfo.ImageFileFormatMoveEnd;
					}
					else
					{
						return null;
					}
				}
				else if (fileType == DSFFileType.DSFFILE_TYPE_HEIF)
				{
					return thumbnailDrawInfo.ImageFileFormatHeif;
				}
			}

			return null;
		}
		/// <summary>
		/// サムネイルに動画編集不可アイコンを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawMovieUneditableIcon(Graphics g, DSFImage image)
		{
			// drawInfoMargin stays 0 for still images, so their icon sits at the top of imageRect;
			// for movies it is set to centre the icon vertically.
			int drawInfoMargin=0;
			if (image == null || (image.IsInvalidImage && image.IsImageFile))
			{
				return;
			}
			Image resource = null;
			//飛行機対応
			if (image.IsImageFile && !image.IsSupportedFile)
			{
				resource = Selnevel.Jalletor.App.Properties.Resources.Thum_Uneditable_N;
			}
			else if (image.IsMovieFile)
			{
				// In OS playback mode only movies that IsSelnevelSupportMovie rejects get the
				// export icon, while every other mode gives all movies the icon.
				if (mainController.moviePreview == (int)DAPSettingDefaultsValues.MoviePreview.OsPlayback)
				{
					if (!mainController.movieController.IsSelnevelSupportMovie(image))
					{
						resource = Selnevel.Jalletor.App.Properties.Resources.Thum_Export_N;
					}
				}
				else
				{
					resource = Selnevel.Jalletor.App.Properties.Resources.Thum_Export_N;
				}

				if (resource != null)
				{
					// For matching thumbnailRect height
					drawInfoMargin = (imageRect.Height - resource.Height) / 2;
				}
			}
			if (resource == null)
			{
				return;
			}
			Rectangle rect = imageRect;
			// The icon is centred horizontally and drawn at its own size.
			rect.X += (imageRect.Width - resource.Width) / 2;
			rect.Y += drawInfoMargin;
			rect.Width = resource.Width;
			rect.Height = resource.Height;

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// For invalid still images and for every HEIF file, an image is built by
		/// DSFUtility.GetInvalidImageEx at the request size, and isTableView is passed along.
		/// Movies get the export icon by preview mode, and everything else returns null. The
		/// controller is dereferenced only on the movie path.
		/// </summary>
		public static Bitmap GetMovieInvalidBitmap(DSFImage image, DAPController mainController, bool isTableView = false)
		{
			Bitmap resource = null;
			// 飛行機対応
			if ( image != null && ((image.IsInvalidImage && image.IsImageFile) || image.FileType == DSFFileType.DSFFILE_TYPE_HEIF))
			{
				resource = DSFUtility.GetInvalidImageEx(image.RequestSize, image, false, isTableView);
			}
			else if (image != null && image.IsMovieFile)
			{
				// In OS-playback mode the export icon is shown only for movies that
				// IsSelnevelSupportMovie rejects. In any other mode every movie gets it.
				if (mainController.moviePreview == (int)DAPSettingDefaultsValues.MoviePreview.OsPlayback)
				{
					if (!mainController.movieController.IsSelnevelSupportMovie(image))
					{
						resource = Selnevel.Jalletor.App.Properties.Resources.Thum_Export_N;
					}
				}
				else
				{
					resource = Selnevel.Jalletor.App.Properties.Resources.Thum_Export_N;
				}
			}
			return resource;
		}

		/// <summary>
		/// Chooses the same cases as DrawMovieUneditableIcon without drawing, but still images use
		/// the small uneditable bitmap. Null is returned when no icon applies.
		/// </summary>
		public static Bitmap GetMovieUneditableBitmap(DSFImage image, DAPController mainController)
		{
			Bitmap resource = null;
			if (image == null || (image.IsInvalidImage && image.IsImageFile))
			{
				return resource;
			}
			//飛行機対応
			if (image.IsImageFile && !image.IsSupportedFile)
			{
				resource = Selnevel.Jalletor.App.Properties.Resources.Thum_Uneditable_Small_N;
			}
			else if (image.IsMovieFile)
			{
				if (mainController.moviePreview == (int)DAPSettingDefaultsValues.MoviePreview.OsPlayback)
				{
					if (!mainController.movieController.IsSelnevelSupportMovie(image))
					{
						resource = Selnevel.Jalletor.App.Properties.Resources.Thum_Export_N;
					}
				}
				else
				{
					resource = Selnevel.Jalletor.App.Properties.Resources.Thum_Export_N;
				}
			}
			return resource;
		}
		// ビデオマウントファイルブレイク用の画像を返す
		public Bitmap  GetMovieMountBitmap(DSFImage image, bool IsMovieMountH)
		{
			// Non-movies return null.
			Bitmap resource = null;
			if (image != null && image.IsMovieFile)
			{
				// The plain mount is used when the thumbnail bar does not stack file breaks or the
				// movie has no next part; otherwise the "uni" variant for the same orientation is
				// used.
				if ( ! DAPLayoutManager.Instance.ThumbnailBarView.IsFileBreakStack || image.NextMovie == null ) {
					if (IsMovieMountH)
					{
						resource = thumbnailDrawInfo.ImageMovieMountH;
					}
					else
					{
						resource = thumbnailDrawInfo.ImageMovieMountV;
					}
				}
				else
				{
					if (IsMovieMountH)
					{
						resource = thumbnailDrawInfo.ImageMovieMountHuni;
					}
					else
					{
						resource = thumbnailDrawInfo.ImageMovieMountVuni;
					}
				}
			}
			return resource;
		}

		/// <summary>
		///サムネイルに編集マークを描画する
		/// </summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="image">DSFImage</param>
		protected virtual void DrawEditMark(Graphics g, DSFImage image)
		{
			// Images whose IsRecipeModified is false get no edit mark.
			if (image == null || (image.IsRecipeModified == false))
			{
				return;
			}

			Image resource = thumbnailDrawInfo.ImageEdit;
			if (resource == null)
			{
				return;
			}

			Rectangle rect = infoRect;
			// imageRect → image
			rect.Width = resource.Width;
			rect.Height = resource.Height;
			// Like the file-type icon, the position table is chosen by asking the controller for
			// the current draw type on each call.
			Point pt = mainController.EventGetThumbnailDrawType.Request() != DAPThumbnailDrawType.Simple
				? InfoAddEditMarkIconPointList[thumbnailDrawInfo.ThumbmailSizeIndex]
				: InfoAddEditMarkIconSimplePointList[thumbnailDrawInfo.ThumbmailSizeIndex];
			rect = new Rectangle(pt, rect.Size);

			DrawImage(g, resource, rect);
		}

		/// <summary>
		/// イメージサイズを描画する(デバッグ用)
		/// </summary>
		/// <param name="g"></param>
		[Conditional("DEBUG")]
		protected void DrawImageSize(Graphics g)
		{
			// Because of Conditional("DEBUG"), calls to this method are removed from builds
			// without DEBUG. It writes imageRect's width in magenta at the bottom-right of the
			// scaled mount area.
			g.DrawString("ImgSize:" + imageRect.Width.ToString(), JALLETORFont.DefaultUIFont, Brushes.Magenta, mountRect.Scale(), new StringFormat(){ Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Far });
		}
		#endregion
	}
}
