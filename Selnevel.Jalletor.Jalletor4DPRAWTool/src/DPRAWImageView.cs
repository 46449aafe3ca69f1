/*
 * Displays a preview image in a WPF Image subclass and converts between three coordinate spaces:
 * image pixels, logical view units and device pixels. PreviewRatio either scales the image to fit
 * the control and centers it (Ratio_1_to_1) or applies a fixed percentage, where the control sits
 * in a parent ScrollViewer and only the scrolled viewport matters. ImageSize must hold the source
 * dimensions before any derived size, rectangle or conversion means anything, and each is
 * recomputed on every read from PreviewRatio, ImageSize, Width/Height and the current DPI
 * transform. The ForPrepare properties give the ratio, output size and region a caller should
 * prepare, and OnRender draws the image before raising RenderOverlay.
 */
using System;
using System.Windows;
using System.Windows.Media;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using System.Windows.Controls;

namespace Selnevel.Jalletor.Jalletor4DPRAWTool
{
    /// <summary>
    /// Carries the DrawingContext of the current OnRender pass to RenderOverlay handlers, so they
    /// draw into the same frame after the image.
    /// </summary>
    public class DPRAWImageViewRenderOverlayEventArgs : EventArgs
    {
        private DrawingContext _drawingContext;
        public DrawingContext DrawingContext
        {
            get { return _drawingContext; }
        }

        // -----------------------------------------------------------------
        // constructer
        // -----------------------------------------------------------------
        public DPRAWImageViewRenderOverlayEventArgs(DrawingContext drawingContext)
        {
            _drawingContext = drawingContext;
        }
    }

    // ---------------------------------------------------------------------
    // image view
    // ---------------------------------------------------------------------
    public class DPRAWImageView : System.Windows.Controls.Image
    {
        // -----------------------------------------------------------------
        // for property
        // -----------------------------------------------------------------
        private Matrix TransformToDeviceMatrix
        {
            // Outside a visual tree there is no PresentationSource, and the default Matrix is
            // identity, so device and logical units are treated as equal (M11 = M22 = 1).
            get
            {
                Matrix transformToDeviceMatrix = new Matrix();
                PresentationSource source = PresentationSource.FromVisual(this);
                if (source != null)
                {
                    transformToDeviceMatrix = source.CompositionTarget.TransformToDevice;
                }

                return transformToDeviceMatrix;
            }
        }

        public JalletorPreviewRatio PreviewRatio { get; set; }

        /// <summary>
        /// Ratio_1_to_1 passes through unchanged and every other value collapses to
        /// Ratio_100_Percent, matching ImageSizeForPrepare, which returns the full ImageSize in
        /// those modes; the initial Ratio_Fit is always overwritten.
        /// </summary>
        public JalletorPreviewRatio PreviewRatioForPrepare
        {
            get
            {
                JalletorPreviewRatio ratio = JalletorPreviewRatio.Ratio_Fit;
                if (JalletorPreviewRatio.Ratio_1_to_1 == PreviewRatio)
                {
                    ratio = PreviewRatio;
                }
                else
                {
                    ratio = JalletorPreviewRatio.Ratio_100_Percent;
                }

                return ratio;
            }
        }

