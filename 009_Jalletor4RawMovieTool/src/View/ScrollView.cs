using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Jalletor4RawMovieTool.Properties;

namespace Jalletor4RawMovieTool.View
{
	/// <summary>
	/// The movie view's frame: a content panel holding the view, with the App's horizontal and
	/// vertical scroll bars along the bottom and right edges. It scrolls nothing itself; the bars
	/// show the window (displayRect) that ImageViewController keeps over the scaled image
	/// (movableRect), and each bar move is reported as an offset in ScrollBarValueChanged.
	/// A shown bar takes its thickness from the content panel, so the view's size is the
	/// viewport the controller works with.
	/// </summary>
	public class ScrollView : UserControl
	{
		private Panel contentPanel;
		private DAPHScrollbar hScrollbar;
		private DAPVScrollbar vScrollbar;

		// Kept apart from Visible, which reads false while the window is not yet shown.
		private bool isHScrollVisible = true;
		private bool isVScrollVisible = true;

		public ScrollView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A bar's move as (scroll type, offset): the offset is the new value minus the old one
		/// on that bar's axis, 0 on the other. For example, a horizontal move from 40 to 55
		/// gives (15, 0).
		/// </summary>
		public event EventHandler<JALLETOREventArgs<(ScrollEventType type, Point location)>> ScrollBarValueChanged;

		/// <summary>
		/// Puts the view into the content panel.
		/// </summary>
		public void AddControl(Control control)
		{
			contentPanel.Controls.Add(control);
		}

		/// <summary>
		/// Shows or hides each bar and lays the content panel out in the space left.
		/// </summary>
		public void ShowScrollBar(bool hScrollIsVisible, bool vScrollIsVisible)
		{
			isHScrollVisible = hScrollIsVisible;
			isVScrollVisible = vScrollIsVisible;
			hScrollbar.Visible = hScrollIsVisible;
			vScrollbar.Visible = vScrollIsVisible;

			LayoutChildren();
		}

