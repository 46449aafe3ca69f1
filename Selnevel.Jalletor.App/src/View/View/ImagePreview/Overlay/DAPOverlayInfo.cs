/*
 * Holds the geometry and state that an image-preview overlay draws from. Every property is
 * mutable, and Clear resets them all together.
 */
using Selnevel.Jalletor.Common.Utility;
using System.Drawing;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    public class DAPOverlayInfo
    {
        public Point CenterPoint { get;set; }
        public Point OriginPoint { get; set; }
        public Rectangle ImageRect { get; set; }
        public Rectangle ActualImageDrawRect { get; set; }
        public double Ratio { get; set; }
        public Rectangle CropRectInImage { get; set; }
        public bool IsFit { get; set; }
        public Size PreviewControlSize { get; set; }
        public Point? MousePositionInClient { get; set; }
        public Point CopyStampSrcOffset { get; set; }
        public bool IsInvalidImage { get; set; }
        public JALLETORSplitPaddingType PaddingType { get;set; }
        public int PaddingSize { get;set; }
        /// <summary>
        /// Calling Clear here gives a new instance exactly the same starting values as one that has
        /// been cleared.
        /// </summary>
        public DAPOverlayInfo() 
        {
            Clear();
        }
        public void Clear()
        {
            CenterPoint = Point.Empty;
            OriginPoint = Point.Empty;
            ImageRect = Rectangle.Empty;
            ActualImageDrawRect = Rectangle.Empty;
            Ratio = 0;
            CropRectInImage = Rectangle.Empty;
            // IsFit is the only flag reset to true. The others fall to false, zero, NONE or empty.
            IsFit = true;
            // After Clear, the nullable mouse position holds the value (0,0) rather than null.
            MousePositionInClient = Point.Empty;
            CopyStampSrcOffset = Point.Empty;
            IsInvalidImage = false;
            PaddingType = JALLETORSplitPaddingType.NONE;
            PaddingSize = 0;

        }
    }
}
