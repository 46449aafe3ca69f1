// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) file recipe script: the images whose recipe
// is written into the file itself, sent to the batch (SaveBatch). It is written in the batch script
// XML (DSFBatchScriptFile) with each file as its own destination.
using System;
using System.IO;
using Selnevel.Jalletor.Dsf.Batch;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Recipe
{
	/// <summary>
	/// レシピをファイルに書き込むスクリプト
	/// </summary>
	public partial class DSFFileRecipeScript : IDisposable
	{
		private DSFBatchScriptFile script = new DSFBatchScriptFile();

		private DSFFileRecipeScript()
		{
		}

		public static uint Create(out DSFFileRecipeScript script)
		{
			script = new DSFFileRecipeScript();
			return OK;
		}

		/// <summary>画像を加える</summary>
		public uint AddFile(DSFImage image)
		{
			if (image == null || string.IsNullOrEmpty(image.FullName))
			{
				return ERROR_PARAMETER;
			}
			script.OutputFolder = Path.GetDirectoryName(image.FullName);
			script.AddFile(image.FullName, image.FullName);
			return OK;
		}

		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition)
		{
			if (string.IsNullOrEmpty(scriptPath) || script.Files.Count == 0)
			{
				return ERROR_PARAMETER;
			}
			if (disposition == JalletorFileCreateDisposition.CreateNew && File.Exists(scriptPath))
			{
				return ERROR_FILE_EXISTS;
			}
			try
			{
				script.Save(scriptPath);
			}
			catch (Exception)
			{
				return ERROR_FILE_IO;
			}
			return OK;
		}

		public void Dispose()
		{
			script.Files.Clear();
		}
	}
}