		/// <summary>
		/// Sets both bars from the scaled image and the window over it. Maximum is the last
		/// pixel of the image and a page is the window's size, so the thumb shows the visible
		/// part: an image 2000 wide seen through a window 500 wide at X 300 gives 0..1999, a
		/// page of 500 and value 300.
		/// </summary>
		public void UpdateScrollBar(Rectangle movableRect, Rectangle displayRect)
		{
			Action updateScrollBar = delegate
			{
				this.hScrollbar.Maximum = movableRect.Right - 1;
				this.hScrollbar.Minimum = movableRect.X;
				this.hScrollbar.LargeChange = displayRect.Width;
				this.hScrollbar.Value = displayRect.X;
				this.hScrollbar.Refresh();
				this.vScrollbar.Maximum = movableRect.Bottom - 1;
				this.vScrollbar.Minimum = movableRect.Y;
				this.vScrollbar.LargeChange = displayRect.Height;
				this.vScrollbar.Value = displayRect.Y;
				this.vScrollbar.Refresh();
			};

			// Called off the UI thread the update is queued, as the App's image scroll does.
			if (this.InvokeRequired)
			{
				BeginInvoke(updateScrollBar);
			}
			else
			{
				updateScrollBar();
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// Laid out before SizeChanged is raised, so its handlers read the new viewport.
			LayoutChildren();

			base.OnSizeChanged(e);
		}

		private void LayoutChildren()
		{
			int hHeight = isHScrollVisible ? hScrollbar.Height : 0;
			int vWidth = isVScrollVisible ? vScrollbar.Width : 0;

			int contentWidth = Math.Max(0, this.ClientSize.Width - vWidth);
			int contentHeight = Math.Max(0, this.ClientSize.Height - hHeight);

			contentPanel.Bounds = new Rectangle(0, 0, contentWidth, contentHeight);
			hScrollbar.Bounds = new Rectangle(0, contentHeight, contentWidth, hScrollbar.Height);
			vScrollbar.Bounds = new Rectangle(contentWidth, 0, vScrollbar.Width, contentHeight);
		}

		private void scrollbar_Scroll(ScrollEventArgs obj)
		{
			Point delta = Point.Empty;
			delta.X = (obj.ScrollOrientation == ScrollOrientation.HorizontalScroll) ? obj.NewValue - obj.OldValue : 0;
			delta.Y = (obj.ScrollOrientation == ScrollOrientation.VerticalScroll) ? obj.NewValue - obj.OldValue : 0;

			// EndScroll is passed on even without a move, so a drag's end is always told.
			if (delta.X != 0 || delta.Y != 0 || obj.Type == ScrollEventType.EndScroll)
			{
				ScrollBarValueChanged?.Invoke(this, new JALLETOREventArgs<(ScrollEventType type, Point location)>((obj.Type, delta)));
			}
		}

		private void InitializeComponent()
		{
			this.contentPanel = new System.Windows.Forms.Panel();
			this.vScrollbar = new DAPVScrollbar();
			this.hScrollbar = new DAPHScrollbar();
			this.SuspendLayout();
			// 
			// contentPanel
			// 
			this.contentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.contentPanel.Location = new System.Drawing.Point(0, 0);
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.Size = new System.Drawing.Size(284, 284);
			this.contentPanel.TabIndex = 0;
			// 
			// vScrollbar
			// 
			this.vScrollbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.vScrollbar.BgDisableImage = Resources.Scroll_Bg_Center_D;
			this.vScrollbar.BgDownImage = Resources.Scroll_Bg_Center_C;
			this.vScrollbar.BgHoverImage = Resources.Scroll_Bg_Center_R;
			this.vScrollbar.BgNormalImage = Resources.Scroll_Bg_Center_N;
			this.vScrollbar.DecreDisableImage = Resources.Scroll_Bg_Top_D;
			this.vScrollbar.DecreDownImage = Resources.Scroll_Bg_Top_C;
			this.vScrollbar.DecreHoverImage = Resources.Scroll_Bg_Top_R;
			this.vScrollbar.DecreNormalImage = Resources.Scroll_Bg_Top_N;
			this.vScrollbar.IncreDisableImage = Resources.Scroll_Bg_Bottom_D;
			this.vScrollbar.IncreDownImage = Resources.Scroll_Bg_Bottom_C;
			this.vScrollbar.IncreHoverImage = Resources.Scroll_Bg_Bottom_R;
			this.vScrollbar.IncreNormalImage = Resources.Scroll_Bg_Bottom_N;
			this.vScrollbar.LargeChange = 10;
			this.vScrollbar.Location = new System.Drawing.Point(284, 0);
			this.vScrollbar.Maximum = 100;
			this.vScrollbar.Minimum = 0;
			this.vScrollbar.Name = "vScrollbar";
			this.vScrollbar.Size = new System.Drawing.Size(16, 284);
			this.vScrollbar.SmallChange = 1;
			this.vScrollbar.TabIndex = 1;
			this.vScrollbar.ThumbDisableImage = Resources.Scroll_Center_D;
			this.vScrollbar.ThumbDownImage = Resources.Scroll_Center_C;
			this.vScrollbar.ThumbHoverImage = Resources.Scroll_Center_R;
			this.vScrollbar.ThumbNormalImage = Resources.Scroll_Center_N;
			this.vScrollbar.Value = 0;
			this.vScrollbar.WheelEnabled = false;
			this.vScrollbar.Scroll += this.scrollbar_Scroll;
			// 
			// hScrollbar
			// 
			this.hScrollbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.hScrollbar.BgDisableImage = Resources.Scroll_Bg_Middle_D;
			this.hScrollbar.BgDownImage = Resources.Scroll_Bg_Middle_C;
			this.hScrollbar.BgHoverImage = Resources.Scroll_Bg_Middle_R;
			this.hScrollbar.BgNormalImage = Resources.Scroll_Bg_Middle_N;
			this.hScrollbar.DecreDisableImage = Resources.Scroll_Bg_Left_D;
			this.hScrollbar.DecreDownImage = Resources.Scroll_Bg_Left_C;
			this.hScrollbar.DecreHoverImage = Resources.Scroll_Bg_Left_R;
			this.hScrollbar.DecreNormalImage = Resources.Scroll_Bg_Left_N;
			this.hScrollbar.IncreDisableImage = Resources.Scroll_Bg_Right_D;
			this.hScrollbar.IncreDownImage = Resources.Scroll_Bg_Right_C;
			this.hScrollbar.IncreHoverImage = Resources.Scroll_Bg_Right_R;
			this.hScrollbar.IncreNormalImage = Resources.Scroll_Bg_Right_N;
			this.hScrollbar.LargeChange = 10;
			this.hScrollbar.Location = new System.Drawing.Point(0, 284);
			this.hScrollbar.Maximum = 100;
			this.hScrollbar.Minimum = 0;
			this.hScrollbar.Name = "hScrollbar";
			this.hScrollbar.Size = new System.Drawing.Size(284, 16);
			this.hScrollbar.SmallChange = 1;
			this.hScrollbar.TabIndex = 2;
			this.hScrollbar.ThumbDisableImage = Resources.Scroll_Middle_D;
			this.hScrollbar.ThumbDownImage = Resources.Scroll_Middle_C;
			this.hScrollbar.ThumbHoverImage = Resources.Scroll_Middle_R;
			this.hScrollbar.ThumbNormalImage = Resources.Scroll_Middle_N;
			this.hScrollbar.Value = 0;
			this.hScrollbar.WheelEnabled = false;
			this.hScrollbar.Scroll += this.scrollbar_Scroll;
			// 
			// ScrollView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.contentPanel);
			this.Controls.Add(this.vScrollbar);
			this.Controls.Add(this.hScrollbar);
			this.Name = "ScrollView";
			this.Size = new System.Drawing.Size(300, 300);
			this.ResumeLayout(false);
		}
	}
}
