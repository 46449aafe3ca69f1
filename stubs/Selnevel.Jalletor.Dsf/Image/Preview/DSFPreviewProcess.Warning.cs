// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) highlight/shadow warning of a preview: the
// preview's pixels at or above the highlight level, or at or below the shadow level, are painted in
// the warning colours; and the click tools' check that the image can be clicked for them.
using System;
using System.Drawing;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image.Preview
{
	public partial class DSFPreviewProcess
	{
		private DSFPreviewWarningHighlightShadowInfo warningInfo = new DSFPreviewWarningHighlightShadowInfo();

		/// <summary>New warning settings: the preview is developed again with them.</summary>
		public uint SetWarningHighlightShadowInfo(DSFPreviewWarningHighlightShadowInfo info)
		{
			if (info == null)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			warningInfo = info;
			return preview != null ? CreatePreviewImage() : DPPMWareErrorCode.NoError;
		}

		private void MarkHighlightShadow(Bitmap bitmap)
		{
			DSFPreviewWarningHighlightShadowInfo info = warningInfo;
			if (!info.EnableWarning || (!info.HighlightEnable && !info.ShadowEnable))
			{
				return;
			}
			for (int y = 0; y < bitmap.Height; y++)
			{
				for (int x = 0; x < bitmap.Width; x++)
				{
					Color c = bitmap.GetPixel(x, y);
					if (info.HighlightEnable && Math.Max(c.R, Math.Max(c.G, c.B)) >= info.HighlightThreshold)
					{
						bitmap.SetPixel(x, y, info.HighlightColor);
					}
					else if (info.ShadowEnable && Math.Min(c.R, Math.Min(c.G, c.B)) <= info.ShadowThreshold)
					{
						bitmap.SetPixel(x, y, info.ShadowColor);
					}
				}
			}
		}

		/// <summary>Whether a click can set the white balance: the image must be one the stand-in develops.</summary>
		public bool CanClickWhiteBalance()
		{
			return IsImageFile && !IsInvalidImage;
		}

		/// <summary>Whether a click can set the RGB gamma: the image must be one the stand-in develops.</summary>
		public bool CanClickRGBGamma()
		{
			return IsImageFile && !IsInvalidImage;
		}
	}
}
