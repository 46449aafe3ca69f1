// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) extension helpers: the padded size of a split preview tile.
using System.Drawing;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFExtension
	{
		/// <summary>
		/// The size with the seam padding of a split preview tile added on its padded side: the width
		/// for a tile padded left or right, the height for one padded at the top or bottom; any other
		/// padding type leaves the size as it is.
		/// </summary>
		public static Size Padded(this Size size, JALLETORSplitPaddingType paddingType, int paddingSize)
		{
			switch (paddingType)
			{
				case JALLETORSplitPaddingType.Left:
				case JALLETORSplitPaddingType.Right:
					return new Size(size.Width + paddingSize, size.Height);
				case JALLETORSplitPaddingType.Top:
				case JALLETORSplitPaddingType.Bottom:
					return new Size(size.Width, size.Height + paddingSize);
				default:
					return size;
			}
		}
	}
}
