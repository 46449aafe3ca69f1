// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) batch save settings: the images, output type, size, quality, folder and file naming.
using System;
using System.Drawing;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Batch
{
	public partial class DSFBatchSaveParameter
	{
		public JalletorImageType ImageType { get; set; }
		/// <summary>Adds a file to the batch script in the caller's way; null: each file as it is.</summary>
		public DSFAddFileToBatchScriptDelegate AddFileToBatchScriptDelegate { get; set; }
		public JalletorImageType ImageTypeSub { get; set; }
		public Tuple<DSFImage, DSFSaveImage>[] SaveImageInfos { get; set; }
		public string OutputFolderPath { get; set; }
		public string SequenceNumberString { get; set; }
		public bool SelectOutputFolder { get; set; }
		public uint JPEGQuality { get; set; }
		public uint ImageResolution { get; set; }
		public bool IsChangeImageSize { get; set; }
		public Size OutputImageSize { get; set; }
		public bool FixedAspect { get; set; }
		public bool ICCProfile { get; set; }
		public string RecipeName { get; set; }
		public JalletorSaveExifInfoLevel SaveExifInfoLevel { get; set; }
		public string PrefixString { get; set; }
		public string AddtionalString { get; set; }
		public bool CreateSubFolder { get; set; }
		public string ExifJpegSubFolderName { get; set; }
		public string ExifTiffSubFolderName { get; set; }
		public string TiffSubFolderName { get; set; }
		public string HeifSubFolderName { get; set; }
		public bool IsUpscaling { get; set; }
		public bool IsSaveConvert { get; set; }
		public string SaveConvertFileName { get; set; }
		public bool SaveOnlyRAW { get; set; }
		public string ForwardSoftwareFilePath { get; set; }
	}
}
