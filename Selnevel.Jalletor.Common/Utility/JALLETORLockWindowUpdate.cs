using System;
using Selnevel.Jalletor.Common.Win32;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// ウィンドウの再描画を止める / 再開する (LockWindowUpdate)。IntPtr.Zero で再開。
	/// </summary>
	public static class JALLETORLockWindowUpdate
	{
		/// <summary>
		/// handle のウィンドウの描画を止める (IntPtr.Zero: 止めていたウィンドウの描画を再開する)
		/// </summary>
		public static bool LockWindowUpdate(IntPtr handle)
		{
			return NativeMethods.LockWindowUpdate(handle);
		}
	}
}
