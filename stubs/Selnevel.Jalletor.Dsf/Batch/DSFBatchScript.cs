// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) batch script object: collects the files that a
// batch converts and the save settings, and writes them as the stand-in's batch script file
// (DSFBatchScriptFile) for DSFBatchProcess. Of a file's recipe the script keeps only a RAW movie's current
// frame (the frame the batch writes); the rest of the recipe is carried by the engine, not by this file.
using System;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Batch
{
	public partial class DSFBatchScript : IDisposable
	{
		private DSFBatchScriptFile file = new DSFBatchScriptFile();

		private DSFBatchScript()
		{
		}

		/// <summary>A script that adds its files to file, with file's save settings.</summary>
		public DSFBatchScript(DSFBatchScriptFile file)
		{
			this.file = file;
		}

		public static uint Create(out DSFBatchScript script)
		{
			script = new DSFBatchScript();
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// Adds a file to convert from srcFilePath to dstFilePath; the batch writes it as imageType (of a movie,
		/// the recipe's current frame).
		/// </summary>
		public uint AddFile(string srcFilePath, string dstFilePath, JalletorImageType imageType, DSFRecipe recipe)
		{
			switch (imageType)
			{
				case JalletorImageType.Jpeg:
					this.file.FileType = "JPEG";
					break;
				case JalletorImageType.Tiff:
					this.file.FileType = "TIFF";
					break;
				case JalletorImageType.Tiff16:
					this.file.FileType = "TIFF16";
					break;
				default:
					return (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_CODE_FILEIO;
			}
			JalletorRawMovieInfo info;
			this.file.AddFile(srcFilePath, dstFilePath, recipe != null && IsOK(recipe.GetPropertyDataWithID(PropertyID.RawMovieInfo, out info)) ? (int?)info.currentIndex : null, this.file.FileType);
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// The engine's JPEG quality, 1 to 10 (the file keeps 10 to 100).
		/// </summary>
		public uint SetJpegQuality(uint quality)
		{
			this.file.JpegQuality = (int)Math.Min(100, quality * 10);
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// The box that each image is fitted into.
		/// </summary>
		public uint SetOutputImageSize(JalletorSize size)
		{
			this.file.Width = size.width;
			this.file.Height = size.height;
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// 1: fit each image into the output size keeping its aspect; 0: stretch it to the size.
		/// </summary>
		public uint SetFixedAspect(int fixedAspect)
		{
			this.file.FixedAspect = fixedAspect != 0;
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// The batch writes no Exif information.
		/// </summary>
		public uint SetExifInfoLevel(JalletorSaveExifInfoLevel level)
		{
			return (uint)JalletorMWareErr.OK;
		}

		public uint SetImageResolution(uint resolution)
		{
			this.file.Resolution = (int)resolution;
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// The batch embeds no ICC profile.
		/// </summary>
		public uint SetICCProfile(int withICCProfile)
		{
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// Writes the script file; CreateNew fails with EXIST_FILE when the file is there.
		/// </summary>
		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition)
		{
			if (disposition == JalletorFileCreateDisposition.CreateNew && System.IO.File.Exists(scriptPath))
			{
				return (uint)JalletorMWareErr.EXIST_FILE;
			}
			try
			{
				this.file.Save(scriptPath);
			}
			catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException)
			{
				return (uint)JalletorMWareErr.NOT_WRITABLE;
			}
			return (uint)JalletorMWareErr.OK;
		}

		public void Dispose()
		{
			this.file = new DSFBatchScriptFile();
		}
	}
}
