/*
 * A Windows Forms control that plots a curve over a filled histogram, with a grid behind them and
 * five draggable range handles on top. Callers pass normalized arrays and 0..1 range values
 * through the setters, and the Calc methods turn them into pixel points and positions under a
 * shared lock. The Paint handler renders those into an off-screen bitmap and copies it to the
 * screen. A press grabs the handle near the pointer, each move raises RangeChangedEvent with
 * UndoFlag false, and release raises a final event with UndoFlag true. The control never moves its
 * own handles; they move only when new values come back through a setter. Resizing rebuilds the
 * bitmap and the pixel data, and Ctrl+Z during a drag ends the drag with a final event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    public class RawGammaView : UserControl
    {
        /// <summary>
        /// Guards the source arrays, the range values and their pixel forms. Setters,
        /// recalculation, resize and paint all take it, so a paint does not run while another lock
        /// holder is recomputing them.
        /// </summary>
        private object m_updateLockObj = new object();
        /// <summary>
        /// Half-width in pixels of each handle triangle; the hit tests use the same size as a
        /// literal 7.
        /// </summary>
        private const int CTRL_MARGIN = 7;

        /// <summary>
        /// Raised with UndoFlag false while dragging, and with UndoFlag true on release and on the
        /// Ctrl+Z cancel; every path clamps ModifiedValue to 0..1 first.
        /// </summary>
        public event DAPRawGammaInfoView.RangeChangedEventHandler RangeChangedEvent;
        /// <summary>
        /// Histogram samples are plotted as value × (Height − 1), so values in 0..1 keep the
        /// polygon inside the control.
        /// </summary>
        private double[] m_Histogram;
        /// <summary>
        /// Curve samples are scaled the same way as the histogram, so 0..1 spans bottom to top.
        /// </summary>
        private double[] m_Gamma;

        /// <summary>
        /// Range values are fractions of the control: inputs run along X, and outputs run along Y
        /// with 0 at the bottom. The log range is an axis span used only for the grid.
        /// </summary>
        private double m_InputLimitRangeMin;
        private double m_InputLimitRangeMax;
        private double m_InputRangeMin;
        private double m_InputRangeMax;
        private double m_MidPoint;
        private double m_OutputRangeMin;
        private double m_OutputRangeMax;
        private double m_LogRangeMin;
        private double m_LogRangeMax;
        /// <summary>
        /// Pixel forms rebuilt by the Calc methods whenever the data or the size changes; painting
        /// and hit testing read only these.
        /// </summary>
        private Point[] m_HistogramDraw;
        private Point[] m_GammaDraw;
        private double m_InputLimitRangeMinDraw;
        private double m_InputLimitRangeMaxDraw;
        private double m_InputRangeMinDraw;
        private double m_InputRangeMaxDraw;
        private double m_MidPointDraw;
        private double m_OutputRangeMinDraw;
        private double m_OutputRangeMaxDraw;
        /// <summary>
        /// True from a left press until release, leave or Ctrl+Z; MouseMove reports a drag only
        /// while it is set.
        /// </summary>
        bool m_bClicked = false;
        /// <summary>
        /// Handle grabbed by the press; Unknown means none, and then move and release report
        /// nothing.
        /// </summary>
        private DAPRawGammaInfoRangeType m_CtrlRangeType = DAPRawGammaInfoRangeType.RawGammaInfoRangeType_Unknown;

        /// <summary>
        /// When false, the mid line and its triangles are not drawn, and the mid handle can be
        /// neither grabbed nor hovered.
        /// </summary>
        private bool isMidLineEnable = true;

        /// <summary>
        /// オフスクリーンバッファ
        /// </summary>
        private Bitmap m_offScreen = null;

        private IContainer components = null;

        public RawGammaView()
        {
            this.InitializeComponent();

            // The grid uses these defaults until a setter supplies a log range; they give 17
            // columns.
            this.m_LogRangeMax = 6;
            this.m_LogRangeMin = -11;
            this.m_bClicked = false;
            this.m_CtrlRangeType = DAPRawGammaInfoRangeType.RawGammaInfoRangeType_Unknown;
            this.RangeChangedEvent = null;

            // UserPaint with AllPaintingInWmPaint routes all drawing through the Paint handler.
            // Selectable lets the control take focus, which ProcessCmdKey needs in order to see
            // Ctrl+Y and Ctrl+Z.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);

            // InitializeComponent has already set the size to 256×128, so the first buffer matches
            // the default size; Resize replaces it later.
            m_offScreen = new Bitmap(this.Width, this.Height);
        }


        /// <summary>
        /// Recomputes the pixel data from the stored values and repaints at once. Callers of
        /// SetRawHistogram and SetRawGamma, which do not repaint, can use it.
        /// </summary>
        public void Redraw()
        {
            lock (this.m_updateLockObj)
            {
                this.CalcRawGammaAndHistogram();
            }

            // Called outside the lock; Refresh runs the Paint handler, which takes the lock
            // itself.
            this.Refresh();
        }

        /// <summary>
        /// Replaces the curve, all range values and the histogram under one lock, recomputes both
        /// pixel sets, and repaints.
        /// </summary>
        public void SetRawGammaAndHistogram(double[] gamma, double inputLimitRangeMin, double inputLimitRangeMax, double inputRangeMin, double inputRangeMax, double midPoint, double outputRangeMin, double outputRangeMax, double logRangeMin, double logRangeMax, double[] histogram)
        {
            lock (this.m_updateLockObj)
            {
                m_Gamma = gamma;

                m_InputLimitRangeMin = inputLimitRangeMin;
                m_InputLimitRangeMax = inputLimitRangeMax;
                m_InputRangeMin = inputRangeMin;
                m_InputRangeMax = inputRangeMax;
                m_MidPoint = midPoint;
                m_OutputRangeMin = outputRangeMin;
                m_OutputRangeMax = outputRangeMax;
                m_LogRangeMin = logRangeMin;
                m_LogRangeMax = logRangeMax;
                m_Histogram = histogram;
                // Computed inside the lock so the stored values and their pixel forms change
                // together.
                this.CalcRawGammaAndHistogram();
            }

            this.Refresh();
        }

        /// <summary>
        /// Computes the curve first, then the histogram. Each returns early when its array is null,
        /// which leaves its previous pixel data in place.
        /// </summary>
        private void CalcRawGammaAndHistogram()
        {
            this.CalcDrawRawGamma();
            this.CalcDrawRawHistogram();
        }

        /// <summary>
        /// Updates only the histogram and its polygon; nothing is repainted until Refresh or
        /// Redraw.
        /// </summary>
        public void SetRawHistogram(double[] histogram)
        {
            lock (this.m_updateLockObj)
            {
                m_Histogram = histogram;
                this.CalcDrawRawHistogram();
            }
        }

        /// <summary>
        /// Builds a closed polygon: a bottom-edge point at each end and one interpolated sample per
        /// pixel column between them.
        /// </summary>
        private void CalcDrawRawHistogram()
        {
            if (m_Histogram == null)
                return;

            // width and height are the last pixel indexes (255 and 127 at the default 256×128).
            // listSizeX and listSizeY are the full sizes, used for the bottom corners.
            int width = this.Width - 1;
            int height = this.Height - 1;
            int listSizeX = this.Width;
            int listSizeY = this.Height;

            // Holds width + 2 points. The first and last are the corners (0, Height) and (Width,
            // Height), so FillPolygon closes along the bottom edge.
            m_HistogramDraw = new Point[width + 2];
            m_HistogramDraw[0].X = 0;
            m_HistogramDraw[0].Y = listSizeY;
            m_HistogramDraw[width + 1].X = listSizeX;
            m_HistogramDraw[width + 1].Y = listSizeY;

            int arraySize = m_Histogram.Length;
            // Source samples per pixel column; for example, 1024 samples over 255 columns gives
            // about 4.016.
            double sampleRate = (double)(arraySize) / (double)(width);

            for (int i = 0; i < width; i++)
            {
                m_HistogramDraw[i + 1].X = i;

                // Linear interpolation between neighbours. At i = 10, fs ≈ 40.16 and s = 40, so
                // the point mixes sample 40 at weight 0.84 with sample 41 at 0.16. Because i <
                // width, fs stays below arraySize, so s is at most the last index.
                double fs = i * sampleRate;
                int s = (int)fs;
                // The last sample has no right neighbour, so it is used on its own.
                if (s == arraySize - 1)
                {
                    // Y is flipped: value 0 lands on height (the bottom) and value 1 lands on 0
                    // (the top).
                    m_HistogramDraw[i + 1].Y = height - (int)(m_Histogram[s] * height);
                }
                else
                {
                    m_HistogramDraw[i + 1].Y = height - (int)((m_Histogram[s] * (s + 1 - fs) + m_Histogram[s + 1] * (fs - s)) * height);
                }
            }
        }

        public void SetRawGamma(double[] gamma, double inputLimitRangeMin, double inputLimitRangeMax, double inputRangeMin, double inputRangeMax, double midPoint, double outputRangeMin, double outputRangeMax, double logRangeMin, double logRangeMax)
        {
            lock (this.m_updateLockObj)
            {
                m_Gamma = gamma;

                m_InputLimitRangeMin = inputLimitRangeMin;
                m_InputLimitRangeMax = inputLimitRangeMax;
                m_InputRangeMin = inputRangeMin;
                m_InputRangeMax = inputRangeMax;
                m_MidPoint = midPoint;
                m_OutputRangeMin = outputRangeMin;
                m_OutputRangeMax = outputRangeMax;
                m_LogRangeMin = logRangeMin;
                m_LogRangeMax = logRangeMax;
                this.CalcDrawRawGamma();
            }
        }

        /// <summary>
        /// Scales the stored fractions to pixels and keeps the paired handles apart. It then
        /// samples the curve once per column and flattens it outside the input range.
        /// </summary>
        private void CalcDrawRawGamma()
        {
            if (m_Gamma == null)
                return;
            int width = this.Width - 1;
            int height = this.Height - 1;
            int listSizeX = this.Width;
            int listSizeY = this.Height;

            // The limit bounds scale by width (the last pixel index), while the input and mid
            // positions scale by the full Width. At 256 px wide, 0.5 gives 127.5 and 128
            // respectively.
            m_InputLimitRangeMinDraw = m_InputLimitRangeMin * width;
            m_InputLimitRangeMaxDraw = m_InputLimitRangeMax * width;
            m_InputRangeMinDraw = m_InputRangeMin * listSizeX;
            m_InputRangeMaxDraw = m_InputRangeMax * listSizeX;
            m_MidPointDraw = m_MidPoint * listSizeX;
            // Flipped so larger outputs sit higher: at height 127, output 0 maps to 127 and output
            // 1 maps to 0.
            m_OutputRangeMinDraw = height - m_OutputRangeMin * height;
            m_OutputRangeMaxDraw = height - m_OutputRangeMax * height;

            // Keeps the max handle at least 3 px right of the min so both stay distinct and
            // grabbable. For example, min = max = 0.5 puts them at 128 and 131.
            if (m_InputRangeMaxDraw <= m_InputRangeMinDraw)
            {
                m_InputRangeMaxDraw = m_InputRangeMinDraw + 3;
            }
            // Y grows downward, so the max output must sit above the min; equal or crossed values
            // move it 3 px above.
            if (m_OutputRangeMaxDraw >= m_OutputRangeMinDraw)
            {
                m_OutputRangeMaxDraw = m_OutputRangeMinDraw - 3;
            }

            // An open line of width points with no closing corners, drawn with DrawLines rather
            // than filled.
            m_GammaDraw = new Point[width];
            int arraySize = m_Gamma.Length;
            double sampleRate = (double)(arraySize) / (double)(width);

            for (int i = 0; i < width; i++)
            {
                m_GammaDraw[i].X = i;

                // Uses the same interpolation as the histogram, including the last-sample case.
                double fs = i * sampleRate;
                int s = (int)fs;
                if (s == arraySize - 1)
                {
                    m_GammaDraw[i].Y = height - (int)(m_Gamma[s] * height);
                }
                else
                {
                    m_GammaDraw[i].Y = height - (int)((m_Gamma[s] * (s + 1 - fs) + m_Gamma[s + 1] * (fs - s)) * height);
                }
                // Columns at or left of the input minimum are pinned to the output-minimum height,
                // and columns at or right of the input maximum to the output-maximum height. With
                // input min 0.1 at 256 px (25.6), columns 0 to 25 are flat.
                if (i <= m_InputRangeMinDraw)
                {
                    m_GammaDraw[i].Y = (int)m_OutputRangeMinDraw;
                }
                if (i >= m_InputRangeMaxDraw)
                {
                    m_GammaDraw[i].Y = (int)m_OutputRangeMaxDraw;
                }
            }
        }

        /// <summary>
        /// Renders everything back to front into the off-screen bitmap, then copies it to the
        /// screen with one DrawImage.
        /// </summary>
        private void DrawView(PaintEventArgs e)
        {
            if (m_offScreen == null)
                return;

            using (Graphics g = Graphics.FromImage(m_offScreen))
            {
                int width = this.Width - 1;
                int height = this.Height - 1;
                int listSizeX = this.Width;
                int listSizeY = this.Height;

                using (SolidBrush sb = new SolidBrush(Color.FromArgb(0xFF, 0xE0, 0xE0, 0xE0)))
                {
                    g.FillRectangle(sb, 0, 0, listSizeX, listSizeY);
                }

                // The histogram, the limit bands, the curve and the handles appear only when the
                // control is enabled and their data has been computed. The background and the grid
                // are drawn regardless.
                if (this.Enabled && m_HistogramDraw != null)
                {
                    using (SolidBrush sb = new SolidBrush(Color.FromArgb(0xFF, 0xBE, 0xBE, 0xD2)))
                    {
                        g.FillPolygon(sb, m_HistogramDraw);
                    }
                    using (Pen pen = new Pen(Color.FromArgb(0xFF, 0x96, 0x96, 0xAA), 1.0f))
                    {
                        g.DrawLines(pen, m_HistogramDraw);
                    }
                }

                if (this.Enabled && m_GammaDraw != null)
                {
                    using (SolidBrush sb = new SolidBrush(Color.FromArgb(0xFF, 0xA0, 0xA0, 0xA0)))
                    {
                        // The bands cover the areas outside the input limits. The right band is
                        // given the full control width, so it extends past the right edge and is
                        // clipped there.
                        g.FillRectangle(sb, 0.0f, 0.0f, (float)(m_InputLimitRangeMinDraw), (float)(listSizeY));
                        g.FillRectangle(sb, (float)(m_InputLimitRangeMaxDraw), 0.0f, (float)(listSizeX), (float)(listSizeY));
                    }
                }

                // レンジ表示
                int logOffset = (int)m_LogRangeMax - (int)m_LogRangeMin;
                // A zero span would make logWidth divide by zero, so no grid is drawn then. With
                // the defaults, logOffset is 17 and logWidth = 255 / 17 = 15.
                if (logOffset != 0)
                {
                    // レンジの枠
                    float logWidth = (float)(width) / (float)(logOffset);

                    // 縦線
                    int count = Math.Abs((int)m_LogRangeMin) % 2;
                    // count makes the dashed lines fall on even log values. With min −11, count is
                    // 1, so lines at i = 1, 3, …, 15 (x = 15, 45, …, 225) mark −10, −8, …, 4.
                    using (Pen pen = new Pen(Color.FromArgb(255, 128, 128, 128), 1.0f))
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        for (int i = count; i < logOffset; i += 2)
                        {
                            float[] patternArray = new float[2] { 3.0f, 3.0f };
                            pen.DashPattern = patternArray;
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                            g.DrawLine(pen, logWidth * i, 0.0f, logWidth * i, listSizeY);
                        }
                    }

                    // 適正露出を示す線
                    using (Pen pen = new Pen(Color.FromArgb(255, 184, 184, 184), 1.0f))
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        // The color given to the constructor is replaced here, before any line is
                        // drawn.
                        pen.Color = Color.FromArgb(255, 104, 104, 104);
                        float[] patternArray = new float[2] { 3.0f, 3.0f };
                        pen.DashPattern = patternArray;
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                        // Marks log value 0 at x = logWidth × −min (15 × 11 = 165 by default); the
                        // second line, one pixel to the left, doubles its width.
                        g.DrawLine(pen, (float)(logWidth * (-1.0f * m_LogRangeMin)), 0.0f, (float)(logWidth * (-1.0f * m_LogRangeMin)), (float)(listSizeY));
                        g.DrawLine(pen, (float)(logWidth * (-1.0f * m_LogRangeMin)) - 1, 0.0f, (float)(logWidth * (-1.0f * m_LogRangeMin)) - 1, (float)(listSizeY));
                    }
                }

                if (this.Enabled && m_GammaDraw != null)
                {
                    using (Pen pen = new Pen(Color.FromArgb(0xFF, 0x80, 0x80, 0x8C), 1.0f))
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        // The curve is drawn after the grid so it stays on top.
                        g.DrawLines(pen, m_GammaDraw);
                    }

                    // One triangle array is reused for every handle. Each handle gets a top and a
                    // bottom copy, and the second copy rewrites only the coordinates that differ.
                    Point[] triangle = new Point[3];
                    using (Pen pen = new Pen(Color.FromArgb(0xFF, 0x40, 0x40, 0x40), 1.0f))
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                        using (SolidBrush sb = new SolidBrush(Color.White))
                        {
                            sb.Color = Color.White;

                            /* 各レンジを表示 */
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                            // Positions are truncated to whole pixels for drawing; the hit tests
                            // still use the unrounded doubles.
                            int ctrl_inputMin = (int)m_InputRangeMinDraw;
                            int ctrl_inputMax = (int)m_InputRangeMaxDraw;
                            int ctrl_midPoint = (int)m_MidPointDraw;
                            int ctrl_outputMin = (int)m_OutputRangeMinDraw;
                            int ctrl_outputMax = (int)m_OutputRangeMaxDraw;

                            g.DrawLine(pen, ctrl_inputMin, 0, ctrl_inputMin, height); // 入力最小値ライン
                            g.DrawLine(pen, ctrl_inputMax, 0, ctrl_inputMax, height); // 入力最大値ライン
                            if (isMidLineEnable)
                            {
                                g.DrawLine(pen, ctrl_midPoint, 0, ctrl_midPoint, height); // 基準値ライン
                            }

                            g.DrawLine(pen, 0, ctrl_outputMin, width, ctrl_outputMin);   // 出力最小値ライン
                            g.DrawLine(pen, 0, ctrl_outputMax, width, ctrl_outputMax);   // 出力最大値ライン

                            /* 三角を書く */
                            triangle[0].X = ctrl_inputMin; triangle[0].Y = CTRL_MARGIN;  triangle[1].X = ctrl_inputMin + CTRL_MARGIN; triangle[1].Y = 0; triangle[2].X = ctrl_inputMin - CTRL_MARGIN; triangle[2].Y = 0;
                            // The top triangle points down, with its tip at (x, 7) and its base
                            // from x − 7 to x + 7 along the top edge; the bottom copy mirrors it
                            // against height.
                            g.FillPolygon(sb, triangle); g.DrawPolygon(pen, triangle);
                            triangle[0].Y = height - CTRL_MARGIN; triangle[1].Y = height; triangle[2].Y = height;
                            g.FillPolygon(sb, triangle); g.DrawPolygon(pen, triangle);

                            triangle[0].X = ctrl_inputMax; triangle[0].Y = CTRL_MARGIN;  triangle[1].X = ctrl_inputMax + CTRL_MARGIN; triangle[1].Y = 0; triangle[2].X = ctrl_inputMax - CTRL_MARGIN; triangle[2].Y = 0;
                            g.FillPolygon(sb, triangle); g.DrawPolygon(pen, triangle);
                            triangle[0].Y = height - CTRL_MARGIN; triangle[1].Y = height; triangle[2].Y = height;
                            g.FillPolygon(sb, triangle); g.DrawPolygon(pen, triangle);
                            if (isMidLineEnable)
                            {
                                triangle[0].X = ctrl_midPoint; triangle[0].Y = CTRL_MARGIN;  triangle[1].X = ctrl_midPoint + CTRL_MARGIN; triangle[1].Y = 0; triangle[2].X = ctrl_midPoint - CTRL_MARGIN; triangle[2].Y = 0;
                                g.FillPolygon(sb, triangle); g.DrawPolygon(pen, triangle);
                                triangle[0].Y = height - CTRL_MARGIN; triangle[1].Y = height; triangle[2].Y = height;
                                g.FillPolygon(sb, triangle); g.DrawPolygon(pen, triangle);
                            }

                            // Output handles point inward from the side edges: the tip is 7 px in
                            // from the left and the base lies on the left edge across y ± 7. The
                            // copy mirrors it at the right edge.
                            triangle[0].X = CTRL_MARGIN;   triangle[0].Y = ctrl_outputMin; triangle[1].X = 0;          triangle[1].Y = ctrl_outputMin + CTRL_MARGIN; triangle[2].X = 0;          triangle[2].Y = ctrl_outputMin - CTRL_MARGIN;
                            g.FillPolygon(sb, triangle); g.DrawPolygon(pen, triangle);
                            triangle[0].X = width - CTRL_MARGIN; triangle[1].X = width; triangle[2].X = width;
                            g.FillPolygon(sb, triangle); g.DrawPolygon(pen, triangle);

                            triangle[0].X = CTRL_MARGIN;   triangle[0].Y = ctrl_outputMax; triangle[1].X = 0;          triangle[1].Y = ctrl_outputMax + CTRL_MARGIN; triangle[2].X = 0;          triangle[2].Y = ctrl_outputMax - CTRL_MARGIN;
                            g.FillPolygon(sb, triangle); g.DrawPolygon(pen, triangle);
                            triangle[0].X = width - CTRL_MARGIN; triangle[1].X = width; triangle[2].X = width;
                            g.FillPolygon(sb, triangle); g.DrawPolygon(pen, triangle);
                        }
                    }
                }
                // The constructor and Resize size the bitmap to the control, so the copy covers
                // the whole client area.
                e.Graphics.DrawImage(m_offScreen, 0, 0);
            }
        }

        /// <summary>
        /// Picks the handle within ±7 px of the pointer, testing input min, input max, mid, output
        /// min and output max in that order. The first match wins, so overlapping handles resolve
        /// to the earlier one.
        /// </summary>
        private void RawGammaView_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Set on any left press, even one that misses every handle; the grabbed type then
                // stays Unknown.
                m_bClicked = true;
                if ((m_InputRangeMinDraw - 7 < e.X) && (m_InputRangeMinDraw + 7 > e.X)) // 入力最小値ライン
                {
                    m_CtrlRangeType = DAPRawGammaInfoRangeType.RawGammaInfoRangeType_inputRangeMin;
                    this.Cursor = Cursors.SizeWE;
                }
                else if ((m_InputRangeMaxDraw - 7 < e.X) && (m_InputRangeMaxDraw + 7 > e.X)) // 入力最大値ライン
                {
                    m_CtrlRangeType = DAPRawGammaInfoRangeType.RawGammaInfoRangeType_inputRangeMax;
                    this.Cursor = Cursors.SizeWE;
                }
                else if ((m_MidPointDraw - 7 < e.X) && (m_MidPointDraw + 7 > e.X)) // 基準値ライン
                {
                    // A hit on a disabled mid line grabs nothing. Because this is part of the
                    // else-if chain, the output tests below are also skipped.
                    if (isMidLineEnable)
                    {
                        m_CtrlRangeType = DAPRawGammaInfoRangeType.RawGammaInfoRangeType_midPoint;
                        this.Cursor = Cursors.SizeWE;
                    }
                }
                else if ((m_OutputRangeMinDraw + 7 > e.Y) && (m_OutputRangeMinDraw - 7 < e.Y)) // 出力最小値ライン
                {
                    m_CtrlRangeType = DAPRawGammaInfoRangeType.RawGammaInfoRangeType_outputRangeMin;
                    this.Cursor = Cursors.SizeNS;
                }
                else if ((m_OutputRangeMaxDraw + 7 > e.Y) && (m_OutputRangeMaxDraw - 7 < e.Y)) // 出力最大値ライン
                {
                    m_CtrlRangeType = DAPRawGammaInfoRangeType.RawGammaInfoRangeType_outputRangeMax;
                    this.Cursor = Cursors.SizeNS;
                }
            }
        }

        /// <summary>
        /// Converts the release point to a 0..1 value for the grabbed handle and reports it as the
        /// drag's final event, with UndoFlag true unlike the move events.
        /// </summary>
        private void RawGammaView_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (!m_bClicked)
                {
                    return;
                }

                int width = this.Width - 1;
                int height = this.Height - 1;
                int listSizeX = this.Width;
                int listSizeY = this.Height;
                double value = 0.0;

                // With nothing grabbed, the default case returns before the drag state below is
                // reset.
                switch (m_CtrlRangeType)
                {
                    case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_inputRangeMin: // 入力最小値ライン
                        // Inputs map X over the last pixel index: X = 128 at width 255 gives about
                        // 0.502.
                        value = (double)(e.X) / ((double)width);
                        break;
                    case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_inputRangeMax: // 入力最大値ライン
                        value = (double)(e.X) / ((double)width);
                        break;
                    case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_midPoint: // 基準値ライン
                        value = (double)(e.X) / ((double)width);
                        break;
                    case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_outputRangeMin: // 出力最小値ライン
                        // Outputs flip Y: at height 127, Y = 0 gives 1 and Y = 127 gives 0.
                        value = 1.0 - ((double)(e.Y) / ((double)height));
                        break;
                    case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_outputRangeMax: // 出力最大値ライン
                        value = 1.0 - ((double)(e.Y) / ((double)height));
                        break;
                    default:
                        return;
                }
                // The pointer can be outside the control while the button is held, so the result
                // is clamped to 0..1.
                if (value < 0)
                    value = 0;
                else if (value > 1)
                    value = 1;

                DAPRawGammaInfoView.RangeChangedEventArgs updateEvent = new DAPRawGammaInfoView.RangeChangedEventArgs();
                updateEvent.ChangedParam = m_CtrlRangeType;
                updateEvent.ModifiedValue = value;
                updateEvent.UndoFlag = true;

                // Reset before the event is raised, so a handler sees the control with no drag in
                // progress.
                m_bClicked = false;
                m_CtrlRangeType = DAPRawGammaInfoRangeType.RawGammaInfoRangeType_Unknown;

                this.Cursor = Cursors.Default;

                // The control's own handles stay where they are; they shift only when a subscriber
                // passes new values back through a setter.
                if (RangeChangedEvent != null)
                {
                    RangeChangedEvent(this, updateEvent);
                }
            }
        }

        /// <summary>
        /// Clears the drag without raising an event, so the last value reported is that of the last
        /// move event, which carries UndoFlag false.
        /// </summary>
        private void RawGammaView_MouseLeave(object sender, EventArgs e)
        {
            // マウスが外に出たらドラッグイベント終了
            m_bClicked = false;
            m_CtrlRangeType = DAPRawGammaInfoRangeType.RawGammaInfoRangeType_Unknown;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// During a drag, reports each pointer position as a live value; otherwise it only changes
        /// the cursor shape over handles.
        /// </summary>
        private void RawGammaView_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bClicked)
            {
                /* クリック済みの場合の処理 */
                int width = this.Width - 1;
                int height = this.Height - 1;
                int listSizeX = this.Width;
                int listSizeY = this.Height;
                double value = 0.0;

                switch (m_CtrlRangeType)
                {
                    case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_inputRangeMin: // 入力最小値ライン
                        value = (double)(e.X) / ((double)width);
                        break;
                    case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_inputRangeMax: // 入力最大値ライン
                        value = (double)(e.X) / ((double)width);
                        break;
                    case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_midPoint: // 基準値ライン
                        value = (double)(e.X) / ((double)width);
                        break;
                    case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_outputRangeMin: // 出力最小値ライン
                        value = 1.0 - ((double)(e.Y) / ((double)height));
                        break;
                    case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_outputRangeMax: // 出力最大値ライン
                        value = 1.0 - ((double)(e.Y) / ((double)height));
                        break;
                    default:
                        return;
                }
                if (value < 0)
                    value = 0;
                else if (value > 1)
                    value = 1;

                DAPRawGammaInfoView.RangeChangedEventArgs updateEvent = new DAPRawGammaInfoView.RangeChangedEventArgs();
                updateEvent.ChangedParam = m_CtrlRangeType;
                updateEvent.ModifiedValue = value;
                // Live updates carry UndoFlag false; only release and Ctrl+Z send true.
                updateEvent.UndoFlag = false;

                if (RangeChangedEvent != null)
                {
                    RangeChangedEvent(this, updateEvent);
                }
            }
            else
            {
                /* クリックしていなければマウスポインタの映像を切り替える */
                bool mouse = false;
                // The hover tests mirror MouseDown but check the vertical lines before the
                // horizontal ones, so where lines cross, the west-east cursor wins.
                if (!isMidLineEnable)
                {
                    if ((m_InputRangeMinDraw - 7 < e.X) && (m_InputRangeMinDraw + 7 > e.X) // 入力最小値ライン
                    || (m_InputRangeMaxDraw - 7 < e.X) && (m_InputRangeMaxDraw + 7 > e.X)) // 入力最大値ライン
                    {
                        mouse = true;
                    }
                }
                else
                {
                    if ((m_InputRangeMinDraw - 7 < e.X) && (m_InputRangeMinDraw + 7 > e.X) // 入力最小値ライン
                    || (m_InputRangeMaxDraw - 7 < e.X) && (m_InputRangeMaxDraw + 7 > e.X) // 入力最大値ライン
                    || (m_MidPointDraw - 7 < e.X) && (m_MidPointDraw + 7 > e.X))          // 基準値ライン
                    {
                        mouse = true;
                    }
                }

                if (mouse)
                {
                    // Cursor.Current sets the shape for the pointer's present position only,
                    // unlike this.Cursor, which the press sets and which persists until reset.
                    Cursor.Current = Cursors.SizeWE;
                    return;
                }
                if ((m_OutputRangeMinDraw + 7 > e.Y && m_OutputRangeMinDraw - 7 < e.Y) // 出力最小値ライン
                  || (m_OutputRangeMaxDraw + 7 > e.Y) && (m_OutputRangeMaxDraw - 7 < e.Y)) // 出力最大値ライン
                {
                    Cursor.Current = Cursors.SizeNS;
                }
            }
        }

        /// <summary>
        /// Shares the lock with the setters, so painting does not run while they replace the pixel
        /// data.
        /// </summary>
        private void RawGammaView_Paint(object sender, PaintEventArgs e)
        {
            lock (this.m_updateLockObj)
            {
                this.DrawView(e);
            }
        }

        private void RawGammaView_Resize(object sender, EventArgs e)
        {
            // A Bitmap with zero width or height cannot be created, so both rebuild steps are
            // skipped at a zero size.
            if (this.Width <= 0 || this.Height <= 0)
                return;

            // Matches the new size, so DrawImage covers the whole control.
            m_offScreen = new Bitmap(this.Width, this.Height);

            lock (this.m_updateLockObj)
            {
                // Every pixel position depends on Width and Height, so all point data is rescaled.
                this.CalcRawGammaAndHistogram();
            }
        }

        /// <summary>
        /// When disabled, re-applies UserPaint so the control keeps painting itself; DrawView then
        /// shows only the background and the grid.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            if (!this.Enabled)
            {
                this.SetStyle(ControlStyles.UserPaint, true);
            }
        }

        /// <summary>
        /// Takes effect at the next paint and the next pointer test; this method triggers no
        /// repaint.
        /// </summary>
        public void SetEnableMidLine(bool enable)
        {
            isMidLineEnable = enable;
        }

        /// <summary>
        /// Intercepts Ctrl+Y and Ctrl+Z before the normal command-key routing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // During a drag, returning false skips base.ProcessCmdKey, so parent and menu
                // shortcuts for Ctrl+Y do not run.
                case Keys.Control | Keys.Y:
                    if (this.m_bClicked)
                    {
                        return false;
                    }
                    break;

                case Keys.Control | Keys.Z:
                    // Acts only while the left button is down, which is read from
                    // Control.MouseButtons because no mouse event is at hand here.
                    if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                    {
                        if (this.Capture)
                        {
                            // Releasing capture stops mouse messages coming to this control while
                            // the button is still held.
                            this.Capture = false;
                        }

                        // ドラッグ中ならドラッグをキャンセルしてアンドゥを実行
                        if (this.m_bClicked)
                        {
                            this.m_bClicked = false;
                            // Called before the final event is raised below.
                            DAPMainWindow.BaseInstance.StackDraggingUndo();

                            int width = this.Width - 1;
                            int height = this.Height - 1;
                            int listSizeX = this.Width;
                            int listSizeY = this.Height;
                            double value = 0.0;

                            // The current pointer position, converted to client coordinates,
                            // supplies the final value.
                            Point ev = this.PointToClient(MousePosition);

                            switch (this.m_CtrlRangeType)
                            {
                                case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_inputRangeMin: // 入力最小値ライン
                                case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_inputRangeMax: // 入力最大値ライン
                                case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_midPoint:      // 基準値ライン
                                    value = (double)(ev.X) / ((double)width);
                                    break;
                                case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_outputRangeMin: // 出力最小値ライン
                                case DAPRawGammaInfoRangeType.RawGammaInfoRangeType_outputRangeMax: // 出力最大値ライン
                                    value = 1.0 - ((double)(ev.Y) / ((double)height));
                                    break;
                            }

                            // m_bClicked is already cleared, but an event is sent only when a
                            // handle had been grabbed; with Unknown, the value of 0 goes unused.
                            if (this.m_CtrlRangeType != DAPRawGammaInfoRangeType.RawGammaInfoRangeType_Unknown)
                            {
                                if (value < 0)
                                    value = 0;
                                else if (value > 1)
                                    value = 1;

                                DAPRawGammaInfoView.RangeChangedEventArgs updateEvent = new DAPRawGammaInfoView.RangeChangedEventArgs();
                                updateEvent.ChangedParam = m_CtrlRangeType;
                                updateEvent.ModifiedValue = value;
                                updateEvent.UndoFlag = true;

                                m_CtrlRangeType = DAPRawGammaInfoRangeType.RawGammaInfoRangeType_Unknown;

                                this.Cursor = Cursors.Default;

                                if (RangeChangedEvent != null)
                                {
                                    RangeChangedEvent(this, updateEvent);
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // Reached in every case except Ctrl+Y during a drag, so Ctrl+Z still goes through
            // normal routing after the drag is ended.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Frees the off-screen bitmap along with the designer container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_offScreen != null)
                {
                    m_offScreen.Dispose();
                    m_offScreen = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the 256×128 default size that the constructor's first bitmap relies on, and
        /// attaches the paint, mouse and resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Name = "RawGammaView";
            this.Size = new Size(256, 128);
            this.Paint += new PaintEventHandler(this.RawGammaView_Paint);
            this.MouseDown += new MouseEventHandler(this.RawGammaView_MouseDown);
            this.MouseLeave += new EventHandler(this.RawGammaView_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.RawGammaView_MouseMove);
            this.MouseUp += new MouseEventHandler(this.RawGammaView_MouseUp);
            this.Resize += new EventHandler(this.RawGammaView_Resize);
            this.ResumeLayout(false);
        }
    }
}
