namespace Selnevel.Jalletor.Common.Win32
{
	/// <summary>
	/// 仮想キーコード (WM_KEYDOWN の wParam)
	/// </summary>
	public enum VK
	{
		VK_LEFT = 0x25,
		VK_UP = 0x26,
		VK_RIGHT = 0x27,
		VK_DOWN = 0x28,
	}
}
