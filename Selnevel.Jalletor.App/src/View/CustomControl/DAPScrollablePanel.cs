/*
 * Scrolls a content panel vertically by moving it inside a fixed viewport panel rather than using
 * built-in auto-scroll. Children go into the content panel through AddControl. ResizePanel then
 * sizes the content panel to the summed child heights, and ScrollValueSetting fits the scrollbar
 * range to that height and clamps the content position. Wheel input is forwarded to the scrollbar,
 * whose ValueChanged event moves the content panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// 스크롤바가 자동으로 생기는 패널
    /// </summary>
    public partial class DAPScrollablePanel : UserControl
    {
        #region 멤버

        private DAPVScrollbar vScrollBar;

        private Panel basePanel;
        private Panel activePanel;
        #endregion 멤버

        #region 프로퍼티

        /// <summary>
        /// 컨텐츠 패널
        /// </summary>
        public Panel ContentPanel { get; private set; }

        /// <summary>
        /// The viewport that holds ContentPanel and clips it to the visible area.
        /// </summary>
        public Panel ActivePanel
        {
            get
            {
                return this.activePanel;
            }
        }

        #endregion 프로퍼티

        /// <summary>
        /// 생성자
        /// </summary>
        public DAPScrollablePanel()
        {
            this.InitializeComponent();

            // ContentPanel is created here, after InitializeComponent, so ResizePanel and
            // ScrollValueSetting return early while it is still null.
            this.ContentPanel          = new Panel();
            this.ContentPanel.Name     = "OnPanel";
            this.ContentPanel.AutoSize = true;
            this.ContentPanel.Size     = Size.Empty;

            // The range starts empty until content is added and measured.
            this.vScrollBar.Minimum = 0;
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.Value   = 0;

            this.activePanel.Location = Point.Empty;
            this.activePanel.Controls.Add(this.ContentPanel);

            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 마우스 휠 동작시
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            this.vScrollBar.ScrollMouseWheel(e.Delta);
        }

        /// <summary>
        /// 스크롤값이 변경
        /// </summary>
        /// <param name="obj"></param>
        private void vScrollBar_ValueChanged(decimal obj)
        {
            // The offset is negative: a value of 120 puts the content top at -120, so content from
            // 120 downward is shown.
            this.ContentPanel.Location = new Point(0, -this.vScrollBar.Value);
        }

        /// <summary>
        /// 새로 Size 값이 설정됐을때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollablePanel_SizeChanged(object sender, EventArgs e)
        {
            this.ResizePanel();
        }

        /// <summary>
        /// 컨트롤 추가
        /// </summary>
        /// <param name="controls"></param>
        public void AddControl(params Control[] controls)
        {
            // Drawing is suspended while children are added and the panel is resized, then resumed
            // with a refresh.
            DAPControlUtility.BeginStopControlUpdate(this.ContentPanel);  // 업데이트 off

            this.ContentPanel.Controls.AddRange(controls);

            this.ResizePanel();
            this.ContentPanel.Location = Point.Empty;
            
            DAPControlUtility.EndStopControlUpdate(this.ContentPanel, true);   // 업데이트 on
        }

        /// <summary>
        /// 컨트롤을 모두 지움
        /// </summary>
        public void ClearControls()
        {
            this.ContentPanel.Controls.Clear();
            this.ContentPanel.Size = Size.Empty;

            this.ScrollValueSetting();
        }

        /// <summary>
        /// 스크롤값과 패널을 다시 설정
        /// </summary>
        public void ResizePanel()
        {
            if (this.ContentPanel == null)
            {
                return;
            }

            // Content height is the sum of all child heights; child positions are not read.
            var i = 0;
            foreach (Control c in this.ContentPanel.Controls)
            {
                i += c.Height;

                // A child wider than the whole control widens it, for example a 400-wide child
                // with a 16-wide bar gives Width 416.
                if (this.Width < c.Width)
                {
                    this.Width = c.Width + this.vScrollBar.Width;
                }
            }

            this.ContentPanel.Size = new Size(this.Width - this.vScrollBar.Width, i);

            this.ScrollValueSetting();
        }

        /// <summary>
        /// 스크롤 값을 컨텐츠패널의 높이에 맞게 설정하고 위치를 재조정
        /// </summary>
        private void ScrollValueSetting()
        {
            if (this.ContentPanel == null)
            {
                return;
            }

            // The range spans the content height and a page equals the visible height, for example
            // Maximum 900 and LargeChange 513.
            this.vScrollBar.Maximum     = this.ContentPanel.Height;
            this.vScrollBar.LargeChange = this.Height;
            // The scrollbar is only enabled when the content is taller than the viewport.
            this.vScrollBar.Enabled     = this.activePanel.Height < this.ContentPanel.Height;

            // Content that fits needs no scrolling, so it is pinned to the top.
            if (this.ContentPanel.Height < this.Height) //스크롤 필요없으면 스크롤 없애기
            {
                this.ContentPanel.Location = new Point(0, 0);
                this.vScrollBar.Value      = 0;
                return;
            }

            if (this.ContentPanel.Bounds.Top > 0) //줄어들어서 컨텐츠가 위쪽으로 올라왔다면 위치 조정
            {
                this.ContentPanel.Location = new Point(0, 0);
                this.vScrollBar.Value      = 0;
                return;
            }

            // After shrinking, a gap below the content is closed by pinning its bottom to the
            // view: height 513 and content 900 give y = -388.
            if (this.ContentPanel.Bounds.Bottom < this.Height) //줄어들어서 스크롤이 아래로 내려갔다면
            {
                this.ContentPanel.Location = new Point(0, this.Height - this.ContentPanel.Height - 1);
                this.vScrollBar.Value      = this.vScrollBar.Maximum;
            }
        }
    }
}
