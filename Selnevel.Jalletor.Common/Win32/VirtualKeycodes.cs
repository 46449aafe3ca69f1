namespace Selnevel.Jalletor.Common.Win32
{
	/// <summary>
	/// 仮想キーコード (動画ビューのキー処理が使うもの)
	/// </summary>
	public enum VirtualKeycodes
	{
		VK_LEFT = 0x25,
		VK_UP = 0x26,
		VK_RIGHT = 0x27,
		VK_DOWN = 0x28,
	}
}
