/*
 * Builds the small histogram bitmap in one of four layouts, Y only, R/G/B in three bands, Y/R/G/B
 * in four bands, or R/G/B stacked per pixel, on top of the shared background and grid.
 * CreateHistogramImage and ClearHistogram each dispose the current bitmap under the base lock, put
 * a new one in its place and then ask for a repaint. The three band layouts draw filled paths from
 * DSFUtility.CreateHistogramPath. The stacked layout writes pixels directly and uses GetColor to
 * choose a colour from how many channels reach each height.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>マニュアル設定の小ヒストグラム画像コントロール</summary>
    public class DAPStandardHistogramPanel : DAPHistogramPanel<DAPStandardHistogramType>
    {
        /// <summary>コンストラクタ</summary>
        public DAPStandardHistogramPanel()
        {
        }

        #region protected method

        /// <summary>ヒストグラム画像を作成する</summary>
        protected override void CreateHistogramImage()
        {
            // The same lock as OnPaint, so a paint never sees a disposed bitmap.
            lock (histogramLockObject)
            {
                if (Histogram != null)
                {
                    Histogram.Dispose();
                    // Cleared before rebuilding, so if the builder returns null (sizes of 0 or
                    // unusable data) the panel paints only BackColor.
                    Histogram = null;
                }

                // 種類に応じて作成メソッドを呼び分ける
                switch (histogramType)
                {
                    // Each builder reads the arrays stored by SetHistogramData.
                    case DAPStandardHistogramType.RGBSeparate:
                        Histogram = CreateRGBSeparateHistogram(histoR, histoG, histoB);
                        break;
                    case DAPStandardHistogramType.YRGBSeparate:
                        Histogram = CreateYRGBSeparateHistogram(histoY, histoR, histoG, histoB);
                        break;
                    case DAPStandardHistogramType.RGBStack:
                        Histogram = CreateRGBStackHistogram(histoR, histoG, histoB);
                        break;
                    // Any type not named above falls back to the luminance-only histogram.
                    default:
                        Histogram = CreateYHistogram(histoY);
                        break;
                }
            }
            // Invalidate is called outside the lock, so the paint it queues can take the lock.
            Invalidate();
        }

        /// <summary>ヒストグラム画像を再描画する</summary>
        public override void ClearHistogram()
        {
            lock (histogramLockObject)
            {
                if (Histogram != null)
                {
                    Histogram.Dispose();
                    Histogram = null;
                }

                // While either size is 0 no bitmap is made, and Histogram stays null.
                if (PixelWidth == 0 || PixelHeight == 0) { return; }
                var bmp = new Bitmap(PixelWidth, PixelHeight, PixelFormat.Format32bppArgb);
                // Makes an empty histogram: only the background fill and the quarter grid lines.
                DrawBackground(ref bmp, JALLETORConst.HistogramBackFillColor, HistogramGridPen);
                Histogram = bmp;
            }

            Invalidate();
        }

        /// <summary>Ｙ（輝度情報）ヒストグラム画像を作成する</summary>
        /// <param name="histY">Ｙ（輝度情報）ヒストグラムデータ</param>
        private Bitmap CreateYHistogram(Byte[] histY)
        {
            // Returns null rather than a blank bitmap when there is no data or no size; the caller
            // stores that null.
            if (histY == null || histY.Length == 0 || PixelWidth == 0 || PixelHeight == 0) { return null; }

            var bmp = new Bitmap(PixelWidth, PixelHeight, PixelFormat.Format32bppArgb);
            // 背景
            DrawBackground(ref bmp, JALLETORConst.HistogramBackFillColor, HistogramGridPen);

            // ヒストグラム
            using (var gpHisto = Selnevel.Jalletor.Dsf.Utility.DSFUtility.CreateHistogramPath(HistoH, histY))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The path is filled first and then outlined in its line colour.
                    g.FillPath(HistoRGBBrush, gpHisto);
                    g.DrawPath(HistoRGBPen, gpHisto);
                }
            }

            return bmp;
        }

        /// <summary>RGB独立ヒストグラム画像を作成する</summary>
        /// <param name="histR">ヒストグラムデータ(R成分)</param>
        /// <param name="histG">ヒストグラムデータ(G成分)</param>
        /// <param name="histB">ヒストグラムデータ(B成分)</param>
        private Bitmap CreateRGBSeparateHistogram(Byte[] histR, Byte[] histG, Byte[] histB)
        {
            if (histR == null || histG == null || histB == null
                || histR.Length == 0 || histR.Length != histG.Length || histR.Length != histB.Length
                || PixelWidth == 0 || PixelHeight == 0)
            { return null; }
            var bmp = new Bitmap(PixelWidth, PixelHeight, PixelFormat.Format32bppArgb);
            // 背景
            DrawBackground(ref bmp, JALLETORConst.HistogramBackFillColor, HistogramGridPen);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Splits the height into three equal bands, e.g. PixelHeight 90 gives bands
                // starting at y = 0, 30 and 60.
                var height = PixelHeight / 3f;

                // ヒストグラム(R)
                // ヒストグラムバッファからグラフのパスを作成
                g.TranslateTransform(0, 0);
                // Each path is built with the band height, so each channel is scaled to fit its
                // own band.
                using (var gpHisto = DSFUtility.CreateHistogramPath(height, histR))
                {
                    g.FillPath(HistoRedBrush, gpHisto);
                    g.DrawPath(HistoRedPen, gpHisto);
                }

                // ヒストグラム(G)
                g.TranslateTransform(0, height);
                // TranslateTransform adds to the earlier shift, so this band starts at 1 × height
                // and the next at 2 × height.
                using (var gpHisto = DSFUtility.CreateHistogramPath(height, histG))
                {
                    g.FillPath(HistoGreenBrush, gpHisto);
                    g.DrawPath(HistoGreenPen, gpHisto);
                }

                // ヒストグラム(B)
                g.TranslateTransform(0, height);
                using (var gpHisto = DSFUtility.CreateHistogramPath(height, histB))
                {
                    g.FillPath(HistoBlueBrush, gpHisto);
                    g.DrawPath(HistoBluePen, gpHisto);
                }
            }

            return bmp;

        }

        private Bitmap CreateYRGBSeparateHistogram(byte[] histY, Byte[] histR, Byte[] histG, Byte[] histB)
        {
            if (histY == null || histR == null
                || histG == null || histB == null
                || histY.Length == 0 || histY.Length != histR.Length
                || histY.Length != histG.Length || histY.Length != histB.Length
                || PixelWidth == 0 || PixelHeight == 0) { return null; }

            var bmp = new Bitmap(PixelWidth, PixelHeight, PixelFormat.Format32bppArgb);
            DrawBackground(ref bmp, JALLETORConst.HistogramBackFillColor, HistogramGridPen);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Four equal bands, Y at the top, then R, G and B, each placed by adding another
                // height to the shift.
                var height = PixelHeight / 4f;

                // ヒストグラム(Y)
                // ヒストグラムバッファからグラフのパスを作成
                g.TranslateTransform(0, 0);
                using (var gpHisto = DSFUtility.CreateHistogramPath(height, histY))
                {
                    g.FillPath(HistoYBrush, gpHisto);
                    g.DrawPath(HistoYPen, gpHisto);
                }

                // ヒストグラム(R)
                g.TranslateTransform(0, height);
                using (var gpHisto = DSFUtility.CreateHistogramPath(height, histR))
                {
                    g.FillPath(HistoRedBrush, gpHisto);
                    g.DrawPath(HistoRedPen, gpHisto);
                }
                // ヒストグラム(G)
                g.TranslateTransform(0, height);
                using (var gpHisto = DSFUtility.CreateHistogramPath(height, histG))
                {
                    g.FillPath(HistoGreenBrush, gpHisto);
                    g.DrawPath(HistoGreenPen, gpHisto);
                }

                // ヒストグラム(B)
                g.TranslateTransform(0, height);
                using (var gpHisto = DSFUtility.CreateHistogramPath(height, histB))
                {
                    g.FillPath(HistoBlueBrush, gpHisto);
                    g.DrawPath(HistoBluePen, gpHisto);
                }
            }
            return bmp;

        }



        /// <summary>RGBスタック形式ヒストグラム画像を作成する</summary>
        /// <param name="rBytes">ヒストグラムデータ(R成分)</param>
        /// <param name="gBytes">ヒストグラムデータ(G成分)</param>
        /// <param name="bBytes">ヒストグラムデータ(B成分)</param>
        private unsafe Bitmap CreateRGBStackHistogram(Byte[] rBytes, Byte[] gBytes, Byte[] bBytes)
        {
            // The arrays are indexed by x below, so each must hold at least PixelWidth entries.
            if (rBytes == null || gBytes == null || bBytes == null
                || rBytes.Length == 0 || rBytes.Length != gBytes.Length || rBytes.Length != bBytes.Length 
                || PixelWidth == 0 || PixelHeight == 0) { return null; }
            var bmp = new Bitmap(PixelWidth, PixelHeight, PixelFormat.Format32bppArgb);
            DrawBackground(ref bmp, JALLETORConst.HistogramBackFillColor,  HistogramGridPen);
            
            // ヒストグラム
            var bmpd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            if (bmpd != null)
            {
                try
                {
                    // ビットマップデータ取得
                    byte* pb;
                    int index = 0;
                    // Rows run top to bottom, so the height tested is bmp.Height − y: the bottom
                    // row tests 1 and the top row tests the full height.
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        // Each row starts Stride bytes after the previous one, since Stride can be
                        // larger than width × 4.
                        pb = (byte*)((IntPtr)bmpd.Scan0 + bmpd.Stride * y);
                        for (int x = 0; x < bmp.Width; x++)
                        {
                            // Four bytes per pixel in Format32bppArgb.
                            index = x * 4;

                            // 指定された座標からピクセルカラーを取得し、置換する
                            var color = Color.Empty;
                            //R,G,Bそれぞれ赤 緑 青などで更新
                            if (GetColor(bmp.Height - y, rBytes[x], gBytes[x], bBytes[x], out color))
                            {
                                // In memory the pixel is stored in blue, green, red, alpha order,
                                // so the bytes are written in that order.
                                pb[index] = color.B;
                                pb[index + 1] = color.G;
                                pb[index + 2] = color.R;
                                pb[index + 3] = color.A;
                            }     
                        }
                    }
                }
                finally
                {
                    // 終了時にビットマップのロックを解除する
                    bmp.UnlockBits(bmpd);
                }
            }

            return bmp;
        }

        /// <summary>ピクセルを描画する色を取得する</summary>
        // ヒストグラム波形以下は、アルファ指定し、赤 緑青 シアン マゼンダ 黄色 白色に波形の高さ毎に設定する。
        private Boolean GetColor(int h, Byte r, Byte g, Byte b, out Color color)
        {
            // Compares height h with each channel's value. The set of channels that reach h (value
            // ≥ h) picks an additive mix, e.g. h = 50 with r 80, g 60, b 20 gives R and G, so
            // yellow; all three give white.
            Boolean draw = true;
            color = Color.Empty;
            if (h <= r && h > g && h > b)
            {
                color = RedAlpha;
            }
            else if (h > r && h <= g && h > b)
            {
                color = GreenAlpha;
            }
            else if (h > r && h > g && h <= b)
            {
                color = BlueAlpha;
            }
            else if (h <= r && h > g && h <= b)
            {
                color = MagentaAlpha;
            }
            else if (h <= r && h <= g && h > b)
            {
                color = YellowAlpha;
            }
            else if (h > r && h <= g && h <= b)
            {
                color = CyanAlpha;
            }
            else if (h <= r && h <= g && h <= b)
            {
                color = WhiteAlpha;
            }
            else
            {
                // No channel reaches this height, so the pixel is not drawn.
                draw = false;
            }
            return draw;
        }

        #endregion
    }
}
