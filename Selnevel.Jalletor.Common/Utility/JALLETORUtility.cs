using System;
using System.Collections.Generic;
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
		/// [Method] 値を min～max の範囲に収める（uint の値に int 定数の下限を渡す呼び出し用）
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

		/// <summary>JALLETOR_Patch で言語を指定する環境変数名</summary>
		private const string PatchCultureVariableName = "JALLETOR_Patch";
		/// <summary>FileDeleteRetry の試行回数</summary>
		private const int FileDeleteRetryCount = 5;
		/// <summary>FileDeleteRetry の再試行間隔 (ミリ秒)</summary>
		private const int FileDeleteRetryInterval = 100;

		/// <summary>
		/// スレッドのカルチャを設定する。
		/// cultureName が null のときは JALLETOR_Patch が設置されていればその言語、なければ OS の言語のまま。
		/// </summary>
		public static void SetJALLETORCulture(string cultureName = null)
		{
			if (string.IsNullOrEmpty(cultureName))
			{
				cultureName = Environment.GetEnvironmentVariable(PatchCultureVariableName);
			}
			if (string.IsNullOrEmpty(cultureName))
			{
				return;
			}

			CultureInfo culture;
			try
			{
				culture = CultureInfo.GetCultureInfo(cultureName);
			}
			catch (CultureNotFoundException)
			{
				return;
			}
			Thread.CurrentThread.CurrentCulture = culture;
			Thread.CurrentThread.CurrentUICulture = culture;
			CultureInfo.DefaultThreadCurrentCulture = culture;
			CultureInfo.DefaultThreadCurrentUICulture = culture;
		}

		/// <summary>
		/// 起動引数から、オプション (例 "/PORTNAME") の直後の値をオプションの順に集める。
		/// 見つからないか値の無いオプションは飛ばすので、戻り値は optionList より短くなる。
		/// </summary>
		/// <param name="args">起動引数 (先頭は実行ファイル)</param>
		/// <param name="optionList">オプション</param>
		public static string[] GetCommandLineValueList(string[] args, string[] optionList)
		{
			List<string> valueList = new List<string>();
			foreach (string option in optionList)
			{
				for (int i = 1; i < args.Length - 1; i++)
				{
					if (string.Equals(args[i], option, StringComparison.OrdinalIgnoreCase))
					{
						valueList.Add(args[i + 1]);
						break;
					}
				}
			}
			return valueList.ToArray();
		}

		/// <summary>
		/// ファイルを削除する。他プロセスが使用中などで失敗したときは間隔をおいて再試行する。
		/// </summary>
		/// <returns>true: 削除した (もともと無い場合を含む)</returns>
		public static bool FileDeleteRetry(string path)
		{
			for (int i = 0; i < FileDeleteRetryCount; i++)
			{
				try
				{
					if (File.Exists(path))
					{
						File.Delete(path);
					}
					return true;
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
				Thread.Sleep(FileDeleteRetryInterval);
			}
			return false;
		}

		/// <summary>値を min 以上 max 以下に収める</summary>
		public static T Clamp<T>(T value, T min, T max) where T : IComparable<T>
		{
			if (value.CompareTo(min) < 0)
			{
				return min;
			}
			if (value.CompareTo(max) > 0)
			{
				return max;
			}
			return value;
		}

		/// <summary>値を min 以上に収める</summary>
		public static T ClampMin<T>(T value, T min) where T : IComparable<T>
		{
			return value.CompareTo(min) < 0 ? min : value;
		}
	}
}
