/*
 * Code-behind for a WPF window that shows one image in two views. One is a fit-to-window view and
 * the other is an actual-pixels view, switched through the view model's IsActualPixelsMode and
 * ZoomToggleButton. In the fit view a left drag builds a selection rectangle while a DPBo or DPGo
 * selection mode is on; otherwise a click or double-click switches to the actual-pixels view
 * centred on that point. In the actual-pixels view a left drag pans the image, and a click or
 * double-click returns to the fit view. Each view keeps its press position in a nullable field
 * that is set on button down, read on move and cleared on release, so moves only act between a
 * press and its release. Window bounds and state go into the view model's user settings, which are
 * saved when the window closes.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Selnevel.Jalletor.Jalletor4DPRAWTool
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Smallest selection side. MouseMove applies it in image units to the rect on the image;
        /// the release handler converts it to view units by dividing by the image-to-view scale.
        /// </summary>
        private const double MinimumSelectingSize = 8d;

        /// <summary>
        /// Largest movement, in view units and checked per axis with a strict less-than, between
        /// press and release in the actual-pixels view for the release to count as a click.
        /// </summary>
        private const double ClickTolerance = 5d;

        /// <summary>
        /// The increment and decrement buttons keep DPFoShift within -5 to 5 when stepping by 1.
        /// </summary>
        private const double MaximumDPFoShift = 5d;

        /// <summary>
        /// Press position in the fit view; non-null means a drag is in progress.
        /// </summary>
        private Point? _mousePosition;

        /// <summary>
        /// Press position in the actual-pixels view; non-null means a pan is in progress.
        /// </summary>
        private Point? _mousePositionActual;

        /// <summary>
        /// Scroll offsets taken at the press; panning derives each new offset from these and the
        /// total mouse displacement, so small moves don't build up rounding error.
        /// </summary>
        private double _mouseOffsetX;

        private double _mouseOffsetY;

        private MainViewModel _viewModel;

        /// <summary>
        /// Tracks window activation through the Activated and Deactivated handlers.
        /// </summary>
        private bool _activeFlg;

        /// <summary>
        /// An exception from InitializeComponent is written to the trace listeners and not
        /// rethrown, so the view model and DataContext are still set.
        /// </summary>
        public MainWindow(MainViewModel viewMode)
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception,ctor," + e);
            }
            _viewModel = viewMode;
            DataContext = _viewModel;
        }

        /// <summary>
        /// Presses to the right of or below the viewport, where the default ScrollViewer template
        /// puts its scroll bars, don't start a pan. Capturing the mouse keeps MouseMove and the
        /// button-up event arriving even if the pointer leaves the control.
        /// </summary>
        private void ActualPixelsScrollViewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null)
            {
                Point position = e.GetPosition(scrollViewer);
                if (position.X <= scrollViewer.ViewportWidth && position.Y <= scrollViewer.ViewportHeight)
                {
                    scrollViewer.CaptureMouse();
                    _mousePositionActual = position;
                    _mouseOffsetX = scrollViewer.HorizontalOffset;
                    _mouseOffsetY = scrollViewer.VerticalOffset;
                }
            }
        }

        /// <summary>
        /// Offset = offset at press + (press point - current point). Example: a press at X=100 with
        /// HorizontalOffset 300, then a move to X=60, gives 340, so the content follows the
        /// pointer. ScrollViewer clamps values outside its scrollable range.
        /// </summary>
        private void ActualPixelsScrollViewer_MouseMove(object sender, MouseEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null && _mousePositionActual.HasValue)
            {
                Point position = e.GetPosition(scrollViewer);
                double horizontalOffset = _mouseOffsetX + _mousePositionActual.Value.X - position.X;
                double verticalOffset = _mouseOffsetY + _mousePositionActual.Value.Y - position.Y;
                scrollViewer.ScrollToHorizontalOffset(horizontalOffset);
                scrollViewer.ScrollToVerticalOffset(verticalOffset);
            }
        }

        /// <summary>
        /// Ends the pan. If single-click switching is on and the pointer moved less than 5 on both
        /// axes, the release returns to the fit view. Example: a press at (100,100) and release at
        /// (103,98) counts as a click; a release at (110,100) only pans.
        /// </summary>
        private void ActualPixelsScrollViewer_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null && _mousePositionActual.HasValue)
            {
                scrollViewer.ReleaseMouseCapture();
                Point position = e.GetPosition(scrollViewer);
                if (Math.Abs(position.X - _mousePositionActual.Value.X) < ClickTolerance)
                {
                    if (Math.Abs(position.Y - _mousePositionActual.Value.Y) < ClickTolerance && _viewModel.IsSwitchPreviewScaleWithSingleClick)
                    {
                        // The view model flag and the toggle button are both set so they stay in
                        // step.
                        _viewModel.IsActualPixelsMode = false;
                        ZoomToggleButton.IsChecked = false;
                    }
                }
                // Cleared on every handled release, so later moves no longer pan.
                _mousePositionActual = null;
            }
        }

        /// <summary>
        /// Only works when single-click switching is off, because otherwise the release handler has
        /// already switched views. Clearing the press position means the following moves and
        /// release are not treated as a pan.
        /// </summary>
        private void ActualPixelsScrollViewer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (_viewModel.IsSwitchPreviewScaleWithSingleClick)
            {
                return;
            }
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null && e.ChangedButton == MouseButton.Left)
            {
                _mousePositionActual = null;
                Point position = e.GetPosition(scrollViewer);
                if (position.X <= scrollViewer.ViewportWidth && position.Y <= scrollViewer.ViewportHeight)
                {
                    _viewModel.IsActualPixelsMode = false;
                    ZoomToggleButton.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Converts the visible region into image units by dividing by ZoomMode + 1. Example:
        /// ZoomMode 1 gives a scale of 2, so offset (400,200) with an 800x600 viewport becomes rect
        /// (200,100,400,300). The view model then prepares that part of the image.
        /// </summary>
        private void ActualPixelsScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null)
            {
                int scale = _viewModel.ZoomMode + 1;
                Rect rect = new Rect(e.HorizontalOffset / scale, e.VerticalOffset / scale, scrollViewer.ViewportWidth / scale, scrollViewer.ViewportHeight / scale);
                _viewModel.PrepareActualPixelsImageForRect(rect);
            }
        }

        /// <summary>
        /// Same conversion as on scroll, but it uses the current offsets and runs only when the
        /// size really changed.
        /// </summary>
        private void ActualPixelsScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (!e.NewSize.Equals(e.PreviousSize) && scrollViewer != null)
            {
                int scale = _viewModel.ZoomMode + 1;
                Rect rect = new Rect(scrollViewer.HorizontalOffset / scale, scrollViewer.VerticalOffset / scale, scrollViewer.ViewportWidth / scale, scrollViewer.ViewportHeight / scale);
                _viewModel.PrepareActualPixelsImageForRect(rect);
            }
        }

        private void ActualPixelsScrollViewer_MouseEnter(object sender, MouseEventArgs e)
        {
            // Mouse.OverrideCursor applies to the whole application, so MouseLeave must reset it.
            Mouse.OverrideCursor = DAPCursors.MoveImageCursor;
        }

        private void ActualPixelsScrollViewer_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Starts a drag only inside the viewport; the press point is kept in view coordinates.
        /// </summary>
        private void FitOnWindowScrollViewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null)
            {
                Point position = e.GetPosition(scrollViewer);
                if (position.X <= scrollViewer.ViewportWidth && position.Y <= scrollViewer.ViewportHeight)
                {
                    scrollViewer.CaptureMouse();
                    _mousePosition = position;
                }
            }
        }

        /// <summary>
        /// Clamps both the current point and the press point to the image, which is centred in
        /// FitOnWindowImage. Example: a control width of 1000 and an image width of 800 give left =
        /// 100, so X=50 becomes 100 and X=950 becomes 900.
        /// </summary>
        private void FitOnWindowScrollViewer_MouseMove(object sender, MouseEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null && _mousePosition.HasValue)
            {
                Point position = e.GetPosition(scrollViewer);
                Size imageSize = _viewModel.ImageSizeInRatio;
                double left = (FitOnWindowImage.Width - imageSize.Width) / 2d;
                double top = (FitOnWindowImage.Height - imageSize.Height) / 2d;
                if (position.X < left)
                {
                    position.X = left;
                }
                if (position.Y < top)
                {
                    position.Y = top;
                }
                if (position.X > left + imageSize.Width)
                {
                    position.X = left + imageSize.Width;
                }
                if (position.Y > top + imageSize.Height)
                {
                    position.Y = top + imageSize.Height;
                }
                Point start = _mousePosition.Value;
                if (_mousePosition.Value.X < left)
                {
                    start.X = left;
                }
                if (_mousePosition.Value.Y < top)
                {
                    start.Y = top;
                }
                if (_mousePosition.Value.X > left + imageSize.Width)
                {
                    start.X = left + imageSize.Width;
                }
                if (_mousePosition.Value.Y > top + imageSize.Height)
                {
                    start.Y = top + imageSize.Height;
                }
                // Rect built from two points normalises itself, so drags in any direction give a
                // non-negative size.
                Rect selectingRect = new Rect(start, position);
                if (_viewModel.IsSelectingDPBoProcessRect || _viewModel.IsSelectingDPGoProcessRect)
                {
                    // Margin distances are left and top from the origin, and right and bottom
                    // measured back from the scroll viewer's far edges.
                    _viewModel.SelectingMargin = new Thickness(selectingRect.Left, selectingRect.Top, scrollViewer.ActualWidth - selectingRect.Right, scrollViewer.ActualHeight - selectingRect.Bottom);
                    Size fullImageSize = FitOnWindowImage.ImageSize;
                    // The rect on the image comes from the unclamped press and current points.
                    Rect viewRect = new Rect(_mousePosition.Value, e.GetPosition(scrollViewer));
                    Rect rectOnImage = FitOnWindowImage.ConvertToRectOnImage(viewRect, true);
                    // A converted rect with neither width nor height selects the whole image.
                    if (0d == rectOnImage.Width && 0d == rectOnImage.Height)
                    {
                        rectOnImage.X = 0d;
                        rectOnImage.Y = 0d;
                        rectOnImage.Size = fullImageSize;
                    }
                    // Grows a side that is shorter than 8 image units. For a leftward or upward
                    // drag the origin moves back, so the press-side edge stays put. Example: width
                    // 3 from a leftward drag gives X -= 5 and width 8.
                    double minimumSize = MinimumSelectingSize;
                    if (rectOnImage.Width < minimumSize)
                    {
                        if (position.X < _mousePosition.Value.X)
                        {
                            rectOnImage.X -= minimumSize - rectOnImage.Width;
                        }
                        rectOnImage.Width = minimumSize;
                    }
                    if (rectOnImage.Height < minimumSize)
                    {
                        if (position.Y < _mousePosition.Value.Y)
                        {
                            rectOnImage.Y -= minimumSize - rectOnImage.Height;
                        }
                        rectOnImage.Height = minimumSize;
                    }
                    _viewModel.SelectingRectOnImage = rectOnImage;
                }
                // Called on every drag move, whether or not a selection mode is on.
                _viewModel.SetSelectingMargin(selectingRect);
            }
        }

        /// <summary>
        /// The right button cancels both selection modes and drops the cursor set by MouseEnter.
        /// </summary>
        private void FitOnWindowScrollViewer_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (_viewModel.IsSelectingDPBoProcessRect)
            {
                _viewModel.IsSelectingDPBoProcessRect = false;
            }
            if (_viewModel.IsSelectingDPGoProcessRect)
            {
                _viewModel.IsSelectingDPGoProcessRect = false;
            }
            Mouse.OverrideCursor = null;
        }

        private void FitOnWindowScrollViewer_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null && _mousePosition.HasValue)
            {
                scrollViewer.ReleaseMouseCapture();
                Point position = e.GetPosition(scrollViewer);
                Point start = _mousePosition.Value;
                Size imageSize = _viewModel.ImageSizeInRatio;
                // Centring offsets here come from the viewport size.
                double left = (scrollViewer.ViewportWidth - imageSize.Width) / 2d;
                double top = (scrollViewer.ViewportHeight - imageSize.Height) / 2d;
                if (_viewModel.IsSelectingDPBoProcessRect || _viewModel.IsSelectingDPGoProcessRect)
                {
                    // The selection becomes the whole image only when both endpoints lie beyond
                    // the same edge. Example: with left = 100, a start at X=40 and an end at X=80
                    // are both left of the image.
                    bool isOutsideImage = (position.X < left && start.X < left)
                        || (position.Y < top && start.Y < top)
                        || (position.X > left + imageSize.Width && start.X > left + imageSize.Width)
                        || (position.Y > top + imageSize.Height && start.Y > top + imageSize.Height);
                    if (isOutsideImage)
                    {
                        Rect wholeRect = new Rect(left, top, imageSize.Width, imageSize.Height);
                        _viewModel.SelectingMargin = new Thickness(wholeRect.Left, wholeRect.Top, scrollViewer.ActualWidth - wholeRect.Right, scrollViewer.ActualHeight - wholeRect.Bottom);
                        _viewModel.SetSelectingMargin(wholeRect);
                    }
                    else
                    {
                        // View-to-actual-pixel scale per axis. Example: 4000 pixels shown at 800
                        // gives scaleX = 5, so the minimum width is 8/5 = 1.6 view units.
                        double scaleX = _viewModel.ActualPixelsImageWidth / imageSize.Width;
                        double scaleY = _viewModel.ActualPixelsImageHeight / imageSize.Height;
                        double minimumWidth = MinimumSelectingSize / scaleX;
                        double minimumHeight = MinimumSelectingSize / scaleY;
                        double deltaX = position.X - start.X;
                        double deltaY = position.Y - start.Y;
                        // If either axis is under its minimum, the end point is reset on each
                        // axis that is under its minimum. A drag that is zero or positive extends
                        // forward; a negative drag extends backward.
                        if (Math.Abs(deltaX) < minimumWidth || Math.Abs(deltaY) < minimumHeight)
                        {
                            // Example: with a minimum of 1.6, deltaX 0.5 gives start + 1.6, deltaX
                            // -1 gives start - 1.6, and deltaX 10 stays unchanged.
                            if (deltaX < minimumWidth && deltaX >= 0d)
                            {
                                position.X = start.X + minimumWidth;
                            }
                            else if (Math.Abs(deltaX) < minimumWidth)
                            {
                                position.X = start.X - minimumWidth;
                            }
                            if (deltaY < minimumHeight && deltaY >= 0d)
                            {
                                position.Y = start.Y + minimumHeight;
                            }
                            else if (Math.Abs(deltaY) < minimumHeight)
                            {
                                position.Y = start.Y - minimumHeight;
                            }
                            // Runs only when an axis was too short; otherwise the rectangle set
                            // during MouseMove stands.
                            Rect selectingRect = new Rect(start, position);
                            _viewModel.SelectingMargin = new Thickness(selectingRect.Left, selectingRect.Top, scrollViewer.ActualWidth - selectingRect.Right, scrollViewer.ActualHeight - selectingRect.Bottom);
                            _viewModel.SetSelectingMargin(selectingRect);
                        }
                    }
                }
                // Outside selection modes, any release (not just a click) switches to the
                // actual-pixels view centred on the released point, when single-click switching is
                // on. IsMouseZoom is true only across the IsChecked assignment.
                if (!_viewModel.IsSelectingDPBoProcessRect && !_viewModel.IsSelectingDPGoProcessRect && _viewModel.IsSwitchPreviewScaleWithSingleClick)
                {
                    Point pointOnImage = FitOnWindowImage.ConvertToPointOnImage(position);
                    FocusOnPositionAtActualPixelsImage(pointOnImage);
                    _viewModel.IsMouseZoom = true;
                    ZoomToggleButton.IsChecked = true;
                    _viewModel.IsMouseZoom = false;
                }
                // Cleared on every handled release, ending the drag.
                _mousePosition = null;
            }
        }

        /// <summary>
        /// Zooms to the clicked point only when single-click switching is off, the point lies on
        /// the centred image, and no selection mode is on.
        /// </summary>
        private void FitOnWindowScrollViewer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (_viewModel.IsSwitchPreviewScaleWithSingleClick)
            {
                return;
            }
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null && e.ChangedButton == MouseButton.Left)
            {
                Point position = e.GetPosition(scrollViewer);
                Size imageSize = _viewModel.ImageSizeInRatio;
                double left = (scrollViewer.ViewportWidth - imageSize.Width) / 2d;
                double top = (scrollViewer.ViewportHeight - imageSize.Height) / 2d;
                if (position.X >= left && position.Y >= top && position.X <= left + imageSize.Width && position.Y <= top + imageSize.Height
                    && !_viewModel.IsSelectingDPBoProcessRect && !_viewModel.IsSelectingDPGoProcessRect)
                {
                    Point pointOnImage = FitOnWindowImage.ConvertToPointOnImage(position);
                    FocusOnPositionAtActualPixelsImage(pointOnImage);
                    _viewModel.IsMouseZoom = true;
                    ZoomToggleButton.IsChecked = true;
                    _viewModel.IsMouseZoom = false;
                }
            }
        }

        private void FitOnWindowScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        private void FitOnWindowScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null)
            {
                // Passes default(Size), a 0 by 0 size. The image is redrawn even if the sender is
                // not a ScrollViewer.
                _viewModel.PrepareFitOnWindowImageForSize(default(Size));
            }
            FitOnWindowImage.InvalidateVisual();
        }

        private void FitOnWindowScrollViewer_MouseEnter(object sender, MouseEventArgs e)
        {
            // The cursor is overridden only while a selection mode is on, and only then reset on
            // leave.
            if (_viewModel.IsSelectingDPBoProcessRect || _viewModel.IsSelectingDPGoProcessRect)
            {
                Mouse.OverrideCursor = DAPCursors.NavigateCursor;
            }
        }

        private void FitOnWindowScrollViewer_MouseLeave(object sender, MouseEventArgs e)
        {
            if (_viewModel.IsSelectingDPBoProcessRect || _viewModel.IsSelectingDPGoProcessRect)
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void IncrementDPFoButton_Click(object sender, RoutedEventArgs e)
        {
            // Example: 4.5 + 1 = 5.5 is clamped to 5.
            double shift = _viewModel.DPFoShift + 1d;
            if (MaximumDPFoShift < shift)
            {
                shift = MaximumDPFoShift;
            }
            _viewModel.DPFoShift = shift;
        }

        private void DecrementDPFoButton_Click(object sender, RoutedEventArgs e)
        {
            // Example: -4.5 - 1 = -5.5 is clamped to -5.
            double shift = _viewModel.DPFoShift - 1d;
            if (shift < -MaximumDPFoShift)
            {
                shift = -MaximumDPFoShift;
            }
            _viewModel.DPFoShift = shift;
        }

        private void ResetDPFoButton_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RevertDPFoRecipeItems();
        }

        private void ResetDPBoButton_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RevertDPBoRecipeItems();
        }

        private void ResetDPGoButton_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RevertDPGoRecipeItems();
        }

        /// <summary>
        /// Commits, then closes. Both OK and Cancel reach Window_Closed, so settings are saved
        /// either way; only OK commits the recipe.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.CommitDPRAWRecipe();
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When maximised or minimised, Left, Top, Width and Height don't describe the normal
        /// window, so RestoreBounds is stored instead. The state itself is always stored.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (WindowState != WindowState.Normal)
            {
                _viewModel.UserSettings.MainWindowBounds = RestoreBounds;
            }
            _viewModel.UserSettings.WindowState = WindowState;
        }

        /// <summary>
        /// Bounds are recorded only in the normal state, for the same reason as in StateChanged.
        /// </summary>
        private void Window_LocationChanged(object sender, EventArgs e)
        {
            if (WindowState == WindowState.Normal)
            {
                _viewModel.UserSettings.MainWindowBounds = new Rect(Left, Top, Width, Height);
            }
        }

        /// <summary>
        /// Takes the final normal bounds before saving the settings.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (WindowState == WindowState.Normal)
            {
                _viewModel.UserSettings.MainWindowBounds = new Rect(Left, Top, Width, Height);
            }
            _viewModel.SaveUserSettings();
        }

        /// <summary>
        /// Switches to the actual-pixels view, gives the view model the scroll content size from
        /// ActualPixelsImage, and then scrolls so the image point lands at the viewport centre.
        /// Example: a view point of (2000,1500) in an 800x600 viewport gives offsets (1600,1200).
        /// The ScrollViewer limits the offsets to its range.
        /// </summary>
        public void FocusOnPositionAtActualPixelsImage(Point position)
        {
            int scale = _viewModel.ZoomMode + 1;
            Point offset = new Point(position.X * scale, position.Y * scale);
            _viewModel.IsActualPixelsMode = true;
            Size sizeOnView = ActualPixelsImage.ImageSizeOnView;
            _viewModel.ActualScrollViewWidth = sizeOnView.Width;
            _viewModel.ActualScrollViewHeight = sizeOnView.Height;
            Point pointOnView = ActualPixelsImage.ConvertFromPointOnImage(position);
            offset.X = pointOnView.X - ActualPixelsScrollViewer.ViewportWidth / 2d;
            offset.Y = pointOnView.Y - ActualPixelsScrollViewer.ViewportHeight / 2d;
            ActualPixelsScrollViewer.ScrollToHorizontalOffset(offset.X);
            ActualPixelsScrollViewer.ScrollToVerticalOffset(offset.Y);
        }

        /// <summary>
        /// Floors the value, for example 3.7 to 3. Setting Value raises ValueChanged again, but the
        /// floored value doesn't change on the second pass, so no further event follows.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                slider.Value = Math.Floor(slider.Value);
            }
        }

        /// <summary>
        /// Activates the window before its drop-down opens, if it is not already active.
        /// </summary>
        private void ZoomModeComboBox_DropDownOpened(object sender, EventArgs e)
        {
            if (!_activeFlg)
            {
                Activate();
            }
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            _activeFlg = true;
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            _activeFlg = false;
        }
    }
}
