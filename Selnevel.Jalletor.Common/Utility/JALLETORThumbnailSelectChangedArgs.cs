namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// What changed when the thumbnail selection changed (passed with the selection-changed notice).
	/// </summary>
	public class JALLETORThumbnailSelectChangedArgs
	{
		/// <summary>The focused thumbnail changed.</summary>
		public bool IsFocusChanged { get; set; }

		/// <summary>The set of selected thumbnails changed.</summary>
		public bool IsSelectChanged { get; set; }

		/// <summary>The pin candidates changed.</summary>
		public bool IsCandidateChanged { get; set; }

		/// <summary>Index of the focused thumbnail in the thumbnail list (-1: not in the list).</summary>
		public int FocusIndex { get; set; } = -1;

		/// <summary>Number of thumbnails in the list.</summary>
		public int ThumbnailCount { get; set; }
	}
}
