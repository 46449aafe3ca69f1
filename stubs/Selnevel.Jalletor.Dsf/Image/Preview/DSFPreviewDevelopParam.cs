// Stand-in for the RAW development engine's preview request parameters.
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
		public DSFPreviewDevelopParam(JALLETORSplitPaddingType splitPaddingType, int splitPadding, Size displaySize)
		{
			// The stand-in renders a preview in one piece, so there are no tile seams to pad.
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
	}
}
