using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	public static partial class JALLETORExtension
	{
		/// <summary>
		/// [Method] UIスレッドでなければ BeginInvoke、UIスレッドならそのまま実行
		/// (JALLETORUtility.BeginInvokeIfRequired をコントロールから呼ぶ形)
		/// </summary>
		/// <param name="control">実行先のコントロール</param>
		/// <param name="action">処理</param>
		public static void BeginInvokeIfRequired(this Control control, Action action)
		{
			JALLETORUtility.BeginInvokeIfRequired(control, action);
		}
	}
}
