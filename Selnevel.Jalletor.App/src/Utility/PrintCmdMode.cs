namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// プラグインの印刷方法のうち、印刷せずにファイルへ書き出すもの
	/// </summary>
	public enum PrintCmdMode : uint
	{
		/// <summary>バイナリ出力 (印刷メニューでは「バイナリ出力」と表示する)</summary>
		WRITE_BINARY = 0x00020000,
	}
}
