namespace Selnevel.Jalletor.Common.DataType
{
	/// <summary>
	/// 保存ダイアログの画像サイズの単位 (単位のコンボボックスの並び順: cm, inch, pixel)
	/// </summary>
	public enum SizeUnitType
	{
		Centimeter = 0,
	}
}
