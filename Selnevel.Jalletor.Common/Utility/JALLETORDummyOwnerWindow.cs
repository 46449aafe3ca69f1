using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Owner window given by handle only (a window of another process, passed on the command line).
	/// </summary>
	public class JALLETORDummyOwnerWindow : IWin32Window
	{
		public JALLETORDummyOwnerWindow(IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; private set; }
	}
}
