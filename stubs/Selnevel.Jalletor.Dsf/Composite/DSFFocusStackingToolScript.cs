// Stand-in for the engine's focus stacking tool script (DSFFocusStackingToolScript): the file the
// App writes before it starts the focus stacking tool and reads back afterwards. The file is UTF-8
// text, a header line then one "Key=Value" line per setting.
using System;
using System.IO;
using Selnevel.Jalletor.Dsf.Image;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// 合焦画像作成ツールのスクリプト
	/// </summary>
	public class DSFFocusStackingToolScript : DSFCompositeToolScript
	{
		internal const string Kind = "FocusStackingToolScript";

		private const string KeyFolderPath = "FolderPath";
		private const string KeyTooltip = "IsTooltipEnabled";

		private DSFFocusStackingToolScript(DSFToolScriptValues values) : base(values)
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
			script = new DSFFocusStackingToolScript(new DSFToolScriptValues(Kind));
			script.values.Set(KeyFolderPath, Path.GetFullPath(folderPath));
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
			uint result = DSFToolScriptValues.Load(Kind, scriptPath, out DSFToolScriptValues loaded);
			if (result != OK)
			{
				return result;
			}
			if (loaded.Get(KeyFolderPath, out string _) != OK)
			{
				return ERROR_FILE_FORMAT;
			}
			script = new DSFFocusStackingToolScript(loaded);
			return OK;
		}

		/// <summary>素材画像フォルダ</summary>
		public uint GetFolderPath(out string folderPath) => values.Get(KeyFolderPath, out folderPath);

		/// <summary>出力形式</summary>
		public override uint SetSaveOutputType(JalletorSaveOutputType outputType) => Enum.IsDefined(typeof(JalletorSaveOutputType), outputType) ? base.SetSaveOutputType(outputType) : ERROR_PARAMETER;

		/// <summary>画像サイズの単位</summary>
		public override uint SetSaveImageSizeUnit(JalletorSaveImageSizeUnit unit) => Enum.IsDefined(typeof(JalletorSaveImageSizeUnit), unit) ? base.SetSaveImageSizeUnit(unit) : ERROR_PARAMETER;

		/// <summary>ツールチップを表示するか</summary>
		public uint SetIsTooltipEnabled(bool enabled) => values.Set(KeyTooltip, enabled);
		/// <summary>ツールチップを表示するか</summary>
		public uint GetIsTooltipEnabled(out bool enabled) => values.Get(KeyTooltip, out enabled);
	}
}
