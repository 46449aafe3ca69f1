namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 選択プレビューを 2 段に並べるときの各段の枚数
	/// </summary>
	public enum ImageLayoutColumnCount
	{
		/// <summary>奇数枚のとき上段を多く (下段を大きく)</summary>
		Lower,
		/// <summary>奇数枚のとき下段を多く (上段を大きく)</summary>
		Upper,
		/// <summary>上下同じ枚数</summary>
		Equal,
	}
}
