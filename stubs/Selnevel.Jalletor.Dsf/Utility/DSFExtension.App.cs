// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) extension helpers that the App calls on
// folder tree nodes and on preview sizes.
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Folder;

namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFExtension
	{
		/// <summary>
		/// The file system path of a folder tree node (the folder its node stands for);
		/// an empty string for a node that is not a folder.
		/// </summary>
		public static string GetRealPath(this TreeNode node)
		{
			return (node?.Tag as DSFFolder)?.Path ?? string.Empty;
		}

		/// <summary>
		/// The size left for the image when one side of a split preview is padded:
		/// a left/right padding takes its width, a top/bottom padding its height.
		/// </summary>
		public static Size Padded(this Size size, JALLETORSplitPaddingType paddingType, int paddingSize)
		{
			switch (paddingType)
			{
				case JALLETORSplitPaddingType.Left:
				case JALLETORSplitPaddingType.Right:
					return new Size(System.Math.Max(0, size.Width - paddingSize), size.Height);
				case JALLETORSplitPaddingType.Top:
				case JALLETORSplitPaddingType.Bottom:
					return new Size(size.Width, System.Math.Max(0, size.Height - paddingSize));
				default:
					return size;
			}
		}
	}
}
