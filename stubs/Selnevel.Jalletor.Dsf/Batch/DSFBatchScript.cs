// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) batch script: the list of files that a batch
// converts (source, destination, image type and recipe) with the save settings, written as text
// (see DSFScriptText) for DSFBatchProcess to read.
using System;
using System.Collections.Generic;
using System.Globalization;
using Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Batch
{
	public partial class DSFBatchScript : IDisposable
	{
		private readonly List<KeyValuePair<string, string>> files = new List<KeyValuePair<string, string>>();
		private readonly Dictionary<string, string> settings = new Dictionary<string, string>();
		private int fileCount = 0;

		private DSFBatchScript()
		{
		}

		public static uint Create(out DSFBatchScript script)
		{
			script = new DSFBatchScript();
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// Adds a file to convert: from srcFilePath to dstFilePath as imageType, developed with the recipe.
		/// </summary>
		public uint AddFile(string srcFilePath, string dstFilePath, JalletorImageType imageType, DSFRecipe recipe)
		{
			string prefix = "File" + this.fileCount.ToString(CultureInfo.InvariantCulture) + ".";
			this.files.Add(new KeyValuePair<string, string>(prefix + "Source", srcFilePath));
			this.files.Add(new KeyValuePair<string, string>(prefix + "Destination", dstFilePath));
			this.files.Add(new KeyValuePair<string, string>(prefix + "ImageType", ((int)imageType).ToString(CultureInfo.InvariantCulture)));
			if (recipe != null)
			{
				foreach (var pair in recipe.Values)
				{
					this.files.Add(new KeyValuePair<string, string>(prefix + "Recipe." + pair.Key, pair.Value));
				}
			}
			this.fileCount++;
			return (uint)JalletorMWareErr.OK;
		}

		public uint SetJpegQuality(uint quality)
		{
			return this.Set("JpegQuality", quality);
		}

		public uint SetOutputImageSize(JalletorSize size)
		{
			this.settings["OutputImageSize"] = size.width.ToString(CultureInfo.InvariantCulture) + "," + size.height.ToString(CultureInfo.InvariantCulture);
			return (uint)JalletorMWareErr.OK;
		}

		public uint SetFixedAspect(int fixedAspect)
		{
			return this.Set("FixedAspect", fixedAspect);
		}

		public uint SetExifInfoLevel(JalletorSaveExifInfoLevel level)
		{
			return this.Set("ExifInfoLevel", (int)level);
		}

		public uint SetImageResolution(uint resolution)
		{
			return this.Set("ImageResolution", resolution);
		}

		public uint SetICCProfile(int withICCProfile)
		{
			return this.Set("ICCProfile", withICCProfile);
		}

		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition)
		{
			var lines = new List<KeyValuePair<string, string>>();
			lines.Add(new KeyValuePair<string, string>("FileCount", this.fileCount.ToString(CultureInfo.InvariantCulture)));
			lines.AddRange(this.settings);
			lines.AddRange(this.files);
			return DSFScriptText.Save(lines, scriptPath, disposition);
		}

		public void Dispose()
		{
			this.files.Clear();
			this.settings.Clear();
			this.fileCount = 0;
		}

		private uint Set(string name, long value)
		{
			this.settings[name] = value.ToString(CultureInfo.InvariantCulture);
			return (uint)JalletorMWareErr.OK;
		}
	}
}
