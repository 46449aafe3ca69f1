// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) utility class: the suite's folders, and the
// names that the batch-save connection between the App and SaveBatch is opened with.
using System;
using System.IO;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFUtility
	{
		/// <summary>URL under which SaveBatch serves batch data (the port name comes from the App).</summary>
		public const string RemoteConnectionBatchUrl = "JalletorSaveBatch";
		/// <summary>Port name under which the App serves batch events.</summary>
		public const string RemoteConnectionAppPortName = "JalletorApp";
		/// <summary>URL under which the App serves batch events.</summary>
		public const string RemoteConnectionAppUrl = "JalletorBatchEvent";
		/// <summary>
		/// The files that a save writes for a file-type index of the save dialog, each with its image
		/// type: 0 JPEG, 1 TIFF 8 bit, 2 TIFF 16 bit, 3 TIFF 8 bit + JPEG, 4 TIFF 16 bit + JPEG,
		/// 5 HEIF, 6 DPX. The extension of filePath is replaced; an unknown index gives JPEG.
		/// </summary>
		public static void GetFilePathTypeArray(string filePath, int extIndex, out string[] filePathArray, out JalletorImageType[] imageTypeArray)
		{
			string jpg = Path.ChangeExtension(filePath, ".JPG");
			string tif = Path.ChangeExtension(filePath, ".TIF");
			switch (extIndex)
			{
				case 1:
					filePathArray = new[] { tif };
					imageTypeArray = new[] { JalletorImageType.Tiff };
					break;
				case 2:
					filePathArray = new[] { tif };
					imageTypeArray = new[] { JalletorImageType.Tiff16 };
					break;
				case 3:
					filePathArray = new[] { tif, jpg };
					imageTypeArray = new[] { JalletorImageType.Tiff, JalletorImageType.Jpeg };
					break;
				case 4:
					filePathArray = new[] { tif, jpg };
					imageTypeArray = new[] { JalletorImageType.Tiff16, JalletorImageType.Jpeg };
					break;
				case 5:
					filePathArray = new[] { Path.ChangeExtension(filePath, ".HIF") };
					imageTypeArray = new[] { JalletorImageType.HEIF };
					break;
				case 6:
					filePathArray = new[] { Path.ChangeExtension(filePath, ".DPX") };
					imageTypeArray = new[] { JalletorImageType.Dpx };
					break;
				default:
					filePathArray = new[] { jpg };
					imageTypeArray = new[] { JalletorImageType.Jpeg };
					break;
			}
		}

		/// <summary>
		/// The suite's per-user data folder (the tools keep their window settings there); made if missing.
		/// </summary>
		public static string GetJALLETOR4DataFolderPath()
		{
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Selnevel", "Jalletor4");
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
