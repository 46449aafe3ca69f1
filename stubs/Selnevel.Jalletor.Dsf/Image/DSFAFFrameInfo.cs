// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) AF frame of an image: its corner points and the area
// of the thumbnail it is shown in (ordinary image files carry no AF frames, so none is ever made).
using System.Drawing;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFAFFrameInfo
	{
		public Point[] Points { get; set; } = new Point[0];

		public Rectangle ThumbnailDisplayArea { get; set; }

		/// <summary>Whether the frame was in focus.</summary>
		public bool IsFocus { get; set; }
	}
}
