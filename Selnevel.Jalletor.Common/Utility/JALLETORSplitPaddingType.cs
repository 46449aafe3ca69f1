namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// How a preview split into tiles is padded at its seams: no split, a split without padding
	/// (vertical or horizontal), the padded side of a tile (Left, Right, Top, Bottom), or the
	/// control whose width/height a split layout gives.
	/// </summary>
	public enum JALLETORSplitPaddingType
	{
		Invalid = -1,
		SPLIT_NONE = 0,
		None = SPLIT_NONE,
		NONE = SPLIT_NONE,
		SplitPaddingTypeNone = SPLIT_NONE,
		SplitPaddingTypeVertical = 1,
		SplitPaddingTypeHorizontal = 2,
		Left = 3,
		Right = 4,
		Top = 5,
		Bottom = 6,
		WidthFirstControl = 7,
		WidthSecondControl = 8,
		HeightFirstControl = 9,
		HeightSecondControl = 10,
	}
}
