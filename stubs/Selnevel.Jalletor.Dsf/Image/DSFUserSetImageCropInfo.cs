// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) crop the user set on an image.
using System.Drawing;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFUserSetImageCropInfo
	{
		public bool IsImageCropped { get; set; }

		/// <summary>The crop in image pixels.</summary>
		public Rectangle ImageCropArea { get; set; }

		/// <summary>The whole image's size.</summary>
		public Size FullviewSize { get; set; }

		/// <summary>The part of the thumbnail shown (the crop in thumbnail pixels).</summary>
		public Rectangle ThumbnailDisplayArea { get; set; }
	}
}
