/*
 * Message numbers typed as uint, so after a cast they match the msg argument of SendMessage and
 * PostMessage.
 */
namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// ウィンドウメッセージ
		/// </summary>
		public enum WM : uint
		{
			SIZE = 0x0005,
			NOTIFY = 0x004E,
			KEYDOWN = 0x0100,
			INITDIALOG = 0x0110,
			COMMAND = 0x0111,
			MOUSEWHEEL = 0x020A,
		}
	}
}
