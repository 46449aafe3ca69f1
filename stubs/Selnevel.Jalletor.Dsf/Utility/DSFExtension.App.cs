// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) extension helpers the App calls: the size a split
// preview takes with its padding, and the folder a tree node stands for.
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Folder;

namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFExtension
	{
		/// <summary>The size grown by the padding on the side the split puts it: width for a side-by-side split, height for one above the other.</summary>
		public static Size Padded(this Size size, JALLETORSplitPaddingType paddingType, int paddingSize)
		{
			switch (paddingType)
			{
				case JALLETORSplitPaddingType.SplitPaddingTypeVertical:
				case JALLETORSplitPaddingType.Left:
				case JALLETORSplitPaddingType.Right:
				case JALLETORSplitPaddingType.WidthFirstControl:
				case JALLETORSplitPaddingType.WidthSecondControl:
					return new Size(size.Width + paddingSize, size.Height);
				case JALLETORSplitPaddingType.SplitPaddingTypeHorizontal:
				case JALLETORSplitPaddingType.Top:
				case JALLETORSplitPaddingType.Bottom:
				case JALLETORSplitPaddingType.HeightFirstControl:
				case JALLETORSplitPaddingType.HeightSecondControl:
					return new Size(size.Width, size.Height + paddingSize);
				default:
					return size;
			}
		}

		/// <summary>The file-system folder of a folder tree node (empty for a node that is no folder).</summary>
		public static string GetRealPath(this TreeNode node)
		{
			return (node?.Tag as DSFFolder)?.Path ?? string.Empty;
		}
	}
}