        /// <summary>
        /// Device pixels per image pixel. In Ratio_1_to_1 this is the fit scale against the
        /// control's size in device pixels, taking the smaller axis so the whole image fits: an
        /// 800x600 control at M11 = M22 = 1.5 is 1200x900 pixels, and a 4000x2000 image gives
        /// min(0.3, 0.45) = 0.3. Fixed percentages map to their fraction; any other value,
        /// including Ratio_Fit, yields 1.
        /// </summary>
        private double PreviewRatioValueOnPixel
        {
            get
            {
                double ratio = 1;
                if (JalletorPreviewRatio.Ratio_1_to_1 == PreviewRatio)
                {
                    Matrix toDevice = TransformToDeviceMatrix;
                    Size logicalSize = new Size(Width, Height);
                    Size pixelSize = new Size(logicalSize.Width * toDevice.M11, logicalSize.Height * toDevice.M22);

                    Size imageSize = ImageSize;
                    double ratioW = 1;
                    double ratioH = 1;
                    // A zero image dimension leaves that axis at 1 instead of dividing by zero.
                    if (0.0 != imageSize.Width)
                    {
                        ratioW = pixelSize.Width / imageSize.Width;
                    }
                    if (0.0 != imageSize.Height)
                    {
                        ratioH = pixelSize.Height / imageSize.Height;
                    }

                    if (ratioW < ratioH)
                    {
                        ratio = ratioW;
                    }
                    else
                    {
                        ratio = ratioH;
                    }
                }
                else if (JalletorPreviewRatio.Ratio_12_5_Percent == PreviewRatio)
                {
                    ratio = 0.125;
                }
                else if (JalletorPreviewRatio.Ratio_25_Percent == PreviewRatio)
                {
                    ratio = 0.25;
                }
                else if (JalletorPreviewRatio.Ratio_50_Percent == PreviewRatio)
                {
                    ratio = 0.5;
                }
                else if (JalletorPreviewRatio.Ratio_100_Percent == PreviewRatio)
                {
                    ratio = 1.0;
                }
                else if (JalletorPreviewRatio.Ratio_200_Percent == PreviewRatio)
                {
                    ratio = 2.0;
                }
                else if (JalletorPreviewRatio.Ratio_300_Percent == PreviewRatio)
                {
                    ratio = 3.0;
                }
                else if (JalletorPreviewRatio.Ratio_400_Percent == PreviewRatio)
                {
                    ratio = 4.0;
                }

                return ratio;
            }
        }

        /// <summary>
        /// Logical view units per image pixel, the factor every Convert method uses. Ratio_1_to_1
        /// fits in logical units directly (800x600 over 4000x2000 gives 0.2); fixed percentages
        /// divide the pixel ratio by the DPI scale, so 100% at M11 = 1.5 gives about 0.667 and one
        /// image pixel covers one device pixel. The same factor, taken from the horizontal DPI
        /// scale, is applied to both axes.
        /// </summary>
        private double PreviewRatioValueOnView
        {
            get
            {
                double ratio = 1.0;
                Matrix toDevice = TransformToDeviceMatrix;

                if (JalletorPreviewRatio.Ratio_1_to_1 == PreviewRatio)
                {
                    Size imageSize = ImageSize;
                    Size viewSize = new Size(Width, Height);

                    double ratioW = 1.0;
                    double ratioH = 1.0;
                    if (0.0 != imageSize.Width)
                    {
                        ratioW = viewSize.Width / imageSize.Width;
                    }
                    if (0.0 != imageSize.Height)
                    {
                        ratioH = viewSize.Height / imageSize.Height;
                    }

                    if (ratioW < ratioH)
                    {
                        ratio = ratioW;
                    }
                    else
                    {
                        ratio = ratioH;
                    }
                }
                else
                {
                    ratio = PreviewRatioValueOnPixel / toDevice.M11;
                }

                return ratio;
            }
        }

        public Size ImageSize { get; set; }

        /// <summary>
        /// Image size in device pixels at the current ratio, floored to whole pixels: 4000x2000 at
        /// 0.3 gives 1200x600.
        /// </summary>
        private Size ImageSizeOnPixel
        {
            get
            {
                Size sizeOnView = ImageSize;
                double previewRatio = PreviewRatioValueOnPixel;

                return new Size(Math.Floor(sizeOnView.Width * previewRatio), Math.Floor(sizeOnView.Height * previewRatio));
            }
        }

