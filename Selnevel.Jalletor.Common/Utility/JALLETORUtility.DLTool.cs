using System;
using System.Diagnostics;
using System.IO;

namespace Selnevel.Jalletor.Common.Utility
{
	public static partial class JALLETORUtility
	{
		#region 拡張機能 (ニューラルネットワーク画像処理ツール)

		/// <summary>Windows 10 バージョン 1809 (Windows ML が使える最初のビルド)</summary>
		private const int DLToolMinimumOSBuild = 17763;

		/// <summary>
		/// FDOS に対応したプラットフォームか (64 ビットの Windows 10 以降)
		/// </summary>
		public static bool IsSupportedFDOS()
		{
			OperatingSystem os = Environment.OSVersion;
			return os.Platform == PlatformID.Win32NT && os.Version.Major >= 10 && Environment.Is64BitOperatingSystem;
		}

		/// <summary>
		/// ニューラルネットワーク画像処理ツールが動くプラットフォームか (64 ビットの Windows 10 バージョン 1809 以降)
		/// </summary>
		public static bool IsSupportedDLToolOS()
		{
			return IsSupportedFDOS() && Environment.OSVersion.Version.Build >= DLToolMinimumOSBuild;
		}

		/// <summary>
		/// ニューラルネットワーク画像処理ツールの実行ファイルのパス (本体と同じフォルダー)
		/// </summary>
		public static string GetDLToolPath()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, JALLETORConst.DLToolName);
		}

		/// <summary>
		/// ニューラルネットワーク画像処理ツールのメニューを使えるか (対応プラットフォームで、ツールがインストールされている)
		/// </summary>
		public static bool EnableExtensionDLTool()
		{
			return IsSupportedDLToolOS() && File.Exists(GetDLToolPath());
		}

		/// <summary>
		/// この本体が起動できるツールの世代
		/// </summary>
		public static string GetSupportedDLToolGenVersion()
		{
			return JALLETORConst.SupportedDLToolGenVersion;
		}

		/// <summary>
		/// インストールされているツールの世代 (ファイルバージョンのメジャー番号)。インストールされていなければ空文字列
		/// </summary>
		public static string GetInstalledDLToolGenVersion()
		{
			string path = GetDLToolPath();
			if (!File.Exists(path))
			{
				return string.Empty;
			}
			try
			{
				return FileVersionInfo.GetVersionInfo(path).FileMajorPart.ToString();
			}
			catch (Exception)
			{
				// 読めないファイルは、インストールされていないものとして扱う
				return string.Empty;
			}
		}

		#endregion
	}
}
