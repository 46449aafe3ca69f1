// Stand-in for the engine's focus stacking tool script (DSFFocusStackingToolScript): the file the
// App writes before it starts the focus stacking tool and reads back afterwards. The file is UTF-8
// text, a header line then one "Key=Value" line per setting.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Selnevel.Jalletor.Dsf.Image;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// 合焦画像作成ツールのスクリプト
	/// </summary>
	public class DSFFocusStackingToolScript : IDisposable
	{
		/// <summary>ファイルの先頭行</summary>
		private const string Header = "JALLETOR FocusStackingToolScript 1";

		private const string KeyFolderPath = "FolderPath";
		private const string KeyJpegQuality = "SaveJpegQuality";
		private const string KeyResolution = "SaveImageResolution";
		private const string KeyICCProfile = "SaveWithICCProfile";
		private const string KeyFixedAspect = "SaveWithFixedAspect";
		private const string KeyOutputFolder = "SaveOutputFolder";
		private const string KeyOutputType = "SaveOutputType";
		private const string KeySizeUnit = "SaveImageSizeUnit";
		private const string KeyPrintProfile = "SelectedPrintProfilePath";
		private const string KeyPrintIntent = "RenderingIntentOfPrintProfile";
		private const string KeyCMYKProfile = "SelectedCMYKProfilePath";
		private const string KeyCMYKIntent = "RenderingIntentOfCMYKProfile";
		private const string KeyMonitorProfile = "SelectedMonitorProfilePath";
		private const string KeyPrintProofMode = "PrintProofMode";
		private const string KeyScaleSwitching = "PreviewScaleSwitchingType";
		private const string KeyTooltip = "IsTooltipEnabled";

		/// <summary>設定値</summary>
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		private DSFFocusStackingToolScript()
		{
		}

		/// <summary>
		/// 素材画像フォルダから新しいスクリプトを作る
		/// </summary>
		/// <param name="imageListManager">画像リスト管理</param>
		/// <param name="folderPath">素材画像 (と合成結果) のフォルダ</param>
		/// <param name="script">作成したスクリプト</param>
		public static uint Create(DSFImageListManager imageListManager, string folderPath, out DSFFocusStackingToolScript script)
		{
			script = null;
			if (imageListManager == null || string.IsNullOrEmpty(folderPath))
			{
				return ERROR_PARAMETER;
			}
			if (!Directory.Exists(folderPath))
			{
				return ERROR_FILE_IO;
			}
			script = new DSFFocusStackingToolScript();
			script.values[KeyFolderPath] = Path.GetFullPath(folderPath);
			return OK;
		}

		/// <summary>
		/// スクリプトファイルを読み込む
		/// </summary>
		/// <param name="scriptPath">スクリプトファイル</param>
		/// <param name="script">読み込んだスクリプト</param>
		public static uint Create(string scriptPath, out DSFFocusStackingToolScript script)
		{
			script = null;
			if (string.IsNullOrEmpty(scriptPath) || !File.Exists(scriptPath))
			{
				return ERROR_FILE_IO;
			}
			string[] lines;
			try
			{
				lines = File.ReadAllLines(scriptPath, Encoding.UTF8);
			}
			catch (Exception)
			{
				return ERROR_FILE_IO;
			}
			if (lines.Length == 0 || lines[0] != Header)
			{
				return ERROR_FILE_FORMAT;
			}
			var result = new DSFFocusStackingToolScript();
			for (int i = 1; i < lines.Length; i++)
			{
				if (lines[i].Length == 0)
				{
					continue;
				}
				int separator = lines[i].IndexOf('=');
				if (separator <= 0)
				{
					return ERROR_FILE_FORMAT;
				}
				result.values[lines[i].Substring(0, separator)] = lines[i].Substring(separator + 1);
			}
			if (!result.values.ContainsKey(KeyFolderPath))
			{
				return ERROR_FILE_FORMAT;
			}
			script = result;
			return OK;
		}

		/// <summary>
		/// スクリプトファイルを書き出す
		/// </summary>
		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition)
		{
			if (string.IsNullOrEmpty(scriptPath))
			{
				return ERROR_PARAMETER;
			}
			if (disposition == JalletorFileCreateDisposition.DFILE_CREATE_NEW && File.Exists(scriptPath))
			{
				return ERROR_FILE_EXISTS;
			}
			var text = new StringBuilder();
			text.Append(Header).Append('\n');
			foreach (KeyValuePair<string, string> pair in values)
			{
				text.Append(pair.Key).Append('=').Append(pair.Value).Append('\n');
			}
			try
			{
				File.WriteAllText(scriptPath, text.ToString(), new UTF8Encoding(false));
			}
			catch (Exception)
			{
				return ERROR_FILE_IO;
			}
			return OK;
		}

		/// <summary>
		/// 破棄する
		/// </summary>
		public void Dispose()
		{
			values.Clear();
		}

		#region 値の読み書き

		private uint SetValue(string key, string value)
		{
			if (value == null || value.IndexOf('\n') >= 0 || value.IndexOf('\r') >= 0)
			{
				return ERROR_PARAMETER;
			}
			values[key] = value;
			return OK;
		}

		private uint SetValue(string key, int value)
		{
			return SetValue(key, value.ToString(CultureInfo.InvariantCulture));
		}

		private uint GetValue(string key, out string value)
		{
			return values.TryGetValue(key, out value) ? OK : ERROR_PARAMETER;
		}

		private uint GetValue(string key, out int value)
		{
			value = 0;
			if (!values.TryGetValue(key, out string text))
			{
				return ERROR_PARAMETER;
			}
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? OK : ERROR_FILE_FORMAT;
		}

		private uint GetValue(string key, out bool value)
		{
			uint result = GetValue(key, out int number);
			value = number != 0;
			return result;
		}

		#endregion

		/// <summary>素材画像フォルダ</summary>
		public uint GetFolderPath(out string folderPath) => GetValue(KeyFolderPath, out folderPath);

		/// <summary>JPEG 画質 (1-10)</summary>
		public uint SetSaveJpegQuality(int quality) => (quality < 1 || 10 < quality) ? ERROR_PARAMETER : SetValue(KeyJpegQuality, quality);
		/// <summary>JPEG 画質 (1-10)</summary>
		public uint GetSaveJpegQuality(out int quality) => GetValue(KeyJpegQuality, out quality);

		/// <summary>出力解像度 (dpi)</summary>
		public uint SetSaveImageResolution(int resolution) => resolution <= 0 ? ERROR_PARAMETER : SetValue(KeyResolution, resolution);
		/// <summary>出力解像度 (dpi)</summary>
		public uint GetSaveImageResolution(out int resolution) => GetValue(KeyResolution, out resolution);

		/// <summary>ICC プロファイルを付けるか</summary>
		public uint SetSaveWithICCProfile(bool withICCProfile) => SetValue(KeyICCProfile, withICCProfile ? 1 : 0);
		/// <summary>ICC プロファイルを付けるか</summary>
		public uint GetSaveWithICCProfile(out bool withICCProfile) => GetValue(KeyICCProfile, out withICCProfile);

		/// <summary>縦横比を固定するか</summary>
		public uint SetSaveWithFixedAspect(bool fixedAspect) => SetValue(KeyFixedAspect, fixedAspect ? 1 : 0);
		/// <summary>縦横比を固定するか</summary>
		public uint GetSaveWithFixedAspect(out bool fixedAspect) => GetValue(KeyFixedAspect, out fixedAspect);

		/// <summary>保存先フォルダ</summary>
		public uint SetSaveOutputFolder(string folder) => SetValue(KeyOutputFolder, folder ?? string.Empty);
		/// <summary>保存先フォルダ</summary>
		public uint GetSaveOutputFolder(out string folder) => GetValue(KeyOutputFolder, out folder);

		/// <summary>出力形式</summary>
		public uint SetSaveOutputType(JalletorSaveOutputType outputType) => Enum.IsDefined(typeof(JalletorSaveOutputType), outputType) ? SetValue(KeyOutputType, (int)outputType) : ERROR_PARAMETER;
		/// <summary>出力形式</summary>
		public uint GetSaveOutputType(out JalletorSaveOutputType outputType)
		{
			uint result = GetValue(KeyOutputType, out int number);
			outputType = (JalletorSaveOutputType)number;
			return result;
		}

		/// <summary>画像サイズの単位</summary>
		public uint SetSaveImageSizeUnit(JalletorSaveImageSizeUnit unit) => Enum.IsDefined(typeof(JalletorSaveImageSizeUnit), unit) ? SetValue(KeySizeUnit, (int)unit) : ERROR_PARAMETER;
		/// <summary>画像サイズの単位</summary>
		public uint GetSaveImageSizeUnit(out JalletorSaveImageSizeUnit unit)
		{
			uint result = GetValue(KeySizeUnit, out int number);
			unit = (JalletorSaveImageSizeUnit)number;
			return result;
		}

		/// <summary>プリンタプロファイル</summary>
		public uint SetSelectedPrintProfilePath(string path) => SetValue(KeyPrintProfile, path ?? string.Empty);
		/// <summary>プリンタプロファイルのレンダリングインテント</summary>
		public uint SetRenderingIntentOfPrintPrfile(JalletorRenderingIntent intent) => SetValue(KeyPrintIntent, (int)intent);
		/// <summary>CMYK シミュレーションプロファイル</summary>
		public uint SetSelectedCMYKProfilePath(string path) => SetValue(KeyCMYKProfile, path ?? string.Empty);
		/// <summary>CMYK シミュレーションプロファイルのレンダリングインテント</summary>
		public uint SetRenderingIntentOfCMYKPrfile(JalletorRenderingIntent intent) => SetValue(KeyCMYKIntent, (int)intent);
		/// <summary>モニタプロファイル</summary>
		public uint SetSelectedMonitorProfilePath(string path) => SetValue(KeyMonitorProfile, path ?? string.Empty);
		/// <summary>ソフトプルーフのモード</summary>
		public uint SetPrintProofMode(JalletorPrintProofMode mode) => SetValue(KeyPrintProofMode, (int)mode);
		/// <summary>プレビュー倍率切替をシングルクリックで行うか</summary>
		public uint SetPreviewScaleSwitchingType(bool singleClick) => SetValue(KeyScaleSwitching, singleClick ? 1 : 0);

		/// <summary>ツールチップを表示するか</summary>
		public uint SetIsTooltipEnabled(bool enabled) => SetValue(KeyTooltip, enabled ? 1 : 0);
		/// <summary>ツールチップを表示するか</summary>
		public uint GetIsTooltipEnabled(out bool enabled) => GetValue(KeyTooltip, out enabled);
	}
}