        /// <summary>
        /// The same floor in logical units: 4000x2000 at 0.2 gives 800x400, the size
        /// ImageOffsetOnView centers and OnRender draws into.
        /// </summary>
        public Size ImageSizeOnView
        {
            get
            {
                Size sizeOnView = ImageSize;
                double previewRatio = PreviewRatioValueOnView;

                return new Size(Math.Floor(sizeOnView.Width * previewRatio), Math.Floor(sizeOnView.Height * previewRatio));
            }
        }

        /// <summary>
        /// Output size to prepare: the fitted device-pixel size in Ratio_1_to_1, otherwise the full
        /// image size, consistent with PreviewRatioForPrepare returning 100% there.
        /// </summary>
        public Size ImageSizeForPrepare
        {
            get
            {
                Size imageSizeForPrepare = new Size();
                if (JalletorPreviewRatio.Ratio_1_to_1 == PreviewRatio)
                {
                    imageSizeForPrepare = ImageSizeOnPixel;
                }
                else
                {
                    imageSizeForPrepare = ImageSize;
                }

                return imageSizeForPrepare;
            }
        }

        /// <summary>
        /// In Ratio_1_to_1 the region starts at the origin with the fitted pixel size; otherwise
        /// the scrolled viewport is scaled from logical units into device pixels by the DPI matrix.
        /// </summary>
        private Rect SrcRectOnPixel
        {
            get
            {
                Rect srcRect = new Rect();
                if (JalletorPreviewRatio.Ratio_1_to_1 == PreviewRatio)
                {
                    srcRect.Size = ImageSizeOnPixel;
                }
                else
                {
                    Matrix transformToDeviceMatrix = TransformToDeviceMatrix;
                    Rect viewRect = SrcRectOnView;
                    srcRect = new Rect(
                        viewRect.X * transformToDeviceMatrix.M11,
                        viewRect.Y * transformToDeviceMatrix.M22,
                        viewRect.Width * transformToDeviceMatrix.M11,
                        viewRect.Height * transformToDeviceMatrix.M22);
                }

                return srcRect;
            }
        }

        /// <summary>
        /// In fixed-percentage modes this is the visible viewport of the parent ScrollViewer, in
        /// the coordinates of its scrolled content; if Parent is not a ScrollViewer the rectangle
        /// stays 0,0,0,0.
        /// </summary>
        private Rect SrcRectOnView
        {
            get
            {
                Rect srcRect = new Rect();
                if (JalletorPreviewRatio.Ratio_1_to_1 == PreviewRatio)
                {
                    srcRect.Size = ImageSizeOnView;
                }
                else
                {
                    ScrollViewer scroll = this.Parent as ScrollViewer;
                    if (scroll != null)
                    {
                        srcRect = new Rect(scroll.HorizontalOffset, scroll.VerticalOffset, scroll.ViewportWidth, scroll.ViewportHeight);
                    }
                }

                return srcRect;
            }
        }

        /// <summary>
        /// Region to prepare. Outside Ratio_1_to_1 the viewport is mapped into image coordinates
        /// with trimming, then widened outward to whole pixels: X is floored and Width is ceiled
        /// from that floored X to the right edge, so 10.4..50.2 becomes X = 10, Width = 41, keeping
        /// any partly visible pixel. In Ratio_1_to_1 it returns SrcRectOnPixel, which is in device
        /// pixels rather than image coordinates.
        /// </summary>
        public Rect SrcRectForPrepare
        {
            get
            {
                Rect srcRectForPrepare = new Rect();
                if (JalletorPreviewRatio.Ratio_1_to_1 == PreviewRatio)
                {
                    srcRectForPrepare = SrcRectOnPixel;
                }
                else
                {
                    Rect viewRect = SrcRectOnView;
                    Rect imageSrcRect = ConvertToRectOnImage(viewRect, true);

                    srcRectForPrepare.X = Math.Floor(imageSrcRect.X);
                    srcRectForPrepare.Y = Math.Floor(imageSrcRect.Y);
                    srcRectForPrepare.Width = Math.Ceiling(imageSrcRect.Right - srcRectForPrepare.X);
                    srcRectForPrepare.Height = Math.Ceiling(imageSrcRect.Bottom - srcRectForPrepare.Y);
                }

                return srcRectForPrepare;
            }
        }

