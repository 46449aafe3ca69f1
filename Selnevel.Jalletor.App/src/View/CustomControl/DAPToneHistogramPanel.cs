/*
 * Keeps one DAPToneHistogramInfo per histogram type, created on first access. Its PointList holds
 * curve points in pixel space, with the first and last points pinned to the input and output
 * levels. Mouse down selects a nearby point or inserts one, mouse move drags it through
 * MoveRGBGammaPoint, and mouse up ends the drag. Each step redraws through CreateHistogramImage
 * and raises NotifyHistogramValueChanged. GetToneCurveData and SetToneCurveData convert between
 * this top-down Y and the bottom-up output values of JalletorRGBGammaInfo. Level changes rebuild
 * the endpoints through UpdateCurveStartEndPoint, which also drops points outside the input range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// トーンカーブの編集パネル。ヒストグラムの上にトーンカーブと入力・出力レベルの線を描き、
    /// ポイントをクリックで追加・ドラッグで移動する。値が変わると NotifyHistogramValueChanged で知らせる（引数は変更中か）。
    /// 座標は画素（X＝入力、Y は上が明るい側で PixelHeight - 出力 - 1）
    /// </summary>
    public class DAPToneHistogramPanel : DAPHistogramPanel<DAPToneHistogramType>
    {
        /// <summary>ポイントをつかめる距離（画素）</summary>
        private const int HitDistance = 5;
        /// <summary>ポイントの四角の半径</summary>
        private const int PointRadius = 3;

        /// <summary>種類ごとのカーブ情報</summary>
        private readonly Dictionary<DAPToneHistogramType, DAPToneHistogramInfo> infos = new Dictionary<DAPToneHistogramType, DAPToneHistogramInfo>();

        /// <summary>ドラッグ中か</summary>
        private bool isDragging;

        /// <summary>値が変わったときに呼ばれる（引数は変更中か）</summary>
        public event Action<bool> NotifyHistogramValueChanged = _ => { };

        /// <summary>ポイントまたは線をドラッグしているか</summary>
        public bool IsLineDragging { get { return isDragging; } }

        /// <summary>選択中のポイントの X</summary>
        public int SelectedPointX { get; set; }
        /// <summary>選択中のポイントの Y</summary>
        public int SelectedPointY { get; set; }
        /// <summary>入力レベルの下限</summary>
        public int InputMin { get; set; }
        /// <summary>入力レベルの上限</summary>
        public int InputMax { get; set; }
        /// <summary>出力レベルの下限</summary>
        public int OutputMin { get; set; }
        /// <summary>出力レベルの上限</summary>
        public int OutputMax { get; set; }

        /// <summary>今の種類のカーブ情報</summary>
        private DAPToneHistogramInfo Info
        {
            get
            {
                DAPToneHistogramInfo info;
                // A newly created info starts with no selected point (-1).
                if (!infos.TryGetValue(histogramType, out info))
                {
                    info = new DAPToneHistogramInfo();
                    info.SelectedPointIndex = -1;
                    infos[histogramType] = info;
                }
                return info;
            }
        }

        /// <summary>
        /// 今の種類のカーブ情報に切り替え、始点・終点をレベルに合わせる
        /// </summary>
        public void SetToneHistogramInfo()
        {
            // Only rebuilds the endpoints. The Info getter picks the per-type info on each access.
            UpdateCurveStartEndPoint();
        }

        /// <summary>
        /// カーブの始点と終点を入力・出力レベルの位置にする（間のポイントはそのまま）
        /// </summary>
        public void UpdateCurveStartEndPoint()
        {
            var points = Info.PointList;
            // Y turns output levels into pixel rows. With PixelHeight 256, OutputMin 0 puts the
            // start on row 255 (the bottom) and OutputMax 255 puts the end on row 0.
            var start = new Point(InputMin, PixelHeight - OutputMin - 1);
            var end = new Point(InputMax, PixelHeight - OutputMax - 1);
            // 始点・終点の外側に出たポイントは外す
            points.RemoveAll(p => p.X <= InputMin || p.X >= InputMax);
            // The new endpoints go at both ends, so the list stays ordered by X as long as the
            // remaining points were.
            points.Insert(0, start);
            points.Add(end);
            Info.CurveStartPoint[0] = start;
            Info.CurveEndPoint[0] = end;
            // Removal can shorten the list, so a selection past the new end is cleared.
            if (Info.SelectedPointIndex >= points.Count)
            {
                Info.SelectedPointIndex = -1;
            }
            CreateHistogramImage();
        }

        /// <summary>
        /// 選択中のポイントを指定位置へ動かす（始点・終点は X を変えない）
        /// </summary>
        public void MoveRGBGammaPoint(Point point)
        {
            var points = Info.PointList;
            int index = Info.SelectedPointIndex;
            if (index < 0 || index >= points.Count)
            {
                return;
            }
            // Y is clamped to the image rows 0..PixelHeight-1.
            int y = Math.Max(0, Math.Min(PixelHeight - 1, point.Y));
            int x = point.X;
            // The first and last points move only vertically, so the curve keeps spanning the
            // input range.
            if (index == 0 || index == points.Count - 1)
            {
                x = points[index].X;
            }
            else
            {
                // 隣のポイントを越えない
                x = Math.Max(points[index - 1].X + 1, Math.Min(points[index + 1].X - 1, x));
            }
            // Example for the neighbor clamp above: with neighbors at X 40 and 60 the point stays
            // within 41..59, so a drag to X 70 lands at 59.
            points[index] = new Point(x, y);
            SelectedPointX = x;
            // SelectedPointY is reported bottom-up, as an output value.
            SelectedPointY = PixelHeight - y - 1;
            CreateHistogramImage();
        }

        /// <summary>
        /// 入力・出力レベルの線を動かす（value は入力なら X、出力なら上下反転した Y）
        /// </summary>
        public void RefreshLinePoint(DAPToneHistogramInfo.SelectedLineType lineType, int value)
        {
            // Records which line moved, sets the matching level, then rebuilds the endpoints from
            // all four levels.
            Info.SelectedLine = lineType;
            switch (lineType)
            {
                case DAPToneHistogramInfo.SelectedLineType.InputMin:
                    InputMin = value;
                    break;
                case DAPToneHistogramInfo.SelectedLineType.InputMax:
                    InputMax = value;
                    break;
                case DAPToneHistogramInfo.SelectedLineType.OutputMin:
                    // Output values arrive as pixel rows and are flipped back. With PixelHeight
                    // 256, row 0 gives an output level of 255.
                    OutputMin = PixelHeight - value - 1;
                    break;
                // Any line type other than the three named ones is treated as OutputMax.
                default:
                    OutputMax = PixelHeight - value - 1;
                    break;
            }
            UpdateCurveStartEndPoint();
        }

        /// <summary>
        /// 今のカーブとレベルを受け渡し用の値へ書く（出力は 0 が暗い側）
        /// </summary>
        public void GetToneCurveData(ref JalletorRGBGammaInfo info)
        {
            info.inputMin = InputMin;
            info.inputMax = InputMax;
            info.outputMin = OutputMin;
            info.outputMax = OutputMax;
            // Points are flipped to bottom-up Y. With PixelHeight 256, row 255 becomes 0.
            info.points = Info.PointList.Select(p => new Point(p.X, PixelHeight - p.Y - 1)).ToArray();
            info.lineType = LineType;
        }

        /// <summary>
        /// 受け渡し用の値からカーブとレベルを読む
        /// </summary>
        public void SetToneCurveData(JalletorRGBGammaInfo info)
        {
            // Levels are taken only when inputMax exceeds inputMin. Otherwise the current levels
            // stay, but the points are still replaced.
            if (info.inputMax > info.inputMin)
            {
                InputMin = info.inputMin;
                InputMax = info.inputMax;
                OutputMin = info.outputMin;
                OutputMax = info.outputMax;
            }
            Info.PointList.Clear();
            if (info.points != null)
            {
                Info.PointList.AddRange(info.points.Select(p => new Point(p.X, PixelHeight - p.Y - 1)));
            }
            // Incoming points at or beyond the input levels, including any endpoints, are dropped
            // and the endpoints rebuilt from the levels.
            UpdateCurveStartEndPoint();
        }

        /// <summary>ヒストグラムとカーブの画像を作る</summary>
        protected override void CreateHistogramImage()
        {
            // An empty size keeps the previous image and skips the repaint.
            if (PixelWidth <= 0 || PixelHeight <= 0)
            {
                return;
            }
            // The new bitmap is fully drawn before it replaces Histogram under the lock. The old
            // bitmap is disposed only after the swap.
            lock (histogramLockObject)
            {
                var bmp = new Bitmap(PixelWidth, PixelHeight);
                DrawBackground(ref bmp, BackColor, HistogramToneGridPen);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    switch (histogramType)
                    {
                        case DAPToneHistogramType.RGB:
                            // The RGB type draws all three channels with the alpha brushes. The
                            // single-channel types use the matching solid brush.
                            DrawHistogram(g, histoR, RedAlphaBrush);
                            DrawHistogram(g, histoG, GreenAlphaBrush);
                            DrawHistogram(g, histoB, BlueAlphaBrush);
                            break;
                        case DAPToneHistogramType.R:
                            DrawHistogram(g, histoR, RedBrush);
                            break;
                        case DAPToneHistogramType.G:
                            DrawHistogram(g, histoG, GreenBrush);
                            break;
                        case DAPToneHistogramType.B:
                            DrawHistogram(g, histoB, BlueBrush);
                            break;
                        // Any type other than RGB, R, G or B draws the Y histogram.
                        default:
                            DrawHistogram(g, histoY, YBrush);
                            break;
                    }
                    DrawCurve(g);
                }
                DrawFrame(ref bmp);
                Bitmap old = Histogram;
                Histogram = bmp;
                if (old != null)
                {
                    old.Dispose();
                }
            }
            Invalidate();
        }

        /// <summary>ヒストグラムを消し、カーブだけを描き直す</summary>
        public override void ClearHistogram()
        {
            // Replaces the data with zero-filled 256-entry arrays rather than null, so every bar
            // has height 0 and only the curve shows.
            histoY = new byte[256];
            histoR = new byte[256];
            histoG = new byte[256];
            histoB = new byte[256];
            CreateHistogramImage();
        }

        /// <summary>1 成分のヒストグラムを下から棒で描く（値は HistoH を最大とする）</summary>
        private void DrawHistogram(Graphics g, byte[] histo, Brush brush)
        {
            if (histo == null || histo.Length == 0)
            {
                return;
            }
            // HistoH is the value drawn at full height. Max with 1 avoids dividing by zero.
            float max = Math.Max(1u, HistoH);
            for (int x = 0; x < PixelWidth; x++)
            {
                // Bins are sampled across the pixel width. With 256 bins and PixelWidth 512, x 0
                // and 1 both read bin 0. Min keeps the index within the array.
                int value = histo[Math.Min(histo.Length - 1, x * histo.Length / PixelWidth)];
                // Example: value 64 with HistoH 128 and PixelHeight 100 gives a 50-pixel bar. Bars
                // are capped at PixelHeight.
                int height = (int)Math.Min(PixelHeight, value * PixelHeight / max);
                if (height > 0)
                {
                    g.FillRectangle(brush, x, PixelHeight - height, 1, height);
                }
            }
        }

        /// <summary>カーブ・レベルの線・ポイントを描く</summary>
        private void DrawCurve(Graphics g)
        {
            // RGB, Y and any other non-channel type all use YPen.
            Pen pen = histogramType == DAPToneHistogramType.R ? RedPen
                    : histogramType == DAPToneHistogramType.G ? GreenPen
                    : histogramType == DAPToneHistogramType.B ? BluePen
                    : YPen;
            // 入力レベルの線
            g.DrawLine(HistogramToneGridPen, InputMin, 0, InputMin, PixelHeight - 1);
            // Only the input levels get vertical lines. The output levels show as the heights of
            // the first and last points.
            g.DrawLine(HistogramToneGridPen, InputMax, 0, InputMax, PixelHeight - 1);

            var points = Info.PointList;
            if (points.Count >= 2)
            {
                // The smooth GDI+ cardinal curve needs the curve line type and more than two
                // points. Otherwise straight segments join the points.
                if (LineType == JalletorToneCurveLineType.JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_CURVE && points.Count > 2)
                {
                    g.DrawCurve(pen, points.ToArray());
                }
                else
                {
                    g.DrawLines(pen, points.ToArray());
                }
            }
            for (int i = 0; i < points.Count; i++)
            {
                // Each point is a 6-pixel square around it, filled when selected and outlined
                // otherwise.
                var rect = new Rectangle(points[i].X - PointRadius, points[i].Y - PointRadius, PointRadius * 2, PointRadius * 2);
                if (i == Info.SelectedPointIndex)
                {
                    g.FillRectangle(Brushes.White, rect);
                }
                else
                {
                    g.DrawRectangle(Pens.White, rect);
                }
            }
        }

        /// <summary>画面の座標を画素の座標にする</summary>
        private Point ToPixel(Point location)
        {
            // Undoes the base offset and integer scale, and integer division snaps to whole
            // pixels. Example: offset 10 and scale 2 map screen X 31 to pixel 10.
            return new Point((location.X - histoOffset.X) / histoScale, (location.Y - histoOffset.Y) / histoScale);
        }

        /// <summary>
        /// ポイントをつかむ。近くに無ければ入力範囲の中にポイントを足す
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled || e.Button != MouseButtons.Left)
            {
                return;
            }
            Point p = ToPixel(e.Location);
            var points = Info.PointList;
            // The first point within 5 pixels on both axes wins, in list order.
            int index = points.FindIndex(pt => Math.Abs(pt.X - p.X) <= HitDistance && Math.Abs(pt.Y - p.Y) <= HitDistance);
            // A new point is added only strictly inside the input range, and only at an X no point
            // already uses, so X values stay unique.
            if (index < 0 && p.X > InputMin && p.X < InputMax && !points.Exists(pt => pt.X == p.X))
            {
                // Inserting before the first point with a larger X keeps the list sorted. The new
                // Y is clamped to the image rows.
                index = points.FindIndex(pt => pt.X > p.X);
                if (index < 0)
                {
                    index = points.Count;
                }
                points.Insert(index, new Point(p.X, Math.Max(0, Math.Min(PixelHeight - 1, p.Y))));
            }
            // A click that neither hits nor adds a point clears the selection to -1 and starts no
            // drag.
            Info.SelectedPointIndex = index;
            if (index >= 0)
            {
                isDragging = true;
                SelectedPointX = points[index].X;
                SelectedPointY = PixelHeight - points[index].Y - 1;
                CreateHistogramImage();
                // true marks the change as still in progress. OnMouseUp sends false when the drag
                // ends.
                NotifyHistogramValueChanged(true);
            }
        }

        /// <summary>つかんだポイントを動かす</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (isDragging)
            {
                // MoveRGBGammaPoint applies the endpoint and neighbor limits on every drag step.
                MoveRGBGammaPoint(ToPixel(e.Location));
                NotifyHistogramValueChanged(true);
            }
        }

        /// <summary>ポイントを放して値を確定する</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (isDragging)
            {
                isDragging = false;
                // The final false notification marks the edit as finished, after all the
                // in-progress true notifications.
                NotifyHistogramValueChanged(false);
            }
        }
    }
}
