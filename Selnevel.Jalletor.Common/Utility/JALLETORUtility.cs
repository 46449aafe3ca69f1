using System;
using System.Collections.Generic;
using System.Drawing;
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
		/// HDR 表示に対応した OS か (Windows 10 1709、ビルド 16299 以降)。Windows 以外は非対応。
		/// </summary>
		public static bool IsHDRSupportOS()
		{
			OperatingSystem os = Environment.OSVersion;
			return os.Platform == PlatformID.Win32NT && os.Version >= new Version(10, 0, 16299);
		}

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

		/// <summary>
		/// Deletes a file if it exists. Null, empty or missing paths and failures are ignored.
		/// </summary>
		public static void FileDelete(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				return;
			}
			try
			{
				if (File.Exists(filePath))
				{
					File.SetAttributes(filePath, FileAttributes.Normal);
					File.Delete(filePath);
				}
			}
			catch (Exception)
			{
			}
		}

		public static bool FileExists(string filePath)
		{
			return !string.IsNullOrEmpty(filePath) && File.Exists(filePath);
		}

		/// <summary>
		/// Whether a file can be created in the folder: it must exist and take a test file.
		/// </summary>
		public static bool CanWriteFile(string folderPath)
		{
			if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
			{
				return false;
			}
			string testPath = Path.Combine(folderPath, Guid.NewGuid().ToString("N") + ".tmp");
			try
			{
				using (new FileStream(testPath, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose))
				{
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// DPI of the display the programs draw on; read once from the screen.
		/// </summary>
		private static float? screenDpiX;
		private static float? screenDpiY;

		private static void ReadScreenDpi()
		{
			if (screenDpiX.HasValue)
			{
				return;
			}
			float dpiX = 96f;
			float dpiY = 96f;
			try
			{
				using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
				{
					dpiX = g.DpiX;
					dpiY = g.DpiY;
				}
			}
			catch (Exception)
			{
				// No display to ask: design DPI.
			}
			screenDpiX = dpiX;
			screenDpiY = dpiY;
		}

		/// <summary>
		/// Scales a horizontal length given at baseDpi to the screen's DPI.
		/// </summary>
		public static float ScaleX(float value, float baseDpi = 96f)
		{
			ReadScreenDpi();
			return value * screenDpiX.Value / baseDpi;
		}

		/// <summary>
		/// Scales a vertical length given at baseDpi to the screen's DPI.
		/// </summary>
		public static float ScaleY(float value, float baseDpi = 96f)
		{
			ReadScreenDpi();
			return value * screenDpiY.Value / baseDpi;
		}

		/// <summary>
		/// Scales a size given at baseDpi to the screen's DPI; inverse scales a screen size back to baseDpi.
		/// </summary>
		public static Size Scale(Size size, bool inverse, float baseDpi = 96f)
		{
			ReadScreenDpi();
			double rx = screenDpiX.Value / baseDpi;
			double ry = screenDpiY.Value / baseDpi;
			if (inverse)
			{
				rx = 1.0 / rx;
				ry = 1.0 / ry;
			}
			return new Size((int)Math.Round(size.Width * rx), (int)Math.Round(size.Height * ry));
		}

		/// <summary>
		/// Brings a saved window rectangle onto a screen of the current layout: onto the screen it
		/// overlaps most (the primary one when it overlaps none), no larger than that screen's working area.
		/// </summary>
		public static void CorrectWindowRectangle(ref Rectangle rect)
		{
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			int best = 0;
			foreach (Screen screen in Screen.AllScreens)
			{
				Rectangle overlap = Rectangle.Intersect(screen.WorkingArea, rect);
				int overlapArea = overlap.Width * overlap.Height;
				if (overlapArea > best)
				{
					best = overlapArea;
					area = screen.WorkingArea;
				}
			}

			rect.Width = Math.Min(rect.Width, area.Width);
			rect.Height = Math.Min(rect.Height, area.Height);
			if (rect.Right > area.Right)
			{
				rect.X = area.Right - rect.Width;
			}
			if (rect.Bottom > area.Bottom)
			{
				rect.Y = area.Bottom - rect.Height;
			}
			rect.X = ClampMin(rect.X, area.X);
			rect.Y = ClampMin(rect.Y, area.Y);
		}
	}
}
