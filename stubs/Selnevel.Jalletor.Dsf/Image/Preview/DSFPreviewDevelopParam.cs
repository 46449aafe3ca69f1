// Stand-in for the RAW development engine's preview request parameters.
using System;
using System.Drawing;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image.Preview
{
	/// <summary>
	/// What a preview request renders: fitted or at a magnification, and which area of the
	/// magnified image (PreviewDisplayRect, in magnified pixels).
	/// </summary>
	public class DSFPreviewDevelopParam
	{
		/// <summary>Parameters of an unpadded preview with no display size yet.</summary>
		public DSFPreviewDevelopParam() : this(JALLETORSplitPaddingType.SPLIT_NONE, 0, Size.Empty)
		{
		}

		public DSFPreviewDevelopParam(JALLETORSplitPaddingType splitPaddingType, int splitPadding, Size displaySize)
		{
			// The stand-in renders a preview in one piece, so there are no tile seams to pad.
			PaddingType = splitPaddingType;
			PaddingSize = splitPadding;
			PreviewImageFit = true;
			PreviewImageRatio = JALLETORPreviewRegistryScales.Scale100;
			PreviewDisplayRect = new Rectangle(Point.Empty, displaySize);
			ZoomImageRect = Rectangle.Empty;
			PreviewAction = DSFPreviewActionType.Update;
		}

		public bool PreviewImageFit { get; set; }

		public float PreviewImageRatio { get; set; }

		public Rectangle PreviewDisplayRect { get; set; }

		public Rectangle ZoomImageRect { get; set; }

		public DSFPreviewActionType PreviewAction { get; set; }
		public JALLETORSplitPaddingType PaddingType { get; set; }

		public int PaddingSize { get; set; }

		/// <summary>The area the preview is shown in.</summary>
		public Size PreviewAreaSize { get; set; }

		/// <summary>The developed preview image's rectangle (in magnified pixels).</summary>
		public Rectangle PreviewImageRect { get; set; }

		/// <summary>The range the displayed area can move in (the whole magnified image).</summary>
		public Rectangle MovableRect { get; set; }

		/// <summary>A pending scroll of the displayed area.</summary>
		public Point OffsetScroll { get; set; }

		/// <summary>Where the displayed area's centre was, as a ratio of the image (empty: none).</summary>
		public PointF LastPreviewPositionRatio { get; set; }

		/// <summary>Rotation of the image in 90 degree steps (0 none).</summary>
		public JALLETORRotateDirection RotateDirection { get; set; }

		public bool IsPreviewRectChanged { get; private set; }

		private Rectangle lastPreviewRect;

		/// <summary>Moves the rectangle inside MovableRect (as far as it fits).</summary>
		public Rectangle CorrectPreviewRect(Rectangle rect)
		{
			Rectangle movable = MovableRect;
			if (movable.IsEmpty)
			{
				return rect;
			}
			int x = Math.Max(movable.Left, Math.Min(rect.X, movable.Right - rect.Width));
			int y = Math.Max(movable.Top, Math.Min(rect.Y, movable.Bottom - rect.Height));
			return new Rectangle(rect.Width >= movable.Width ? movable.X + (movable.Width - rect.Width) / 2 : x,
				rect.Height >= movable.Height ? movable.Y + (movable.Height - rect.Height) / 2 : y, rect.Width, rect.Height);
		}

		/// <summary>Keeps the displayed rectangle inside the movable area.</summary>
		public void CorrectPreviewRect()
		{
			PreviewDisplayRect = CorrectPreviewRect(PreviewDisplayRect);
		}

		/// <summary>Keeps the displayed rectangle; IsPreviewRectChanged tells whether it moved since.</summary>
		public void UpdateLastPreviewRect()
		{
			IsPreviewRectChanged = lastPreviewRect != PreviewDisplayRect;
			lastPreviewRect = PreviewDisplayRect;
		}

		/// <summary>Sets a new magnification; the displayed area keeps its centre on the same image point.</summary>
		public void UpdatePreviewImageRatio(float ratio, Rectangle oldImageRect)
		{
			float oldRatio = PreviewImageRatio > 0 ? PreviewImageRatio : 1f;
			PreviewImageRatio = ratio;
			PreviewImageFit = false;
			if (!oldImageRect.IsEmpty)
			{
				MovableRect = new Rectangle(0, 0, (int)(oldImageRect.Width * ratio / oldRatio), (int)(oldImageRect.Height * ratio / oldRatio));
			}
			Rectangle display = PreviewDisplayRect;
			PointF centre = new PointF((display.X + display.Width / 2f) * ratio / oldRatio, (display.Y + display.Height / 2f) * ratio / oldRatio);
			PreviewDisplayRect = CorrectPreviewRect(new Rectangle((int)(centre.X - display.Width / 2f), (int)(centre.Y - display.Height / 2f), display.Width, display.Height));
		}

		public void UpdateMovableZoomImageRect(Rectangle rect)
		{
			ZoomImageRect = rect;
		}

		/// <summary>The image's orientation (quarter turns clockwise) last taken.</summary>
		private int lastQuarterTurns;

		/// <summary>Takes the image's orientation as the starting one.</summary>
		public void SetFirstOrientation(DSFPreviewProcess process)
		{
			lastQuarterTurns = DSFImage.QuarterTurns(process?.Orientation);
			RotateDirection = DirectionOf(lastQuarterTurns);
		}

		/// <summary>Follows a change of the image's orientation: RotateDirection is the turn since the last one taken.</summary>
		public void UpdateOrientaion(DSFPreviewProcess process)
		{
			int quarterTurns = DSFImage.QuarterTurns(process?.Orientation);
			RotateDirection = DirectionOf((quarterTurns - lastQuarterTurns + 4) % 4);
			lastQuarterTurns = quarterTurns;
		}

		public void ResetOrientation()
		{
			RotateDirection = JALLETORRotateDirection.RotateNone;
		}

		private static JALLETORRotateDirection DirectionOf(int quarterTurns)
		{
			switch (quarterTurns)
			{
				case 1: return JALLETORRotateDirection.CW;
				case 2: return JALLETORRotateDirection.Roll180;
				case 3: return JALLETORRotateDirection.CCW;
				default: return JALLETORRotateDirection.RotateNone;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
