/*
 * Draws a histogram bitmap into a user control, scaled and centred, and gives derived panels
 * shared colours, brushes, pens and drawing helpers. A derived class builds the bitmap in
 * CreateHistogramImage or ClearHistogram and assigns it to Histogram. That assignment recomputes
 * the centring offset, and OnPaint then draws the bitmap through ConvertTo, which multiplies by
 * histoScale and adds histoOffset. Changing HistogramType or calling SetHistogramData with
 * matching sizes rebuilds the bitmap. histogramLockObject guards every replacement of the bitmap
 * and every paint of it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>ヒストグラムを設定をヒストグラム画像コントロールの抽象クラス</summary>
    /// <typeparam name="HistoType">扱うヒストグラムの種類の列挙型</typeparam>
    public abstract class DAPHistogramPanel<HistoType> : UserControl
    {
        /// <summary>アルファ値</summary>
        protected static readonly byte Alpha = 192;

        #region Color
        protected static readonly Color LightGray = Color.LightGray;
        protected static readonly Color Red = Color.FromArgb(0xC0, 0x00, 0x00);
        protected static readonly Color Green = Color.FromArgb(0x00, 0xCC, 0x00);
        protected static readonly Color Blue = Color.FromArgb(0x2C, 0x2C, 0xF2);
        protected static readonly Color Cyan = Color.FromArgb(0x00, 0xFF, 0xFF);
        protected static readonly Color Magenta = Color.FromArgb(0xFF, 0x00, 0xFF);
        protected static readonly Color Yellow = Color.FromArgb(0xFF, 0xFF, 0x00);
        protected static readonly Color White = Color.FromArgb(0xFF, 0xFF, 0xFF);
        #endregion

        #region AlphaコントロールColor
        /// <summary>
        /// Each colour keeps its RGB value but takes alpha 192 of 255, so fills drawn with these
        /// colours stay partly see-through over the background and grid.
        /// </summary>
        protected static readonly Color RedAlpha = Color.FromArgb(Alpha, Red);
        protected static readonly Color GreenAlpha = Color.FromArgb(Alpha, Green);
        protected static readonly Color BlueAlpha = Color.FromArgb(Alpha, Blue);
        protected static readonly Color CyanAlpha = Color.FromArgb(Alpha, Cyan);
        protected static readonly Color MagentaAlpha = Color.FromArgb(Alpha, Magenta);
        protected static readonly Color YellowAlpha = Color.FromArgb(Alpha, Yellow);
        protected static readonly Color WhiteAlpha = Color.FromArgb(Alpha, White);
        #endregion

        #region Brush
        /// <summary>
        /// These brushes and pens are static, so a single instance of each is shared by every panel
        /// of every derived type.
        /// </summary>
        protected static readonly Brush RedBrush = new SolidBrush(DAPConst.HistogramToneRFillColor);
        protected static readonly Brush GreenBrush = new SolidBrush(DAPConst.HistogramToneGFillColor);
        protected static readonly Brush BlueBrush = new SolidBrush(DAPConst.HistogramToneBFillColor);
        protected static readonly Brush YBrush = new SolidBrush(DAPConst.HistogramToneYFillColor);
        #endregion

        #region Pen
        protected static readonly Pen RedPen = new Pen(DAPConst.HistogramToneRLineColor);
        protected static readonly Pen GreenPen = new Pen(DAPConst.HistogramToneGLineColor);
        protected static readonly Pen BluePen = new Pen(DAPConst.HistogramToneBLineColor);
        protected static readonly Pen YPen = new Pen(DAPConst.HistogramToneYLineColor);
        #endregion

        #region  SmallHistogramBrush
        protected static readonly Brush HistoRGBBrush = new SolidBrush(JALLETORConst.HistogramRGBFillColor);
        protected static readonly Brush HistoRedBrush = new SolidBrush(DAPConst.HistogramRColor);
        protected static readonly Brush HistoGreenBrush = new SolidBrush(DAPConst.HistogramGColor);
        protected static readonly Brush HistoBlueBrush = new SolidBrush(DAPConst.HistogramBColor);
        protected static readonly Brush HistoYBrush = new SolidBrush(DAPConst.HistogramYColor);
        #endregion

        #region SmallHistogramPen
        protected static readonly Pen HistoRGBPen = new Pen(JALLETORConst.HistogramRGBLineColor);
        protected static readonly Pen HistoRedPen = new Pen(DAPConst.HistogramRColor);
        protected static readonly Pen HistoGreenPen = new Pen(DAPConst.HistogramGColor);
        protected static readonly Pen HistoBluePen = new Pen(DAPConst.HistogramBColor);
        protected static readonly Pen HistoYPen = new Pen(DAPConst.HistogramYColor);
        #endregion

        protected static readonly Pen HistogramToneGridPen = new Pen(DAPConst.HistogramToneMemoryColor);
        protected static readonly Pen HistogramGridPen = new Pen(JALLETORConst.HistogramBackLineColor);

        #region Alpha Brush
        protected static readonly Brush RedAlphaBrush = new SolidBrush(DAPConst.HistogramToneAlphaRFillColor);
        protected static readonly Brush GreenAlphaBrush = new SolidBrush(DAPConst.HistogramToneAlphaGFillColor);
        protected static readonly Brush BlueAlphaBrush = new SolidBrush(DAPConst.HistogramToneAlphaBFillColor);
        protected static readonly Brush YAlphaBrush = new SolidBrush(DAPConst.HistogramToneAlphaYFillColor);
        #endregion

        #region  AlphaPen
        protected static readonly Pen RedAlphaPen = new Pen(DAPConst.HistogramToneAlphaRLineColor);
        protected static readonly Pen GreenAlphaPen = new Pen(DAPConst.HistogramToneAlphaGLineColor);
        protected static readonly Pen BlueAlphaPen = new Pen(DAPConst.HistogramToneAlphaBLineColor);
        protected static readonly Pen YAlphaPen = new Pen(DAPConst.HistogramToneAlphaYLineColor);
        #endregion

        /// <summary>外部から設定する、ヒストグラムの種類</summary>
        protected HistoType histogramType;
        
        /// <summary>
        /// Setting the type rebuilds the bitmap straight away, so assign it only after PixelWidth
        /// and PixelHeight hold their final values, or the rebuild produces no bitmap.
        /// </summary>
        public HistoType HistogramType
        {
            get
            {
                return this.histogramType;
            }
            set
            {
                this.histogramType = value;
                // ヒストグラムの種類を設定すると再生成する
                CreateHistogramImage();
            }
        }

        /// <summary>
        /// Size of the bitmaps that the derived class builds, in unscaled pixels; while either
        /// value is 0, the standard panel creates no bitmap.
        /// </summary>
        public int PixelWidth { get; set; }
        public int PixelHeight { get; set; }
        /// <summary>
        /// SetHistogramData ignores data whose sizes differ from these two values; the standard
        /// panel also passes HistoH as the plot height of the Y histogram.
        /// </summary>
        public uint HistoW { get; set; }
        public uint HistoH { get; set; }

        public JalletorToneCurveLineType LineType { get; set; }

        /// <summary>受け取ったヒストグラムデータ(Y成分)</summary>
        protected byte[] histoY = new byte[256];
        /// <summary>受け取ったヒストグラムデータ(R成分)</summary>
        protected byte[] histoR = new byte[256];
        /// <summary>受け取ったヒストグラムデータ(G成分)</summary>
        protected byte[] histoG = new byte[256];
        /// <summary>受け取ったヒストグラムデータ(B成分)</summary>
        protected byte[] histoB = new byte[256];

        /// <summary>ヒストグラム画像プロパティのロックに使用するオブジェクト</summary>
        protected object histogramLockObject = new object();
        /// <summary>
        /// Read and replaced only inside histogramLockObject by the paint and rebuild paths, so a
        /// paint never draws a bitmap that is being disposed.
        /// </summary>
        private Bitmap histogram;
        protected Bitmap Histogram
        {
            get
            {
                return this.histogram;
            }
            set
            {
                // Assigning null leaves histoOffset as it was; only a real bitmap triggers a
                // recentre.
                this.histogram = value;
                if (value != null)
                {
                    // ヒストグラムイメージのサイズが変わっていたらヒストグラムの描画位置を更新する
                    UpdateOffset();
                }
            }
        }
        /// <summary>ヒストグラムの描画位置</summary>
        protected Point histoOffset = Point.Empty;

        /// <summary>ヒストグラムの描画スケール</summary>
        protected int histoScale = 1;

        /// <summary>コンストラクタ</summary>
        public DAPHistogramPanel()
        {
            // Together with the empty OnPaintBackground and the Clear in OnPaint, double buffering
            // makes each repaint a single full redraw.
            DoubleBuffered = true;
            // This runs before the derived constructor body, while PixelWidth and PixelHeight are
            // still 0, so the standard panel ends up with no bitmap here.
            ClearHistogram();
            this.SizeChanged += OnSizeChanged;

            // On displays scaled by 2 or more, every bitmap pixel is drawn as a 2×2 block; below
            // that it is drawn at 1:1.
            if (JALLETORUtility.GetNarrowScaleFactor() >= 2.0)
            {
                histoScale = 2;
            }
            else
            {
                histoScale = 1;
            }
        }

        #region override

        /// <summary>サイズが変更された時の処理</summary>
        protected void OnSizeChanged(object sender, EventArgs e)
        {
            // サイズが変わったらヒストグラムの描画位置を更新する
            if (histogram == null) { histoOffset = Point.Empty; return; }
            // The control's size has changed, so the same bitmap is centred again.
            UpdateOffset();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The background is painted here because OnPaintBackground is empty.
            e.Graphics.Clear(this.BackColor);
            lock (histogramLockObject)
            {
                if (histogram != null)
                {
                    // The rectangle is in bitmap coordinates; DrawImage scales it by histoScale
                    // and shifts it by histoOffset.
                    Rectangle rc = new Rectangle(0, 0, histogram.Width, histogram.Height);
                    DrawImage(e.Graphics, histogram, rc);
                }
            }
        }

        /// <summary>
        /// Left empty on purpose so the default background paint does not run; OnPaint clears with
        /// BackColor itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // アプリで背景の描画をする
        }

        #endregion

        #region protected method

        /// <summary>ヒストグラム画像の背景を作成する</summary>
        /// <param name="bmp">背景を作成するヒストグラム画像</param>
        /// <param name="backColor">背景色</param>
        protected void DrawBackground(ref Bitmap bmp, Color backColor, Pen gridPen)
        {
            if (bmp == null) { return; }

            // 背景
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(backColor);

                //輝度のヒストグラムのみ、グリッド線を見せるようにする
                if (gridPen != null)
                {
                    // Five vertical lines at quarters of the width; the last one moves left by 1
                    // so it stays inside the bitmap. With width 256 they fall at x = 0, 64, 128,
                    // 192 and 255.
                    for (int i = 0; i < 5; i++)
                    {
                        g.DrawLine(gridPen, new Point(bmp.Width * i / 4 + (i == 4 ? -1 : 0), 0), new Point(bmp.Width * i / 4 + (i == 4 ? -1 : 0), Height));
                    }
                }
            }
        }

        protected void DrawFrame(ref Bitmap bmp)
        {
            if (bmp == null) { return; }

            // 囲み線（DrawRectangleは幅=1, 高さ=1が指定されると直線として表示されてしまうため片ピクセルだけ小さく描く）
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Width and height are reduced by one because DrawRectangle covers one pixel more
                // than its size, so the right and bottom edges land on the last pixel column and
                // row.
                g.DrawRectangle(HistogramToneGridPen, new Rectangle(0, 0, bmp.Width - 1, bmp.Height - 1));
            }
        }
        
        /// <summary>ヒストグラムデータを設定し、ヒストグラム画像を更新する</summary>
        /// <param name="histW">横幅</param>
        /// <param name="histH">縦幅</param>
        /// <param name="histY">ヒストグラムデータ(Y成分)</param>
        /// <param name="histR">ヒストグラムデータ(R成分)</param>
        /// <param name="histG">ヒストグラムデータ(G成分)</param>
        /// <param name="histB">ヒストグラムデータ(B成分)</param>
        public void SetHistogramData(uint histW, uint histH, byte[] histY, byte[] histR, byte[] histG, byte[] histB)
        {
            // Data whose width or height does not match HistoW and HistoH is dropped silently and
            // the current image stays as it is.
            if ((HistoW == histW) && (HistoH == histH))
            {
                // The caller's arrays are stored by reference, so later changes to them appear at
                // the next rebuild.
                this.histoY = histY;
                this.histoR = histR;
                this.histoG = histG;
                this.histoB = histB;
                CreateHistogramImage();
            }
        }
        #endregion

        #region private method

        /// <summary>ヒストグラム画像を作成する</summary>
        protected abstract void CreateHistogramImage();

        /// <summary>ヒストグラム画像を再描画する</summary>
        public abstract void ClearHistogram();

        /// <summary>ヒストグラムの描画位置を更新する</summary>
        protected virtual void UpdateOffset()
        {
            // With no bitmap there is nothing to centre, so the offset goes back to the origin.
            if (histogram == null) { histoOffset = Point.Empty; return; }

            // Centres the scaled bitmap, e.g. Width 300, bitmap width 128, scale 2 gives (300 −
            // 256) / 2 = 22; if the scaled bitmap is larger than the control, the offset is
            // negative and the edges are cut off.
            histoOffset.X = (int)((this.Width - histogram.Width * histoScale) / 2f);
            histoOffset.Y = (int)((this.Height - histogram.Height * histoScale) / 2f);
        }

        protected void DrawImage(Graphics g, Image image, Rectangle destRect)
        {
            // Draws the whole image.
            DrawImage(g, image, destRect, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
        }

        protected void DrawImage(Graphics g, Image image, Rectangle destRect, Rectangle srcRect, GraphicsUnit srcUnit)
        {
            // The graphics state is saved and restored so the interpolation settings do not carry
            // over to later drawing on the same Graphics.
            GraphicsState gs = g.Save();
            // Nearest-neighbour sampling with a half-pixel offset turns each source pixel into a
            // solid block when scaled, instead of a blurred one.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.DrawImage(image, ConvertTo(destRect), srcRect, srcUnit);
            g.Restore(gs);
        }
        
        protected void DrawLines(Graphics g, Pen pen, Point[] points)
        {
            // Writes to a new array, so the caller's points are left unchanged.
            Point[] destPoints = new Point[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                destPoints[i] = ConvertTo(points[i]);
                // Moves each point to the centre of its scaled pixel: (int)(0.5 × 1) = 0 at scale
                // 1 and (int)(0.5 × 2) = 1 at scale 2.
                destPoints[i].Offset((int)(0.5f * histoScale), (int)(0.5f * histoScale));
            }
            // The pen width is multiplied by histoScale so the line thickness matches the enlarged
            // pixels.
            g.DrawLines(new Pen(pen.Brush, pen.Width * histoScale), destPoints);
        }

        protected void DrawLine(Graphics g, Pen pen, Point pt1, Point pt2)
        {
            pt1 = ConvertTo(pt1);
            // Applies the same half-pixel centring as DrawLines.
            pt1.Offset((int)(0.5f * histoScale), (int)(0.5f * histoScale));
            pt2 = ConvertTo(pt2);
            pt2.Offset((int)(0.5f * histoScale), (int)(0.5f * histoScale));
            g.DrawLine(new Pen(pen.Brush, pen.Width * histoScale), pt1, pt2);
        }

        /// <summary>描画座標系に変換した座標を返す</summary>
        protected Point ConvertTo(Point pt)
        {
            // Scales first, then shifts: point (10, 5) at scale 2 with offset (22, 3) becomes (42,
            // 13).
            var result = new Point(pt.X * histoScale, pt.Y * histoScale);
            result.Offset(histoOffset);
            return result;
        }

        protected Rectangle ConvertTo(Rectangle rc)
        {
            // Position and size are both scaled, so a rectangle of w × h bitmap pixels covers
            // (w·s) × (h·s) screen pixels.
            var result = new Rectangle(rc.X * histoScale, rc.Y * histoScale, rc.Width * histoScale, rc.Height * histoScale);
            result.Offset(histoOffset);
            return result;
        }
        #endregion
    }
}
