using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// 見出しをクリックすると中身(SetContents で渡したコントロール)を開閉するアコーディオン。
    /// 閉じると見出しの高さになり、開くと見出しと中身の高さになる。開閉すると OnAccordionOpenCloseChanged で通知する。
    /// </summary>
    public class DAPAccordionControl : UserControl
    {
        /// <summary>
        /// 見出しの高さ
        /// </summary>
        private const int TitleHeight = 24;

        private Control contents;

        private bool isOpen = true;

        /// <summary>
        /// 開閉の通知
        /// </summary>
        public event EventHandler OnAccordionOpenCloseChanged;

        public DAPAccordionControl()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            this.TitleBackground = Color.FromArgb(64, 64, 64);
        }

        /// <summary>
        /// 見出しの背景色
        /// </summary>
        public Color TitleBackground { get; set; }

        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 中身を設定する(中身を見出しの下に移し、開いた状態にする)
        /// </summary>
        public void SetContents(Control contents)
        {
            this.contents = contents;
            contents.Parent = this;
            contents.Location = new Point(0, TitleHeight);
            contents.Width = this.Width;
            contents.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            contents.SizeChanged += (s, e) => this.UpdateHeight();
            this.isOpen = true;
            this.UpdateHeight();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && e.Y < TitleHeight && this.contents != null)
            {
                this.isOpen = !this.isOpen;
                this.UpdateHeight();
                this.Invalidate();
                this.OnAccordionOpenCloseChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var title = new Rectangle(0, 0, this.Width, TitleHeight);
            using (var brush = new SolidBrush(this.TitleBackground))
            {
                e.Graphics.FillRectangle(brush, title);
            }

            // 開閉の三角(開いているときは下向き)
            int cx = 10;
            int cy = TitleHeight / 2;
            Point[] arrow = this.isOpen
                ? new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) }
                : new[] { new Point(cx - 2, cy - 4), new Point(cx + 3, cy), new Point(cx - 2, cy + 4) };
            using (var brush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.FillPolygon(brush, arrow);
            }

            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(20, 0, Math.Max(0, this.Width - 20), TitleHeight), this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        private void UpdateHeight()
        {
            if (this.contents != null)
            {
                this.contents.Visible = this.isOpen;
                this.Height = TitleHeight + (this.isOpen ? this.contents.Height : 0);
            }
        }
    }
}
