/*
 * Wraps an image control in a ScrollView and keeps two rectangles in view coordinates:
 * movableRect, the area the shown image occupies, and DisplayRect, the visible window into it. In
 * FIT mode the image is letterboxed inside the control and DisplayRect equals movableRect. At a
 * zoom ratio, movableRect is the image scaled by an integer factor, and DisplayRect is kept inside
 * it. Mouse drags, scroll bar changes and size changes shift DisplayRect and are passed on through
 * ScrollBarValueChanged, while a click or double-click toggles between FIT and the last remembered
 * ratio. SetImageSize must come before point mapping, since an empty image size leaves movableRect
 * empty.
 */
using Jalletor4RawMovieTool.View;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Jalletor4RawMovieTool.Controller
{
    public class ImageViewController
    {
        #region Fields

        /// <summary>
        /// Its events drive drag scrolling and ratio switching, and its size sets the size of the
        /// visible window.
        /// </summary>
        private Control imageView;

        /// <summary>
        /// This container, not imageView, is what View returns for the caller to place.
        /// </summary>
        private ScrollView scrollView;

        /// <summary>
        /// Zoom factors indexed by the JalletorPreviewRatio value; the zeros at the low indices would
        /// divide by zero in DisplayRectOnImage and GetLocationOnImage, so only enum values mapping
        /// to indices 6 to 9 (factors 1 to 4) are usable there.
        /// </summary>
        private static readonly int[] ratios = new[]
        { 0, 0, 0, 0,
          0, 0, 1, 2,
          3, 4 };

        /// <summary>
        /// Source image size in pixels; it stays empty until SetImageSize is called.
        /// </summary>
        private Size imageSize = Size.Empty;

        /// <summary>
        /// In FIT, the letterboxed image area inside the control; otherwise the whole scaled image
        /// placed at the origin.
        /// </summary>
        private Rectangle movableRect = Rectangle.Empty;

        /// <summary>
        /// Holds the 100-percent flag that goes with PreviousPreviewRatio, so SwitchPreviewRatio
        /// can restore both together.
        /// </summary>
        private bool wasPreviewRatio100 = false;

        #endregion Fields

        #region Properties

        public Control View
        {
            get { return scrollView; }
        }

        /// <summary>
        /// In FIT this equals movableRect; otherwise it is sized to imageView.Size and clamped
        /// inside movableRect.
        /// </summary>
        public Rectangle DisplayRect { get; private set; } = Rectangle.Empty;

        /// <summary>
        /// Converts the visible window to image pixels. Example: ratio 2 with DisplayRect
        /// (100,40,300,200) gives (50,20,150,100), and integer division drops any remainders.
        /// </summary>
        public Rectangle DisplayRectOnImage
        {
            get
            {
                if (PreviewRatio == JalletorPreviewRatio.FIT)
                {
                    return new(Point.Empty, imageSize);
                }

                int ratio = ratios[(int)PreviewRatio];

                return new(DisplayRect.X / ratio, DisplayRect.Y / ratio, DisplayRect.Width / ratio,
                    DisplayRect.Height / ratio);
            }
        }

        public JalletorPreviewRatio PreviewRatio { get; private set; } = JalletorPreviewRatio.FIT;

        public JalletorPreviewRatio PreviousPreviewRatio { get; set; } = JalletorPreviewRatio.RATIO_10_10;

        public bool IsPreviewRatio100 { get; private set; } = false;

        public bool IsSingleClickSwitching { get; set; }

        public bool CanSwitchPreviewRatio { get; set; }

        public bool CanScrollWithDrag { get; set; }

        /// <summary>
        /// Set on a left press and cleared on release, so a drag or release without a press on this
        /// control does nothing.
        /// </summary>
        private Point? previousMouseLocation = null;

        /// <summary>
        /// Separates a drag from a click: if it is set when the button is released, the press ends
        /// scrolling instead of switching the ratio.
        /// </summary>
        private bool isMouseMoved = false;

        /// <summary>
        /// While Space is held, dragging scrolls even when CanScrollWithDrag is false.
        /// </summary>
        private bool isScrollWithDragForced = false;

        #endregion Properties

        #region Methods

        public static ImageViewController Create(Control imageView)
        {
            if (imageView == default)
            {
                return default;
            }

            ScrollView scrollView = new();
            if (scrollView == default)
            {
                return default;
            }

            return new(imageView, scrollView);
        }

        private ImageViewController(Control imageView, ScrollView scrollView)
        {
            this.imageView = imageView;
            this.scrollView = scrollView;

            // Filling lets imageView.Size, which sizes movableRect in FIT and DisplayRect
            // otherwise, follow its container.
            imageView.Dock = DockStyle.Fill;
            imageView.KeyDown += ImageView_KeyDown;
            imageView.KeyUp += ImageView_KeyUp;
            imageView.MouseDown += ImageView_MouseDown;
            imageView.MouseUp += ImageView_MouseUp;
            imageView.MouseMove += ImageView_MouseMove;
            imageView.MouseDoubleClick += ImageView_MouseDoubleClick;

            scrollView.SizeChanged += ScrollView_SizeChanged;
            scrollView.ScrollBarValueChanged += ScrollView_ScrollBarValueChanged;

            scrollView.AddControl(imageView);
            scrollView.TabStop = false;

            // The controller starts in FIT, which shows no scroll bars.
            scrollView.ShowScrollBar(false, false);
        }

        public event EventHandler PreviewRatioChanged;

        public event EventHandler<JALLETOREventArgs<(ScrollEventType type, Point location)>> ScrollBarValueChanged;

        private void ImageView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                isScrollWithDragForced = true;

                e.Handled = true;
            }
        }

        private void ImageView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                isScrollWithDragForced = false;

                e.Handled = true;
            }
        }

        private void ImageView_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus is taken so that Space key events reach imageView.
            imageView.Focus();

            if (e.Button == MouseButtons.Left)
            {
                previousMouseLocation = e.Location;
                isMouseMoved = false;
            }
        }

        private void ImageView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!previousMouseLocation.HasValue)
                {
                    return;
                }

                // Cleared before branching so that later moves without a new press cannot scroll.
                previousMouseLocation = default;

                if (isMouseMoved)
                {
                    // A finished drag is reported as EndScroll with an empty point, and no ratio
                    // switch follows.
                    ScrollBarValueChanged?.Invoke(this,
                        new JALLETOREventArgs<(ScrollEventType type, Point location)>((ScrollEventType.EndScroll,
                            Point.Empty)));
                    return;
                }

                if (!IsSingleClickSwitching)
                {
                    return;
                }

                // A plain click switches only in single-click mode; otherwise the double-click
                // handler does it.
                SwitchPreviewRatio(e.Location);
            }
        }

        private void ImageView_MouseMove(object sender, MouseEventArgs e)
        {
            if (!CanScrollWithDrag && !isScrollWithDragForced)
            {
                return;
            }

            // FIT has nothing to scroll, so the default cursor is shown and no drag happens.
            if (PreviewRatio == JalletorPreviewRatio.FIT)
            {
                imageView.Cursor = Cursors.Default;
                return;
            }
            else
            {
                using MemoryStream ms = new(Properties.Resources.CUR_MOVE_IMAGE);
                // The move cursor is set on every qualifying move, even with no button held, so
                // hovering already shows it.
                imageView.Cursor = new(ms);
            }

            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (!previousMouseLocation.HasValue)
                {
                    return;
                }

                isMouseMoved = true;

                Point currentLocation = e.Location;
                Point previous = previousMouseLocation.Value;

                // The offset is previous minus current, so the content follows the pointer.
                // Example: previous (50,50) and current (60,45) give offset (-10,5).
                Rectangle currentRect = ShiftDisplayRectWithOffset(new(previous.X - currentLocation.X,
                    previous.Y - currentLocation.Y));
                // The real movement after clamping can be smaller than the pointer movement at the
                // edges, and this is what listeners receive with ThumbTrack.
                Point offset = new Point(currentRect.X - DisplayRect.X, currentRect.Y - DisplayRect.Y);
                DisplayRect = currentRect;

                scrollView.UpdateScrollBar(movableRect, DisplayRect);

                ScrollBarValueChanged?.Invoke(this,
                    new JALLETOREventArgs<(ScrollEventType type, Point location)>((ScrollEventType.ThumbTrack, offset)));

                // Moving the anchor forward makes the next move yield a step offset, not a total.
                previousMouseLocation = currentLocation;
            }
        }

        private void ImageView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // MouseUp has already switched in this mode, so skipping here avoids a second
                // toggle.
                if (IsSingleClickSwitching)
                {
                    return;
                }

                SwitchPreviewRatio(e.Location);
            }
        }

        private void ScrollView_SizeChanged(object sender, EventArgs e)
        {
            // movableRect is rebuilt for the new size first; in FIT this also resets DisplayRect.
            UpdateScrollView();

            if (PreviewRatio == JalletorPreviewRatio.FIT)
            {
                return;
            }

            Rectangle displayRect = DisplayRect;

            // The window is resized, then pushed back inside movableRect. When it is wider or
            // taller than movableRect, the right and bottom checks run last, so X or Y can turn
            // negative.
            displayRect.Size = imageView.Size;

            if (displayRect.X < movableRect.X)
            {
                displayRect.X = movableRect.X;
            }

            if (displayRect.Y < movableRect.Y)
            {
                displayRect.Y = movableRect.Y;
            }

            if (movableRect.Right < displayRect.X + displayRect.Width)
            {
                displayRect.X = movableRect.Right - displayRect.Width;
            }

            if (movableRect.Bottom < displayRect.Y + displayRect.Height)
            {
                displayRect.Y = movableRect.Bottom - displayRect.Height;
            }

            DisplayRect = displayRect;

            scrollView.UpdateScrollBar(movableRect, DisplayRect);

            ScrollBarValueChanged?.Invoke(this,
                new JALLETOREventArgs<(ScrollEventType type, Point location)>((ScrollEventType.EndScroll, Point.Empty)));
        }

        private void ScrollView_ScrollBarValueChanged(object sender, JALLETOREventArgs<(ScrollEventType type, Point location)> e)
        {
            // The scroll view's location is applied as a relative shift. Listeners get the
            // original event, not the clamped movement.
            DisplayRect = ShiftDisplayRectWithOffset(e.Value.location);

            ScrollBarValueChanged?.Invoke(this, e);
        }

        public void SetImageSize(Size imageSize)
        {
            // Only movableRect is updated here; DisplayRect changes on the next ratio or size
            // update.
            this.imageSize = imageSize;

            UpdateMovableRect();
        }

        /// <summary>
        /// In FIT, image 4000x3000 and movableRect (0,50,800,600) give scale 5, so view (400,350)
        /// maps to (2000,1500). When zoomed at ratio 2 with DisplayRect at (100,40), view (50,30)
        /// maps to (75,35). Results are not clamped to the image.
        /// </summary>
        public Point GetLocationOnImage(Point locationOnView)
        {
            Point locationOnImage = Point.Empty;

            if (PreviewRatio == JalletorPreviewRatio.FIT)
            {
                double widthRatio = (double)imageSize.Width / movableRect.Width;
                double heightRatio = (double)imageSize.Height / movableRect.Height;

                locationOnImage = new((int)((locationOnView.X - movableRect.X) * widthRatio),
                    (int)((locationOnView.Y - movableRect.Y) * heightRatio));
            }
            else
            {
                int ratio = ratios[(int)PreviewRatio];
                locationOnImage = new((locationOnView.X + DisplayRect.X) / ratio,
                    (locationOnView.Y + DisplayRect.Y) / ratio);
            }

            return locationOnImage;
        }

        public void SetPreviewRatio(JalletorPreviewRatio previewRatio, bool isPreviewRatio100Selected)
        {
            // Only non-FIT ratios are remembered, so SwitchPreviewRatio always has a zoom level to
            // return to.
            if (previewRatio != JalletorPreviewRatio.FIT)
            {
                wasPreviewRatio100 = isPreviewRatio100Selected;
                PreviousPreviewRatio = previewRatio;
            }

            Point centerLocation = Point.Empty;

            // The center is taken under the old ratio before it is replaced, so the same image
            // point stays centered after the change.
            if (PreviewRatio == JalletorPreviewRatio.FIT)
            {
                centerLocation = new(imageSize.Width / 2, imageSize.Height / 2);
            }
            else
            {
                Rectangle displayRect = DisplayRect;
                // This is the middle of the window in view coordinates; GetLocationOnImage adds
                // the DisplayRect offset.
                Point center = new(displayRect.Width / 2, displayRect.Height / 2);

                centerLocation = GetLocationOnImage(center);
            }

            IsPreviewRatio100 = isPreviewRatio100Selected;
            PreviewRatio = previewRatio;

            // movableRect must be rebuilt for the new ratio before centering clamps against it.
            UpdateScrollView();
            UpdateDisplayRectWithCenterLocation(centerLocation);
        }

        private void SwitchPreviewRatio(Point mouseLocation)
        {
            if (!CanSwitchPreviewRatio)
            {
                return;
            }

            if (PreviewRatio != JalletorPreviewRatio.FIT)
            {
                IsPreviewRatio100 = false;
                PreviewRatio = JalletorPreviewRatio.FIT;

                UpdateScrollView();
            }
            else
            {
                // The pointer is mapped while still in FIT, so the clicked image point becomes the
                // center of the zoomed view.
                Point location = GetLocationOnImage(mouseLocation);

                IsPreviewRatio100 = wasPreviewRatio100;
                PreviewRatio = PreviousPreviewRatio;

                UpdateScrollView();
                UpdateDisplayRectWithCenterLocation(location);
            }

            // This is raised only by toggling, not by SetPreviewRatio.
            PreviewRatioChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateScrollView()
        {
            if (PreviewRatio == JalletorPreviewRatio.FIT)
            {
                scrollView.ShowScrollBar(hScrollIsVisible: false, vScrollIsVisible: false);

                UpdateMovableRect();

                // In FIT the visible window is the whole letterboxed image.
                DisplayRect = movableRect;
            }
            else
            {
                scrollView.ShowScrollBar(hScrollIsVisible: true, vScrollIsVisible: true);

                UpdateMovableRect();
            }
        }

        private void UpdateMovableRect()
        {
            // This guard also keeps the divisions by image width and height below from dividing by
            // zero.
            if (imageSize.IsEmpty)
            {
                movableRect = Rectangle.Empty;
                return;
            }

            if (PreviewRatio == JalletorPreviewRatio.FIT)
            {
                Size controlSize = imageView.Size;
                // Cross-multiplying compares aspect ratios without floating point. Example: image
                // 4000x3000 in a control of 800x800 gives 3,200,000 against 2,400,000, which is
                // not less, so height = 2,400,000 / 4000 = 600 and Y = (800 - 600) / 2 = 100.
                int imageView_x_sourceHeight = imageSize.Width * controlSize.Height;
                int imageView_x_sourceWidth = imageSize.Height * controlSize.Width;

                movableRect.Location = Point.Empty;
                movableRect.Size = controlSize;

                if (imageView_x_sourceHeight < imageView_x_sourceWidth)
                {
                    // The image is narrower than the control, so it keeps the full height and is
                    // centered horizontally.
                    movableRect.Width = imageView_x_sourceHeight / imageSize.Height;
                    movableRect.X = (controlSize.Width - movableRect.Width) / 2;
                }
                else
                {
                    movableRect.Height = imageView_x_sourceWidth / imageSize.Width;
                    movableRect.Y = (controlSize.Height - movableRect.Height) / 2;
                }
            }
            else
            {
                int ratio = ratios[(int)PreviewRatio];

                // Example: ratio 3 with a 1920x1080 image gives a 5760x3240 area at the origin.
                movableRect = new(Point.Empty, new(imageSize.Width * ratio, imageSize.Height * ratio));
            }
        }

        /// <summary>
        /// Returns a shifted and clamped copy without setting DisplayRect, so callers can compute
        /// the real movement first. Left and top clamps run before right and bottom, so the latter
        /// win when the window is larger than movableRect.
        /// </summary>
        private Rectangle ShiftDisplayRectWithOffset(Point offset)
        {
            Rectangle displayRect = DisplayRect;

            displayRect.X += offset.X;
            displayRect.Y += offset.Y;

            if (displayRect.X < movableRect.X)
            {
                displayRect.X = movableRect.X;
            }

            if (displayRect.Y < movableRect.Y)
            {
                displayRect.Y = movableRect.Y;
            }

            if (movableRect.Right < displayRect.X + displayRect.Width)
            {
                displayRect.X = movableRect.Right - displayRect.Width;
            }

            if (movableRect.Bottom < displayRect.Y + displayRect.Height)
            {
                displayRect.Y = movableRect.Bottom - displayRect.Height;
            }

            return displayRect;
        }

        private void UpdateDisplayRectWithCenterLocation(Point centerLocationOnImage)
        {
            // In FIT, UpdateScrollView has already set DisplayRect to movableRect.
            if (PreviewRatio == JalletorPreviewRatio.FIT)
            {
                return;
            }

            int ratio = ratios[(int)PreviewRatio];
            Rectangle displayRect = DisplayRect;

            displayRect.Size = imageView.Size;
            // Example: ratio 2, center (500,300) and a control of 800x600 give X = 1000 - 400 =
            // 600 and Y = 600 - 300 = 300, before clamping.
            displayRect.X = (centerLocationOnImage.X * ratio) - (displayRect.Width / 2);
            displayRect.Y = (centerLocationOnImage.Y * ratio) - (displayRect.Height / 2);

            if (displayRect.X < movableRect.X)
            {
                displayRect.X = movableRect.X;
            }

            if (displayRect.Y < movableRect.Y)
            {
                displayRect.Y = movableRect.Y;
            }

            if (movableRect.Right < displayRect.X + displayRect.Width)
            {
                displayRect.X = movableRect.Right - displayRect.Width;
            }

            if (movableRect.Bottom < displayRect.Y + displayRect.Height)
            {
                displayRect.Y = movableRect.Bottom - displayRect.Height;
            }

            DisplayRect = displayRect;

            // The scroll bars are updated from the clamped rectangle.
            scrollView.UpdateScrollBar(movableRect, DisplayRect);
        }

        #endregion Methods
    }
}
