// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) print script: the images to print, the
// focused one, the print mode and the colour settings the App hands the print tool, kept as
// DSFToolScriptValues text; the App reads back the profiles and intents the tool left in it.
using System;
using System.Collections.Generic;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Print
{
	/// <summary>
	/// 印刷スクリプト
	/// </summary>
	public partial class DSFPrintScript : IDisposable
	{
		internal const string Kind = "PrintScript";

		private readonly DSFToolScriptValues values;

		private DSFPrintScript(DSFToolScriptValues values)
		{
			this.values = values;
		}

		/// <summary>
		/// 印刷する画像から新しいスクリプトを作る (DSFImageListManager.CreatePrintScript)
		/// </summary>
		internal static uint Create(IEnumerable<string> files, uint focusIndex, JalletorPrintMode printMode, out DSFPrintScript script)
		{
			script = new DSFPrintScript(new DSFToolScriptValues(Kind));
			uint result = script.values.SetList("File", files);
			if (result == OK)
			{
				// uint.MaxValue: フォーカス画像なし
				result = script.values.Set("FocusIndex", focusIndex == uint.MaxValue ? -1 : (int)focusIndex);
			}
			if (result == OK)
			{
				result = script.values.Set("PrintMode", (int)printMode);
			}
			if (result != OK)
			{
				script = null;
			}
			return result;
		}

		/// <summary>
		/// スクリプトファイルを読み込む
		/// </summary>
		public static uint Create(string scriptPath, out DSFPrintScript script) => DSFToolScriptValues.Load(Kind, scriptPath, loaded => new DSFPrintScript(loaded), out script);

		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition) => values.Save(scriptPath, disposition);

		public uint SetSelectedPrintProfilePath(string path) => values.Set("SelectedPrintProfilePath", path ?? string.Empty);
		public uint GetSelectedPrintProfilePath(out string path) => values.Get("SelectedPrintProfilePath", out path);
		public uint SetRenderingIntentOfPrintProfile(JalletorRenderingIntent intent) => values.Set("RenderingIntentOfPrintProfile", (int)intent);
		public uint GetSelectedRenderingIntentOfPrintProfile(out JalletorRenderingIntent intent) => GetRenderingIntent("RenderingIntentOfPrintProfile", out intent);
		public uint SetSelectedCMYKProfilePath(string path) => values.Set("SelectedCMYKProfilePath", path ?? string.Empty);
		public uint GetSelectedCMYKProfilePath(out string path) => values.Get("SelectedCMYKProfilePath", out path);
		public uint SetRenderingIntentOfCMYKProfile(JalletorRenderingIntent intent) => values.Set("RenderingIntentOfCMYKProfile", (int)intent);
		public uint GetSelectedRenderingIntentOfCMYKProfile(out JalletorRenderingIntent intent) => GetRenderingIntent("RenderingIntentOfCMYKProfile", out intent);
		public uint SetSelectedMonitorProfilePath(string path) => values.Set("SelectedMonitorProfilePath", path ?? string.Empty);
		public uint SetPrintProofMode(JalletorPrintProofMode mode) => values.Set("PrintProofMode", (int)mode);

		private uint GetRenderingIntent(string key, out JalletorRenderingIntent intent)
		{
			uint result = values.Get(key, out int number);
			intent = (JalletorRenderingIntent)number;
			return result;
		}

		public void Dispose()
		{
			values.Clear();
		}
	}
}
