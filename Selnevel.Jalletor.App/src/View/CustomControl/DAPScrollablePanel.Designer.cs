using Selnevel.Jalletor.App.Properties;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    partial class DAPScrollablePanel
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.basePanel = new System.Windows.Forms.Panel();
            this.activePanel = new System.Windows.Forms.Panel();
            this.vScrollBar = new DAPVScrollbar();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.activePanel);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(302, 513);
            this.basePanel.TabIndex = 2;
            // 
            // activePanel
            // 
            this.activePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activePanel.Location = new System.Drawing.Point(0, 0);
            this.activePanel.Name = "activePanel";
            this.activePanel.Size = new System.Drawing.Size(302, 513);
            this.activePanel.TabIndex = 0;
            // 
            // vScrollBar
            // 
            this.vScrollBar.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.vScrollBar.BgDisableImage = Resources.Scroll_Bg_Center_D;
            this.vScrollBar.BgDownImage = Resources.Scroll_Bg_Center_C;
            this.vScrollBar.BgHoverImage = Resources.Scroll_Bg_Center_R;
            this.vScrollBar.BgNormalImage = Resources.Scroll_Bg_Center_N;
            this.vScrollBar.DecreDisableImage = Resources.Scroll_Bg_Top_D;
            this.vScrollBar.DecreDownImage = Resources.Scroll_Bg_Top_C;
            this.vScrollBar.DecreHoverImage = Resources.Scroll_Bg_Top_R;
            this.vScrollBar.DecreNormalImage = Resources.Scroll_Bg_Top_N;
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.vScrollBar.IncreDisableImage = Resources.Scroll_Bg_Bottom_D;
            this.vScrollBar.IncreDownImage = Resources.Scroll_Bg_Bottom_C;
            this.vScrollBar.IncreHoverImage = Resources.Scroll_Bg_Bottom_R;
            this.vScrollBar.IncreNormalImage = Resources.Scroll_Bg_Bottom_N;
            this.vScrollBar.LargeChange = 10;
            this.vScrollBar.Location = new System.Drawing.Point(302, 0);
            this.vScrollBar.Maximum = 100;
            this.vScrollBar.Minimum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(16, 513);
            this.vScrollBar.SmallChange = 10;
            this.vScrollBar.TabIndex = 1;
            this.vScrollBar.TabStop = false;
            this.vScrollBar.ThumbDisableImage = Resources.Scroll_Center_D;
            this.vScrollBar.ThumbDownImage = Resources.Scroll_Center_C;
            this.vScrollBar.ThumbHoverImage = Resources.Scroll_Center_R;
            this.vScrollBar.ThumbNormalImage = Resources.Scroll_Center_N;
            this.vScrollBar.Value = 0;
            this.vScrollBar.WheelEnabled = true;
            this.vScrollBar.ValueChanged += new System.Action<decimal>(this.vScrollBar_ValueChanged);
            // 
            // DAPScrollablePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.basePanel);
            this.Controls.Add(this.vScrollBar);
            this.Name = "DAPScrollablePanel";
            this.Size = new System.Drawing.Size(318, 513);
            this.SizeChanged += new System.EventHandler(this.ScrollablePanel_SizeChanged);
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
