// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) extension helpers.
using System.Drawing;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFExtension
	{
		/// <summary>The engine rectangle as a System.Drawing rectangle.</summary>
		public static Rectangle ConvertToRectangle(this JalletorRect rect)
		{
			return new Rectangle(rect.point.x, rect.point.y, rect.size.width, rect.size.height);
		}
	}
}
