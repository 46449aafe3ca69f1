// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) tool scripts' common part: the script file
// (DSFToolScriptValues text) and the colour settings the App hands every tool.
using System;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// ツールスクリプトの共通部分
	/// </summary>
	public abstract class DSFToolScript : IDisposable
	{
		internal readonly DSFToolScriptValues values;

		internal DSFToolScript(DSFToolScriptValues values)
		{
			this.values = values;
		}

		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition) => values.Save(scriptPath, disposition);

		public uint SetSelectedPrintProfilePath(string path) => values.Set("SelectedPrintProfilePath", path ?? string.Empty);
		public uint SetRenderingIntentOfPrintPrfile(JalletorRenderingIntent intent) => values.Set("RenderingIntentOfPrintProfile", (int)intent);
		public uint SetSelectedCMYKProfilePath(string path) => values.Set("SelectedCMYKProfilePath", path ?? string.Empty);
		public uint SetRenderingIntentOfCMYKPrfile(JalletorRenderingIntent intent) => values.Set("RenderingIntentOfCMYKProfile", (int)intent);
		public uint SetSelectedMonitorProfilePath(string path) => values.Set("SelectedMonitorProfilePath", path ?? string.Empty);
		public uint SetPrintProofMode(JalletorPrintProofMode mode) => values.Set("PrintProofMode", (int)mode);
		/// <summary>プレビュー倍率切替をシングルクリックで行うか</summary>
		public uint SetPreviewScaleSwitchingType(bool singleClick) => values.Set("PreviewScaleSwitchingType", singleClick);

		public void Dispose()
		{
			values.Clear();
		}
	}
}
