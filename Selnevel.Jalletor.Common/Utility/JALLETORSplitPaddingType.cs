namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// How a preview split into tiles is padded at its seams.
	/// </summary>
	public enum JALLETORSplitPaddingType
	{
		SPLIT_NONE = 0,
	}
}
