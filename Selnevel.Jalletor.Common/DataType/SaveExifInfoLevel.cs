namespace Selnevel.Jalletor.Common.DataType
{
	/// <summary>
	/// 保存ダイアログの Exif 情報の付加レベル (コンボボックスの並び順: すべて、撮影情報のみ、なし)
	/// </summary>
	public enum SaveExifInfoLevel
	{
		/// <summary>Exif 情報をすべて付ける</summary>
		EXIFInfo = 0,
	}
}
