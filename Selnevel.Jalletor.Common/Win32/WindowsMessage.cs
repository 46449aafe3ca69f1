namespace Selnevel.Jalletor.Common.Win32
{
	/// <summary>
	/// ウィンドウメッセージ (コントロールの WndProc が比較・差し替えに使うもの)
	/// </summary>
	public enum WindowsMessage
	{
		WM_NULL = 0x0000,
		WM_ERASEBKGND = 0x0014,
		WM_MOUSEWHEEL = 0x020A,
	}
}
