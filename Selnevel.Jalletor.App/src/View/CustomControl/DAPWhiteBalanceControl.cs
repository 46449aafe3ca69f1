/*
 * Draws a square white-balance map and turns mouse positions into a pair of values, each clamped
 * to -10..10. A left press starts a drag, and every move while dragging converts the pointer to
 * values through MoveTo and raises ValueChanged with IsChanging true. Releasing the button sends
 * the final value with IsChanging false, which marks it as committed. SetWBValue only updates what
 * is shown, without raising the event. MapArea is the one geometry source that painting and hit
 * testing both use, so a drawn point and a clicked position always agree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// ホワイトバランス補正のマップ。横が B(左)-A(右)、縦が G(上)-M(下)、それぞれ -10～10。
    /// クリック・ドラッグした位置の値を ValueChanged で知らせる(ドラッグ中は IsChanging)。
    /// </summary>
    public class DAPWhiteBalanceControl : Control
    {
        /// <summary>各軸の値の範囲(±)</summary>
        private const double ValueRange = 10.0;

        /// <summary>点の半径</summary>
        private const int PointRadius = 3;

        /// <summary>
        /// Both values are kept already clamped, so painting never places the point outside the
        /// map.
        /// </summary>
        private double baValue;
        private double mgValue;
        /// <summary>
        /// While this is true, the point is not drawn and mouse presses are ignored; the frame and
        /// axes are still painted.
        /// </summary>
        private bool invalid;
        /// <summary>
        /// Set only by a left press on an enabled, valid control, and cleared on mouse up; moves
        /// without it change nothing.
        /// </summary>
        private bool dragging;

        public DAPWhiteBalanceControl()
        {
            // Double buffering with all painting done in WM_PAINT avoids flicker while dragging,
            // and ResizeRedraw repaints the map when the square changes size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.FromArgb(48, 48, 48);
            this.ForeColor = Color.FromArgb(128, 128, 128);
        }

        /// <summary>値の変更(マウスの操作でだけ起きる)</summary>
        public event EventHandler<DAPWBValueChangedEventArgs> ValueChanged;

        /// <summary>
        /// 無効(画像がないなど)。点を描かず、マウスの操作を受けない。
        /// </summary>
        public bool Invalid
        {
            get { return this.invalid; }
            set
            {
                this.invalid = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 値を表示する(通知しない)。範囲の外は端に寄せる。値の無い軸は中央(0)にする。
        /// </summary>
        public void SetWBValue(double? baValue, double? mgValue)
        {
            // A null axis shows as the centre (0), not as a missing point.
            this.baValue = Clamp(baValue ?? 0);
            this.mgValue = Clamp(mgValue ?? 0);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = this.MapArea;
            using (var pen = new Pen(this.ForeColor))
            {
                // Width and height are reduced by 1 because DrawRectangle covers one pixel more
                // than its size, and the right and bottom edges would otherwise be clipped.
                e.Graphics.DrawRectangle(pen, area.X, area.Y, area.Width - 1, area.Height - 1);
                int cx = area.X + area.Width / 2;
                int cy = area.Y + area.Height / 2;
                e.Graphics.DrawLine(pen, cx, area.Top, cx, area.Bottom - 1);
                e.Graphics.DrawLine(pen, area.Left, cy, area.Right - 1, cy);
            }

            if (this.invalid)
            {
                return;
            }

            Point p = this.ValueToPoint(this.baValue, this.mgValue);
            // The ellipse is 2*3+1 = 7 pixels wide, starting 3 pixels before p, so it is centred
            // on the value's pixel.
            e.Graphics.FillEllipse(Brushes.White, p.X - PointRadius, p.Y - PointRadius, PointRadius * 2 + 1, PointRadius * 2 + 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.invalid || !this.Enabled || e.Button != MouseButtons.Left)
            {
                return;
            }
            this.dragging = true;
            // The press position is applied at once, so a single click without moving still sets
            // and reports a value.
            this.MoveTo(e.Location, true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragging)
            {
                this.MoveTo(e.Location, true);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.dragging)
            {
                this.dragging = false;
                // The release position is reported once more with isChanging false, so listeners
                // get a final committed value even when the pointer did not move after the last
                // drag step.
                this.MoveTo(e.Location, false);
            }
        }

        /// <summary>マップの描画範囲(正方形、中央)</summary>
        private Rectangle MapArea
        {
            get
            {
                // The square side is the shorter client edge, floored at 1 so a zero-size control
                // still yields a usable rectangle.
                int side = Math.Max(1, Math.Min(this.ClientSize.Width, this.ClientSize.Height));
                return new Rectangle((this.ClientSize.Width - side) / 2, (this.ClientSize.Height - side) / 2, side, side);
            }
        }

        /// <summary>位置の値にして表示し、知らせる</summary>
        private void MoveTo(Point location, bool isChanging)
        {
            Rectangle area = this.MapArea;
            // half is the distance in pixels from the centre to the edge. For a 101-pixel square
            // half is 50, so a pointer at area.X + 75 gives (75 - 50) / 50 * 10 = 5 on the B-A
            // axis.
            double half = (area.Width - 1) / 2.0;
            // With a 1-pixel area half is 0, so both values fall back to 0 instead of dividing by
            // zero. Pointers beyond the square give values outside ±10, and SetWBValue clamps
            // them.
            double ba = half > 0 ? (location.X - area.X - half) / half * ValueRange : 0;
            double mg = half > 0 ? (location.Y - area.Y - half) / half * ValueRange : 0;
            this.SetWBValue(ba, mg);
            // The event carries the clamped fields rather than the raw ba/mg, so listeners never
            // see values beyond ±10.
            this.ValueChanged?.Invoke(this, new DAPWBValueChangedEventArgs(this.baValue, this.mgValue, isChanging));
        }

        /// <summary>
        /// This is the inverse of MoveTo's mapping: 0 maps to the centre pixel and ±10 to the
        /// edges, rounded to the nearest pixel.
        /// </summary>
        private Point ValueToPoint(double ba, double mg)
        {
            Rectangle area = this.MapArea;
            double half = (area.Width - 1) / 2.0;
            return new Point(
                (int)Math.Round(area.X + half + ba / ValueRange * half),
                (int)Math.Round(area.Y + half + mg / ValueRange * half));
        }

        private static double Clamp(double value)
        {
            return Math.Max(-ValueRange, Math.Min(ValueRange, value));
        }
    }
}
