namespace Selnevel.Jalletor.Common.Win32
{
	/// <summary>
	/// Win32 API の定数
	/// </summary>
	public static partial class NativeConst
	{
		/// <summary>WM_SETREDRAW</summary>
		public const uint WM_SETREDRAW = 0x000B;
	}
}