        /// <summary>
        /// Centers the scaled image in the control by splitting the leftover space evenly and
        /// flooring: an 800x600 control holding an 800x400 image gives (0, 100). A scaled image
        /// larger than the control gives a negative offset.
        /// </summary>
        private Point ImageOffsetOnView
        {
            get
            {
                Size sizeOnView = new Size(Width, Height);
                Size sizeImageView = ImageSizeOnView;

                return new Point(Math.Floor((sizeOnView.Width - sizeImageView.Width) / 2), Math.Floor((sizeOnView.Height - sizeImageView.Height) / 2));
            }
        }

        #region event

        public event DPRAWImageViewRenderOverlayEventHandler RenderOverlay;
        /// <summary>
        /// Called at the end of every OnRender, including when Source is null, so overlay handlers
        /// always draw on top of the image.
        /// </summary>
        private void NotifyRenderOverlay(DrawingContext drawingContext)
        {
            // notify to render
            if (null != RenderOverlay)
            {
                RenderOverlay(this, new DPRAWImageViewRenderOverlayEventArgs(drawingContext));
            }
        }

        #endregion

        #region public method

        static DPRAWImageView()
        {
            // Makes the control resolve its default style by its own type instead of using the one
            // keyed to Image.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DPRAWImageView), new FrameworkPropertyMetadata(typeof(DPRAWImageView)));
        }

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            if (null != Source)
            {
                // In Ratio_1_to_1 the image is drawn at the fitted size, shifted by the centering
                // offset, instead of through Image's own stretching; fixed-percentage modes leave
                // drawing to the base Image.
                if (JalletorPreviewRatio.Ratio_1_to_1 == PreviewRatio)
                {
                    Point imageOffsetOnView = ImageOffsetOnView;
                    Rect srcrectOnView = SrcRectOnView;
                    srcrectOnView.X += imageOffsetOnView.X;
                    srcrectOnView.Y += imageOffsetOnView.Y;

                    drawingContext.DrawImage(Source, srcrectOnView);
                }
                else
                {
                    base.OnRender(drawingContext);
                }
            }

            // notify
            NotifyRenderOverlay(drawingContext);
        }

        #endregion

        #region private method

        /// <summary>
        /// Image to view: scale by PreviewRatioValueOnView, then add the centering offset; with
        /// ratio 0.2 and offset (0, 100), image point (500, 300) maps to (100, 160).
        /// </summary>
        public Point ConvertFromPointOnImage(Point pointOnImage)
        {
            // convert to view coordinate from image coordinate
            Point pointOnView = new Point();

            double previewRatio = PreviewRatioValueOnView;
            Point imageOffsetOnView = ImageOffsetOnView;

            pointOnView.X = pointOnImage.X * previewRatio + imageOffsetOnView.X;
            pointOnView.Y = pointOnImage.Y * previewRatio + imageOffsetOnView.Y;

            return pointOnView;
        }

        /// <summary>
        /// Exact inverse of ConvertFromPointOnImage, so (100, 160) maps back to (500, 300) with the
        /// same ratio and offset; nothing is clamped, so points outside the image give coordinates
        /// outside 0..ImageSize.
        /// </summary>
        public Point ConvertToPointOnImage(Point pointOnView)
        {
            // convert to image coordinate from view coordinate
            Point pointOnImage = new Point();

            double previewRatio = PreviewRatioValueOnView;
            Point imageOffsetOnView = ImageOffsetOnView;

            pointOnImage.X = (pointOnView.X - imageOffsetOnView.X) / previewRatio;
            pointOnImage.Y = (pointOnView.Y - imageOffsetOnView.Y) / previewRatio;

            return pointOnImage;
        }

