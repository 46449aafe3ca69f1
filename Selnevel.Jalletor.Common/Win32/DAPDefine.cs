namespace Selnevel.Jalletor.Common.Win32
{
	/// <summary>
	/// 本体アプリケーションの Win32 定義
	/// </summary>
	public static class DAPDefine
	{
		/// <summary>
		/// ウィンドウメッセージ (動画ビューがキー入力を見分けるもの)
		/// </summary>
		public enum WinMSG
		{
			WM_KEYDOWN = 0x0100,
			WM_KEYUP = 0x0101,
		}
	}
}
