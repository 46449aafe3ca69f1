namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Constants shared by the suite's programs.
	/// </summary>
	public static partial class JALLETORConst
	{
		/// <summary>
		/// Margin, in pixels, between the preview's bottom/right edge and the icons and labels drawn over it.
		/// </summary>
		public static readonly int PreviewHiDefImageProgressIconMargin = (int)JALLETORUtility.ScaleY(8);

		/// <summary>
		/// Width, in characters, the first line of a message box text is padded to.
		/// </summary>
		public const int MessageBoxTextPaddingSize = 60;
	}
}