        /// <summary>
        /// The origin is scaled and shifted like a point, but width and height are only scaled,
        /// since the centering offset affects position alone.
        /// </summary>
        public Rect ConvertFromRectOnImage(Rect rectOnImage)
        {
            // convert to view rect from image coordinate rect
            Rect rectOnView = new Rect();

            double previewRatio = PreviewRatioValueOnView;
            Point imageOffsetOnView = ImageOffsetOnView;

            rectOnView.X = rectOnImage.X * previewRatio + imageOffsetOnView.X;
            rectOnView.Y = rectOnImage.Y * previewRatio + imageOffsetOnView.Y;
            rectOnView.Width = rectOnImage.Width * previewRatio;
            rectOnView.Height = rectOnImage.Height * previewRatio;

            return rectOnView;
        }

        /// <summary>
        /// Maps a view rectangle into image pixels, forces at least a 1x1 area, and with
        /// isNeedsTrim clips it to 0..ImageSize. With ratio 0.5, zero offset and a 100x100 image,
        /// view (-20, 10, 100, 40) becomes (-40, 20, 200, 80); the left clip gives (0, 20, 160, 80)
        /// and the right clip gives (0, 20, 100, 80).
        /// </summary>
        public Rect ConvertToRectOnImage(Rect rectOnView, bool isNeedsTrim)
        {
            // convert to image coordinate rect from view rect
            double previewRatio = PreviewRatioValueOnView;
            Point imageOffsetOnView = ImageOffsetOnView;

            Rect rectOnImage = new Rect(
            (rectOnView.X - imageOffsetOnView.X) / previewRatio,
            (rectOnView.Y - imageOffsetOnView.Y) / previewRatio,
            rectOnView.Width / previewRatio,
            rectOnView.Height / previewRatio);

            // rezise after correct
            if (rectOnImage.Width < 1)
            {
                rectOnImage.Width = 1;
            }
            if (rectOnImage.Height < 1)
            {
                rectOnImage.Height = 1;
            }

            // Trimming
            Size imageSize = ImageSize;
            if (isNeedsTrim)
            {
                if (rectOnImage.X < 0)
                {
                    double width = rectOnImage.Width + rectOnImage.X;
                    if (0 < width)
                    {
                        rectOnImage.Width = width;
                    }
                    else
                    {
                        rectOnImage.Width = 0;
                    }
                    rectOnImage.X = 0;
                }
                if (rectOnImage.Y < 0)
                {
                    double height = rectOnImage.Height + rectOnImage.Y;
                    if (0 < height)
                    {
                        rectOnImage.Height = height;
                    }
                    else
                    {
                        rectOnImage.Height = 0;
                    }
                    rectOnImage.Y = 0;
                }
                // The right and bottom clips run after the left and top ones, so X and Y are
                // already non-negative here; a rectangle starting at or past the edge gets zero
                // size.
                if (imageSize.Width < rectOnImage.Right)
                {
                    if (rectOnImage.X < imageSize.Width)
                    {
                        rectOnImage.Width = imageSize.Width - rectOnImage.X;
                    }
                    else
                    {
                        rectOnImage.Width = 0;
                    }
                }
                if (imageSize.Height < rectOnImage.Bottom)
                {
                    if (rectOnImage.Y < imageSize.Height)
                    {
                        rectOnImage.Height = imageSize.Height - rectOnImage.Y;
                    }
                    else
                    {
                        rectOnImage.Height = 0;
                    }
                }

                // Any zero-size result becomes an all-zero Rect, which SrcRectForPrepare then
                // turns into 0,0,0,0.
                if (rectOnImage.Width <= 0 || rectOnImage.Height <= 0)
                {
                    rectOnImage = new Rect();
                }
            }

            // return
            return rectOnImage;
        }

        #endregion
    }
}
