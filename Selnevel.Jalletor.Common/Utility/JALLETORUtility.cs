using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Jalletor 共通ユーティリティ
	/// </summary>
	public static partial class JALLETORUtility
	{
		/// <summary>
		/// [Method] UIスレッドでなければ BeginInvoke、UIスレッドならそのまま実行
		/// </summary>
		/// <param name="control">実行先のコントロール</param>
		/// <param name="action">処理</param>
		public static void BeginInvokeIfRequired(Control control, Action action)
		{
			if (control == null || control.IsDisposed)
			{
				return;
			}
			if (control.InvokeRequired)
			{
				control.BeginInvoke(action);
			}
			else
			{
				action();
			}
		}

		/// <summary>
		/// [Method] 値を min～max の範囲に収める
		/// </summary>
		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		/// <summary>
		/// [Method] 値を min～max の範囲に収める
		/// </summary>
		public static uint Clamp(uint value, uint min, uint max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		/// <summary>
		/// [Method] 親ディレクトリのパスを取得（ルートの場合は空文字）
		/// </summary>
		/// <param name="path">ファイルパス</param>
		public static string GetParentDirectoryPath(string path)
		{
			return Path.GetDirectoryName(path) ?? string.Empty;
		}

		/// <summary>
		/// [Method] Jalletor のカルチャを設定する（null の場合は OS の UI カルチャ）
		/// </summary>
		/// <param name="cultureName">カルチャ名</param>
		public static void SetJALLETORCulture(string cultureName = null)
		{
			CultureInfo culture = string.IsNullOrEmpty(cultureName) ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(cultureName);
			Thread.CurrentThread.CurrentCulture = culture;
			Thread.CurrentThread.CurrentUICulture = culture;
			CultureInfo.DefaultThreadCurrentCulture = culture;
			CultureInfo.DefaultThreadCurrentUICulture = culture;
		}
	}
}
