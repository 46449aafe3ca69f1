/*
 * An abstract WinForms scrollbar that draws itself from caller-supplied bitmaps and turns mouse
 * and wheel input into Value changes, raising ValueChanged and Scroll through SetValue. Derived
 * classes supply the orientation-specific geometry: the abstract length properties, SetThumbRect,
 * SetBgRect, the background hit tests and thumb dragging. A press is routed by hit test to the
 * thumb, an arrow or the background, and its part object records the press. For arrows and
 * background, a timer repeats the step after a 500 ms delay and then every 50 ms until release or
 * mouse leave calls TerminateScroll. One paint mode is shared by all parts.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.CustomControl
{
	public abstract class DAPScrollbar : UserControl
	{
		private const int LargeChangeMinValue = 0;
		private const int SmallChangeMinValue = 0;

		protected static readonly int ArrowWidth = (int)JALLETORUtility.ScaleX(16, JALLETORConst.DefaultDPI);
		protected static readonly int ArrowHeight = (int)JALLETORUtility.ScaleY(16, JALLETORConst.DefaultDPI);
		protected static readonly int ThumbMarginTop = (int)JALLETORUtility.ScaleY(2, JALLETORConst.DefaultDPI);
		protected static readonly int ThumbMarginLeft = (int)JALLETORUtility.ScaleX(2, JALLETORConst.DefaultDPI);
		protected static readonly int ThumbMarginBottom = (int)JALLETORUtility.ScaleY(2, JALLETORConst.DefaultDPI);
		protected static readonly int ThumbMarginRight = (int)JALLETORUtility.ScaleX(2, JALLETORConst.DefaultDPI);
		/// <summary>
		/// Smallest thumb height that still fits inside an arrow-sized square once the top and
		/// bottom margins are removed.
		/// </summary>
		protected static readonly int ThumbHeightMin = ArrowHeight - (ThumbMarginTop + ThumbMarginBottom);
		protected static readonly int ThumbWidthMin = ArrowWidth - (ThumbMarginLeft + ThumbMarginRight);
		protected static readonly int ThumbMinSize = (int)JALLETORUtility.ScaleX(32, JALLETORConst.DefaultDPI);
		protected const int CancelScrollDistance = 130;

		/// <summary>
		/// Per-part hit and press state, created in InitScrollbarInfo; the timers belong to the
		/// part objects and are wired to this control's tick handlers there.
		/// </summary>
		protected ScrollbarBgInfo bgInfo;
		protected ScrollbarThumbInfo thumbInfo;
		private ScrollbarArrowInfo decreArrowInfo;
		private ScrollbarArrowInfo increArrowInfo;
		/// <summary>
		/// Pointer position at the moment the thumb was pressed, kept for derived classes alongside
		/// the thumb's starting location in thumbInfo.
		/// </summary>
		protected Point mouseDownPos = Point.Empty;

		/// <summary>
		/// A single state for the whole control, so pressing any part draws the background, thumb
		/// and both arrows with their Down images together.
		/// </summary>
		private CustomPartsMode partsMode;
		/// <summary>
		/// Set on every accepted left press so that TerminateScroll runs its cleanup and final
		/// EndScroll only once per press.
		/// </summary>
		private bool isScrolling;
		private int largeChange = 10;
		private int smallChange = 1;
		private int value;
		private int maximum;
		private int minimum;
		private bool wheelEnabled;
		private System.ComponentModel.IContainer components;

		private enum CustomPartsMode
		{
			Normal,
			Hover,
			Down,
			Disable,
		}

		private enum ScrollArrowType
		{
			Decrement,
			Increment,
			Unknown
		}

		/// <summary>
		/// Background press state plus the auto-repeat timer for large steps; MouseDownPos follows
		/// the pointer while the button stays down.
		/// </summary>
		protected class ScrollbarBgInfo
		{
			private const int BgClickStartInterval = 500;
			private const int BgClickScrollInterval = 50;

			public Rectangle BgRect { get; private set; }
			public bool MouseDownFlag { get; private set; }
			public bool? MouseOverFlag { get; private set; }
			public Point MouseDownPos { get; private set; }
			public bool IsDecreScroll { get; set; }
			public Timer BgClickTimer { get; private set; }

			/// <summary>
			/// A null flag, whether from construction or after ResetMouseEvents, counts as "over",
			/// so a new press starts out treated as inside the part.
			/// </summary>
			public bool IsLastMouseOver => MouseOverFlag ?? true;

			public bool IsLastMouseLeave => MouseOverFlag == false;

			public ScrollbarBgInfo()
			{
				BgClickTimer = new Timer();
			}

			public void SetBgRect(Rectangle rect)
			{
				BgRect = rect;
			}

			public bool IsMouseOver(Point mousePos)
			{
				return BgRect.Contains(mousePos);
			}

			public void SetMouseDown()
			{
				MouseDownFlag = true;
			}

			public void ResetMouseDown()
			{
				MouseDownFlag = false;
			}

			public void SetMouseOver()
			{
				MouseOverFlag = true;
			}

			public void ResetMouseOver()
			{
				MouseOverFlag = false;
			}

			/// <summary>
			/// Clears the flags only when a press was recorded, returning MouseOverFlag to null so
			/// the next press starts as "over".
			/// </summary>
			public void ResetMouseEvents()
			{
				if (MouseDownFlag)
				{
					MouseDownFlag = false;
					MouseOverFlag = null;
				}
			}

			public void SetMouseDownPos(Point mousePos)
			{
				MouseDownPos = mousePos;
			}

			/// <summary>
			/// First step of the repeat cycle: waits the longer start interval, and does nothing if
			/// the timer is already running, so a second press cannot restart the delay.
			/// </summary>
			public void StartBgClickTimer()
			{
				if (!BgClickTimer.Enabled)
				{
					BgClickTimer.Interval = BgClickStartInterval;
					BgClickTimer.Start();
				}
			}

			/// <summary>
			/// Restarts with whatever interval was last set, so a repeat paused after the first
			/// tick resumes at the fast rate.
			/// </summary>
			public void ResumeBgScrollTimer()
			{
				if (!BgClickTimer.Enabled)
				{
					BgClickTimer.Start();
				}
			}

			/// <summary>
			/// Switches to the fast interval only on the first tick, while the start interval is
			/// still set; later ticks leave the timer alone.
			/// </summary>
			public void StartBgScrollTimer()
			{
				if (BgClickTimer.Enabled && BgClickTimer.Interval == BgClickStartInterval)
				{
					BgClickTimer.Stop();
					BgClickTimer.Interval = BgClickScrollInterval;
					BgClickTimer.Start();
				}
			}

			/// <summary>
			/// Pauses without touching the interval, unlike a fresh StartBgClickTimer, so
			/// ResumeBgScrollTimer can continue at the same rate.
			/// </summary>
			public void SuspendBgScrollTimer()
			{
				if (BgClickTimer.Enabled)
				{
					BgClickTimer.Stop();
				}
			}

			public void StopBgClickTimer()
			{
				if (BgClickTimer.Enabled)
				{
					BgClickTimer.Stop();
				}
			}
		}

		protected class ScrollbarThumbInfo
		{
			public Rectangle ThumbRect { get; private set; }
			public Point MouseDownPos { get; private set; }
			public bool MouseDownFlag { get; private set; }

			public ScrollbarThumbInfo()
			{
			}

			public void SetThumbRect(Rectangle rect)
			{
				ThumbRect = rect;
			}

			/// <summary>
			/// Records the thumb's current location, not the pointer, so a drag can be measured
			/// from where the thumb started.
			/// </summary>
			public void SetMouseDownPos()
			{
				MouseDownPos = ThumbRect.Location;
			}

			public void SetMouseDown()
			{
				MouseDownFlag = true;
			}

			public void ResetMouseDown()
			{
				MouseDownFlag = false;
			}
		}

		/// <summary>
		/// Arrow counterpart of ScrollbarBgInfo with the same flag and timer rules; ArrowType
		/// decides whether each step decrements or increments.
		/// </summary>
		private class ScrollbarArrowInfo
		{
			private const int ArrowClickStartInterval = 500;
			private const int ArrowClickScrollInterval = 50;

			public ScrollArrowType ArrowType { get; private set; }
			public Rectangle ArrowRect { get; private set; }
			public bool MouseDownFlag { get; private set; }
			public bool? MouseOverFlag { get; private set; }
			public Timer ArrowClickTimer { get; private set; }

			public bool IsLastMouseOver => MouseOverFlag ?? true;

			public bool IsLastMouseLeave => MouseOverFlag == false;

			public ScrollbarArrowInfo(ScrollArrowType type)
			{
				ArrowType = type;
				ArrowClickTimer = new Timer();
			}

			public void SetArrowRect(Rectangle rect)
			{
				ArrowRect = rect;
			}

			public bool IsMouseOver(Point mousePos)
			{
				return ArrowRect.Contains(mousePos);
			}

			public void SetMouseDown()
			{
				MouseDownFlag = true;
			}

			public void ResetMouseDown()
			{
				MouseDownFlag = false;
			}

			public void SetMouseOver()
			{
				MouseOverFlag = true;
			}

			public void ResetMouseOver()
			{
				MouseOverFlag = false;
			}

			public void ResetMouseEvents()
			{
				if (MouseDownFlag)
				{
					MouseDownFlag = false;
					MouseOverFlag = null;
				}
			}

			public void StartArrowClickTimer()
			{
				if (!ArrowClickTimer.Enabled)
				{
					ArrowClickTimer.Interval = ArrowClickStartInterval;
					ArrowClickTimer.Start();
				}
			}

			public void ResumeArrowScrollTimer()
			{
				if (!ArrowClickTimer.Enabled)
				{
					ArrowClickTimer.Start();
				}
			}

			public void StartArrowScrollTimer()
			{
				if (ArrowClickTimer.Enabled && ArrowClickTimer.Interval == ArrowClickStartInterval)
				{
					ArrowClickTimer.Stop();
					ArrowClickTimer.Interval = ArrowClickScrollInterval;
					ArrowClickTimer.Start();
				}
			}

			public void SuspendArrowScrollTimer()
			{
				if (ArrowClickTimer.Enabled)
				{
					ArrowClickTimer.Stop();
				}
			}

			public void StopArrowClickTimer()
			{
				if (ArrowClickTimer.Enabled)
				{
					ArrowClickTimer.Stop();
				}
			}
		}

		/// <summary>
		/// InitScrollValue runs before InitScrollbarInfo, while thumbInfo is still null, so the
		/// setters' UpdateThumbRect calls return early.
		/// </summary>
		public DAPScrollbar()
		{
			InitializeComponent();

			InitScrollValue();
			InitScrollbarInfo();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// The background rectangle is recomputed before the thumb, and both before the repaint
			// request.
			SetBgRect();
			UpdateThumbRect();
			Invalidate();
			base.OnSizeChanged(e);
		}

		/// <summary>
		/// Besides drawing, painting keeps partsMode in step with Enabled and recomputes both arrow
		/// rectangles through CreateArrowImage.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			var graphics = e.Graphics;
			var oldInterpolationMode = graphics.InterpolationMode;

			graphics.PixelOffsetMode = PixelOffsetMode.Half;
			graphics.InterpolationMode = InterpolationMode.NearestNeighbor;

			graphics.Clear(BackColor);

			// Leaving Disable only when re-enabled keeps Hover or Down from being overwritten on
			// ordinary repaints.
			if (!Enabled)
			{
				partsMode = CustomPartsMode.Disable;
			}
			else if (partsMode == CustomPartsMode.Disable)
			{
				partsMode = CustomPartsMode.Normal;
			}

			var bgImage = CreateBgImage();
			if (bgImage != null)
			{
				graphics.DrawImage(bgImage, bgInfo.BgRect);
			}

			var thumbImage = CreateThumbImage();
			if (thumbImage != null)
			{
				// The source-rectangle overload stretches the whole thumb bitmap into ThumbRect,
				// whose length changes with LargeChange.
				graphics.DrawImage(thumbImage, thumbInfo.ThumbRect, new Rectangle(0, 0, thumbImage.Width, thumbImage.Height), GraphicsUnit.Pixel);
			}

			var decreArrowImage = CreateArrowImage(ScrollArrowType.Decrement);
			if (decreArrowImage != null)
			{
				graphics.DrawImage(decreArrowImage, decreArrowInfo.ArrowRect);
			}

			var increArrowImage = CreateArrowImage(ScrollArrowType.Increment);
			if (increArrowImage != null)
			{
				graphics.DrawImage(increArrowImage, increArrowInfo.ArrowRect);
			}

			// Only InterpolationMode is put back; the PixelOffsetMode change stays on this
			// Graphics.
			graphics.InterpolationMode = oldInterpolationMode;
		}

		/// <summary>
		/// Thumb length is the range share shown per page, and its position is Value's share of its
		/// own range. Example: Minimum 0, Maximum 100, LargeChange 10 and ThumbRange 200 give
		/// length 200 × 10/100 = 20, raised to at least ThumbMinSize; with Value 45 the position
		/// ratio is 45/91 ≈ 0.49, placing the thumb about halfway along the free space ThumbRange
		/// minus length.
		/// </summary>
		private void UpdateThumbRect()
		{
			if (thumbInfo == null)
			{
				return;
			}

			double denominator = Math.Abs(Maximum - Minimum);
			// A zero range makes both ratios 0 rather than dividing by zero.
			double lengthRatio = denominator != 0 ? ((float)LargeChange / denominator) : 0;
			int thumbLength = (int)JALLETORUtility.ClampMin(ThumbRange * lengthRatio, (double)ThumbMinSize);

			// 91 in the example is the count of positions Value can take, because the setters keep
			// it no higher than Maximum + 1 − LargeChange.
			denominator = Maximum + 1 - LargeChange - Minimum;
			double positionRatio = denominator != 0 ? ((float)(Value - Minimum) / denominator) : 0;
			int thumbLocation = (int)((float)ThumbBasePosition + (ThumbRange - thumbLength) * positionRatio);

			SetThumbRect(thumbLocation, thumbLength);
		}

		protected abstract int Length { get; }
		protected abstract int ThumbBasePosition { get; }
		protected abstract int ThumbLength { get; }
		protected abstract int ThumbRange { get; }
		protected abstract void SetThumbRect(int thumbLocation, int thumbLength);

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!Enabled) return;
			if (e.Button != MouseButtons.Left) return;

			// Down is set before the hit test, so any accepted left press, even outside every
			// part, repaints the whole control as pressed.
			partsMode = CustomPartsMode.Down;
			Invalidate();

			isScrolling = true;

			var mousePos = e.Location;
			// Thumb first, then the arrows: where rectangles overlap, the thumb wins and the press
			// starts a drag instead of a step.
			if (thumbInfo.ThumbRect.Contains(mousePos))
			{
				SetThumbMouseDownInfo(mousePos);
			}
			else if (decreArrowInfo.ArrowRect.Contains(mousePos))
			{
				ValueChangedWithArrowClick(decreArrowInfo);
			}
			else if (increArrowInfo.ArrowRect.Contains(mousePos))
			{
				ValueChangedWithArrowClick(increArrowInfo);
			}
			else
			{
				ValueChangedWithBgClick(mousePos);
			}
		}

		/// <summary>
		/// Drags are handled only while the left button is held, and only by the part that recorded
		/// the press; a press that hit nothing recorded nothing.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (!Enabled) return;
			if (e.Button != MouseButtons.Left) return;

			var mousePos = e.Location;
			if (thumbInfo.MouseDownFlag)
			{
				ValueChangedWithMouseMove(mousePos);
			}
			else if (decreArrowInfo.MouseDownFlag)
			{
				ValueChangedWithArrowScroll(decreArrowInfo, mousePos);
			}
			else if (increArrowInfo.MouseDownFlag)
			{
				ValueChangedWithArrowScroll(increArrowInfo, mousePos);
			}
			else if (bgInfo.MouseDownFlag)
			{
				ValueChangedWithBgScroll(mousePos);
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			if (!Enabled) return;
			if (partsMode != CustomPartsMode.Normal) return;

			partsMode = CustomPartsMode.Hover;
			Invalidate();
		}

		/// <summary>
		/// Leaving the control ends any scroll in progress, even with the button still held, which
		/// stops repeat timers and emits EndScroll.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			if (!Enabled) return;

			partsMode = CustomPartsMode.Normal;
			Invalidate();

			TerminateScroll();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (!Enabled) return;
			if (e.Button != MouseButtons.Left) return;

			// Releasing inside the control goes back to Hover, outside to Normal.
			partsMode = ClientRectangle.Contains(e.Location) ? CustomPartsMode.Hover : CustomPartsMode.Normal;
			Invalidate();

			TerminateScroll();
		}

		/// <summary>
		/// One SmallChange step per wheel event whatever the size of Delta; a positive Delta (wheel
		/// moved away from the user) decrements.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (!WheelEnabled) return;

			SetSmallChangeValue(e.Delta > 0 ? ScrollArrowType.Decrement : ScrollArrowType.Increment);
		}

		/// <summary>
		/// Repeats large steps toward the stored pointer position until the thumb reaches it, then
		/// pauses without ending the press so dragging elsewhere can resume it.
		/// </summary>
		private void OnBgClickTimerTick(object sender, EventArgs e)
		{
			var thumbEventArea = thumbInfo.ThumbRect;
			// The thumb rectangle is widened across the bar's thickness, so a pointer on the track
			// beside the thumb's margins still counts as reached.
			if (Orientation == ScrollOrientation.VerticalScroll)
			{
				thumbEventArea.Offset(-ThumbMarginLeft, 0);
				thumbEventArea.Inflate(ThumbMarginLeft + ThumbMarginRight, 0);
			}
			else
			{
				thumbEventArea.Offset(0, -ThumbMarginTop);
				thumbEventArea.Inflate(0, ThumbMarginTop + ThumbMarginBottom);
			}

			if (thumbEventArea.Contains(bgInfo.MouseDownPos))
			{
				bgInfo.SuspendBgScrollTimer();
			}
			else
			{
				SetLargeChangeValue(bgInfo.MouseDownPos);
				bgInfo.StartBgScrollTimer();
			}
		}

		/// <summary>
		/// Each tick steps once and switches the timer to the fast interval after the first delay.
		/// </summary>
		private void OnDecreArrowClickTimerTick(object sender, EventArgs e)
		{
			SetSmallChangeValue(ScrollArrowType.Decrement);
			decreArrowInfo.StartArrowScrollTimer();
		}

		private void OnIncreArrowClickTimerTick(object sender, EventArgs e)
		{
			SetSmallChangeValue(ScrollArrowType.Increment);
			increArrowInfo.StartArrowScrollTimer();
		}

		/// <summary>
		/// 矢印キーのキーダウンイベントを受け取る。
		/// </summary>
		/// <param name="keyData">キー情報</param>
		/// <returns>処理済みかどうか</returns>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
				default:
					return base.IsInputKey(keyData);
			}
		}

		/// <summary>
		/// Value is set first and is re-clamped by each later setter, so the defaults settle to
		/// Value 0 within 0–100 with a page of 10.
		/// </summary>
		private void InitScrollValue()
		{
			Value = 0;
			Maximum = 100;
			Minimum = 0;
			LargeChange = 10;
			SmallChange = 1;
		}

		private void InitScrollbarInfo()
		{
			bgInfo = new ScrollbarBgInfo();
			bgInfo.BgClickTimer.Tick += OnBgClickTimerTick;

			thumbInfo = new ScrollbarThumbInfo();

			decreArrowInfo = new ScrollbarArrowInfo(ScrollArrowType.Decrement);
			decreArrowInfo.ArrowClickTimer.Tick += OnDecreArrowClickTimerTick;

			increArrowInfo = new ScrollbarArrowInfo(ScrollArrowType.Increment);
			increArrowInfo.ArrowClickTimer.Tick += OnIncreArrowClickTimerTick;
		}

		/// <summary>
		/// Bitmap choice for the background follows partsMode; Disable and any other mode fall to
		/// the disabled image. A null image is simply not drawn.
		/// </summary>
		private Bitmap CreateBgImage()
		{
			switch (partsMode)
			{
				case CustomPartsMode.Normal:
					return BgNormalImage;

				case CustomPartsMode.Hover:
					return BgHoverImage;

				case CustomPartsMode.Down:
					return BgDownImage;

				default:
					return BgDisableImage;
			}
		}

		protected virtual void SetBgRect()
		{
		}

		private Bitmap CreateThumbImage()
		{
			switch (partsMode)
			{
				case CustomPartsMode.Normal:
					return ThumbNormalImage;

				case CustomPartsMode.Hover:
					return ThumbHoverImage;

				case CustomPartsMode.Down:
					return ThumbDownImage;

				default:
					return ThumbDisableImage;
			}
		}

		private Bitmap CreateArrowImage(ScrollArrowType arrowType)
		{
			Bitmap arrowImage = null;

			if (arrowType == ScrollArrowType.Decrement)
			{
				arrowImage = partsMode == CustomPartsMode.Normal ? DecreNormalImage
					: partsMode == CustomPartsMode.Hover ? DecreHoverImage
					: partsMode == CustomPartsMode.Down ? DecreDownImage
					: DecreDisableImage;
			}
			else
			{
				arrowImage = partsMode == CustomPartsMode.Normal ? IncreNormalImage
					: partsMode == CustomPartsMode.Hover ? IncreHoverImage
					: partsMode == CustomPartsMode.Down ? IncreDownImage
					: IncreDisableImage;
			}

			// Arrow rectangles are refreshed here on every paint, so they follow the background
			// size after each repaint.
			SetArrowRect(arrowType);

			return arrowImage;
		}

		/// <summary>
		/// The decrement arrow stays at the origin; the increment arrow sits after one arrow length
		/// plus the background length, along Y when vertical and X otherwise.
		/// </summary>
		private void SetArrowRect(ScrollArrowType arrowType)
		{
			var rect = Rectangle.Empty;

			rect.Width = ArrowWidth;
			rect.Height = ArrowHeight;

			if (arrowType == ScrollArrowType.Increment)
			{
				if (Orientation == ScrollOrientation.VerticalScroll)
				{
					rect.Y = ArrowHeight + bgInfo.BgRect.Height;
				}
				else
				{
					rect.X = ArrowWidth + bgInfo.BgRect.Width;
				}
			}

			if (arrowType == ScrollArrowType.Decrement)
			{
				decreArrowInfo.SetArrowRect(rect);
			}
			else
			{
				increArrowInfo.SetArrowRect(rect);
			}
		}

		public ScrollOrientation Orientation { get; protected set; }

		/// <summary>
		/// Setting Value keeps it within Minimum and Maximum + 1 − LargeChange, so the last page
		/// still fills the thumb; it does not raise events, only SetValue does.
		/// </summary>
		public int Value
		{
			get => value;
			set
			{
				this.value = JALLETORUtility.Clamp(value, Minimum, Maximum + 1 - LargeChange);
				UpdateThumbRect();
				Invalidate();
			}
		}

		public int Maximum
		{
			get => maximum;
			set
			{
				// Lowering Maximum below Minimum drags Minimum down with it, keeping Minimum no
				// greater than Maximum.
				if (value < Minimum)
				{
					minimum = value;
				}

				maximum = value;

				// The backing field is written directly, re-clamping the existing Value to the new
				// bounds without going through the setter.
				this.value = JALLETORUtility.Clamp(Value, Minimum, Maximum + 1 - LargeChange);
				UpdateThumbRect();
				Invalidate();
			}
		}

		public int Minimum
		{
			get => minimum;
			set
			{
				if (value > Maximum)
				{
					maximum = value;
				}

				minimum = value;

				this.value = JALLETORUtility.Clamp(Value, Minimum, Maximum + 1 - LargeChange);
				UpdateThumbRect();
				Invalidate();
			}
		}

		public int LargeChange
		{
			// The stored value is returned limited to 0 through the range size (Maximum − Minimum
			// + 1), so a page larger than the range is read back as the whole range.
			get => JALLETORUtility.Clamp(largeChange, LargeChangeMinValue, (Maximum - Minimum) + 1);
			set
			{
				largeChange = value;

				this.value = JALLETORUtility.Clamp(Value, Minimum, Maximum + 1 - LargeChange);
				UpdateThumbRect();
				Invalidate();
			}
		}

		public int SmallChange
		{
			// Bounded above by the effective LargeChange, so a small step never exceeds a page.
			get => JALLETORUtility.Clamp(smallChange, SmallChangeMinValue, LargeChange);
			set
			{
				smallChange = value;
				UpdateThumbRect();
				Invalidate();
			}
		}
		/// <summary>
		/// True when Value has exactly one allowed position, e.g. Minimum 0, Maximum 99 and
		/// LargeChange 100.
		/// </summary>
		public bool AllContentsDisplayed => Minimum == (Maximum + 1 - LargeChange);

		public Bitmap BgNormalImage { get; set; }
		public Bitmap BgHoverImage { get; set; }
		public Bitmap BgDownImage { get; set; }
		public Bitmap BgDisableImage { get; set; }
		public Bitmap ThumbNormalImage { get; set; }
		public Bitmap ThumbHoverImage { get; set; }
		public Bitmap ThumbDownImage { get; set; }
		public Bitmap ThumbDisableImage { get; set; }
		public Bitmap DecreNormalImage { get; set; }
		public Bitmap DecreHoverImage { get; set; }
		public Bitmap DecreDownImage { get; set; }
		public Bitmap DecreDisableImage { get; set; }
		public Bitmap IncreNormalImage { get; set; }
		public Bitmap IncreHoverImage { get; set; }
		public Bitmap IncreDownImage { get; set; }
		public Bitmap IncreDisableImage { get; set; }

		public bool WheelEnabled
		{
			get => Enabled && wheelEnabled;
			set { wheelEnabled = value; }
		}

		/// <summary>
		/// Receives the clamped Value converted to decimal after every SetValue, including calls
		/// that do not change it.
		/// </summary>
		public event Action<decimal> ValueChanged;
		public event Action<ScrollEventArgs> Scroll;

		private void SetThumbMouseDownInfo(Point mousePos)
		{
			thumbInfo.SetMouseDown();
			thumbInfo.SetMouseDownPos();
			mouseDownPos = mousePos;
		}

		protected virtual void ValueChangedWithMouseMove(Point mousePos)
		{
		}

		/// <summary>
		/// Steps once immediately on press, then the arrow's timer supplies repeats after the start
		/// delay.
		/// </summary>
		private void ValueChangedWithArrowClick(ScrollbarArrowInfo arrowInfo)
		{
			SetSmallChangeValue(arrowInfo.ArrowType);

			arrowInfo.SetMouseDown();
			arrowInfo.StartArrowClickTimer();
		}

		/// <summary>
		/// Leaving the arrow while pressed pauses repeats; returning steps once and resumes, so
		/// re-entry is counted only once because of the over/leave flags.
		/// </summary>
		private void ValueChangedWithArrowScroll(ScrollbarArrowInfo arrowInfo, Point mousePos)
		{
			if (arrowInfo.IsMouseOver(mousePos))
			{
				if (arrowInfo.IsLastMouseLeave)
				{
					SetSmallChangeValue(arrowInfo.ArrowType);

					arrowInfo.SetMouseOver();
					arrowInfo.ResumeArrowScrollTimer();
				}
			}
			else if (arrowInfo.IsLastMouseOver)
			{
				arrowInfo.ResetMouseOver();
				arrowInfo.SuspendArrowScrollTimer();
			}
		}

		/// <summary>
		/// The press position is stored so timer ticks can step toward it; IsDecreScroll fixes the
		/// direction for the rest of the press, and anything not on the decrement side counts as
		/// increment.
		/// </summary>
		private void ValueChangedWithBgClick(Point mousePos)
		{
			if (IsDecreBgClick(mousePos) || IsIncreBgClick(mousePos))
			{
				SetLargeChangeValue(mousePos);
			}

			bgInfo.SetMouseDown();
			bgInfo.SetMouseDownPos(mousePos);

			bgInfo.IsDecreScroll = IsDecreBgClick(mousePos);

			bgInfo.StartBgClickTimer();
		}

		private void ValueChangedWithBgScroll(Point mousePos)
		{
			// The stored target follows the pointer, so dragging along the track moves where
			// repeats stop.
			bgInfo.SetMouseDownPos(mousePos);

			if (bgInfo.IsMouseOver(mousePos))
			{
				if (bgInfo.IsLastMouseLeave)
				{
					// Returning to the track resumes only on the side matching the original
					// direction; crossing to the other side does not reverse it.
					if ((bgInfo.IsDecreScroll && IsDecreBgClick(mousePos)) || (!bgInfo.IsDecreScroll && IsIncreBgClick(mousePos)))
					{
						SetLargeChangeValue(mousePos);

						bgInfo.SetMouseOver();
						bgInfo.ResumeBgScrollTimer();
					}
				}
				else
				{
					// Pauses once the thumb covers the pointer, using the thumb rectangle itself
					// here rather than the widened area used on ticks.
					if (thumbInfo.ThumbRect.Contains(bgInfo.MouseDownPos))
					{
						bgInfo.SuspendBgScrollTimer();
					}
					else if ((bgInfo.IsDecreScroll && IsDecreBgClick(mousePos)) || (!bgInfo.IsDecreScroll && IsIncreBgClick(mousePos)))
					{
						bgInfo.ResumeBgScrollTimer();
					}
				}
			}
			else if (bgInfo.IsLastMouseOver)
			{
				bgInfo.ResetMouseOver();
				bgInfo.SuspendBgScrollTimer();
			}
		}

		/// <summary>
		/// Derived classes decide which side of the thumb counts as a decrement or increment press;
		/// the base answers false, so background presses then take the increment branch of
		/// SetLargeChangeValue.
		/// </summary>
		protected virtual bool IsDecreBgClick(Point mousePos)
		{
			return false;
		}

		protected virtual bool IsIncreBgClick(Point mousePos)
		{
			return false;
		}

		/// <summary>
		/// The event type is chosen from the unclamped input: below Minimum becomes First, above
		/// the upper bound becomes Last. Refresh repaints at once before both events fire.
		/// </summary>
		public void SetValue(int val, ScrollEventType type = ScrollEventType.EndScroll)
		{
			if (val < Minimum)
			{
				type = ScrollEventType.First;
			}
			else if (val > Maximum + 1 - LargeChange)
			{
				type = ScrollEventType.Last;
			}

			var oldValue = Value;
			Value = val;
			Refresh();

			ValueChanged?.Invoke(Value);
			Scroll?.Invoke(new ScrollEventArgs(type, oldValue, Value, Orientation));
		}

		/// <summary>
		/// Ignored while hidden or for a zero offset; otherwise treated as a finished scroll unless
		/// it overshoots.
		/// </summary>
		public void Offset(int offset)
		{
			if (Visible && offset != 0)
			{
				SetValue(Value + offset, ScrollEventType.EndScroll);
			}
		}

		/// <summary>
		/// Public entry that maps SmallIncrement and SmallDecrement to steps and ignores every
		/// other event type.
		/// </summary>
		public void SetSmallChangeValue(ScrollEventType type)
		{
			var arrowType = type == ScrollEventType.SmallIncrement ? ScrollArrowType.Increment
				: type == ScrollEventType.SmallDecrement ? ScrollArrowType.Decrement
				: ScrollArrowType.Unknown;

			if (arrowType != ScrollArrowType.Unknown)
			{
				SetSmallChangeValue(arrowType);
			}
		}

		private void SetSmallChangeValue(ScrollArrowType arrowType)
		{
			var newValue = 0;
			var type = ScrollEventType.EndScroll;

			if (arrowType == ScrollArrowType.Decrement)
			{
				newValue = Value - SmallChange;
				type = ScrollEventType.SmallDecrement;
			}
			else
			{
				newValue = Value + SmallChange;
				type = ScrollEventType.SmallIncrement;
			}

			SetValue(newValue, type);
		}

		/// <summary>
		/// Any position not on the decrement side steps by a full page in the increment direction.
		/// </summary>
		private void SetLargeChangeValue(Point mousePos)
		{
			var newValue = 0;
			var type = ScrollEventType.EndScroll;

			if (IsDecreBgClick(mousePos))
			{
				newValue = Value - LargeChange;
				type = ScrollEventType.LargeDecrement;
			}
			else
			{
				newValue = Value + LargeChange;
				type = ScrollEventType.LargeIncrement;
			}

			SetValue(newValue, type);
		}

		/// <summary>
		/// Converts a thumb offset into a Value. Example: ThumbRange 200, ThumbLength 40 and offset
		/// 80 give ratio 0.5, and with Minimum 0, Maximum 100 and LargeChange 10 the new Value is
		/// (int)(91 × 0.5) = 45.
		/// </summary>
		protected void SetThumbTrackValue(int thumbValue)
		{
			if (ThumbRange == ThumbLength)
			{
				// サムがトラックいっぱいなので何もしません。
				return;
			}

			double positionRatio = ((float)thumbValue / (float)(ThumbRange - ThumbLength));
			var newValue = Minimum + (int)((Maximum - Minimum + 1 - LargeChange) * positionRatio);

			SetValue(newValue, ScrollEventType.ThumbTrack);
		}

		/// <summary>
		/// Clears every part's press state and timers, and sends one closing EndScroll at the
		/// current value so listeners see the scroll finish.
		/// </summary>
		private void TerminateScroll()
		{
			if (!isScrolling) return;

			isScrolling = false;
			SetValue(Value, ScrollEventType.EndScroll);

			bgInfo.ResetMouseEvents();
			bgInfo.StopBgClickTimer();

			thumbInfo.ResetMouseDown();

			decreArrowInfo.ResetMouseEvents();
			increArrowInfo.ResetMouseEvents();
			decreArrowInfo.StopArrowClickTimer();
			increArrowInfo.StopArrowClickTimer();
		}

		/// <summary>
		/// スクロールバーの子コントロールからマウスホイールのデリゲートでMouseWheelハンドラメソッドを
		/// 呼び出すと、OnMouseWheelがうまく呼び出されないため、直接呼び出せるようにする
		/// </summary>
		/// <param name="delta"></param>
		public void ScrollMouseWheel(int delta)
		{
			// MouseButtons.None and zero coordinates are enough, since OnMouseWheel reads only
			// Delta.
			OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
		}

		public override String ToString()
		{
			return String.Format("Value = {0} Min = {1} Max = {2} LargeChange = {3}", Value, Minimum, Maximum, LargeChange);
		}

		/// <summary>
		/// リソースをクリーンアップする
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DAPScrollbar
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = Color.FromArgb(24, 24, 24);
			this.ImeMode = ImeMode.Off;
			this.Name = "DAPScrollbar";
			this.Size = new Size(34, 240);
			this.ResumeLayout(false);
		}
	}
}
