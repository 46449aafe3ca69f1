using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// 他プロセスのウィンドウハンドルを IWin32Window として扱うためのダミーのオーナーウィンドウ
	/// </summary>
	public class JALLETORDummyOwnerWindow : IWin32Window
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="handle">オーナーにするウィンドウのハンドル</param>
		public JALLETORDummyOwnerWindow(IntPtr handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// ウィンドウハンドル
		/// </summary>
		public IntPtr Handle { get; }
	}
}
