// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) object that develops one file: an ordinary image
// file (JPEG, PNG, TIFF, BMP through System.Drawing) or a movie. It reads the file's size, date and Exif,
// and keeps the file's recipe: the named development values and the property values by ID.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFProcessObject : DSFHandleObject, IDisposable
	{
		/// <summary>Extensions of the still images the stand-in develops (System.Drawing reads them).</summary>
		internal static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".jpe", ".png", ".tif", ".tiff", ".bmp", ".gif" };
		/// <summary>Extensions of the movies the stand-in lists (it does not play them).</summary>
		internal static readonly string[] MovieExtensions = { ".mov", ".mp4", ".crm" };
		/// <summary>Extensions of camera RAW files: listed, but the stand-in cannot develop them.</summary>
		internal static readonly string[] RawExtensions = { ".cr2", ".cr3", ".crw", ".heif", ".heic", ".hif" };

		private string fullName = string.Empty;
		private bool parsed;
		private int referenceCount = 1;

		/// <summary>The named development values of the recipe (the tool palettes' settings).</summary>
		internal Dictionary<string, object> RecipeValues { get; set; } = new Dictionary<string, object>();

		/// <summary>Whether the recipe differs from the one last saved.</summary>
		internal bool RecipeModified { get; set; }

		public DSFProcessObject()
		{
		}

		internal DSFProcessObject(string fullName)
		{
			this.fullName = fullName ?? string.Empty;
		}

		/// <summary>The file's full path.</summary>
		public string FullName
		{
			get { return fullName; }
			internal set { fullName = value ?? string.Empty; parsed = false; }
		}

		/// <summary>The file's name with its extension.</summary>
		public string Name
		{
			get { return Path.GetFileName(fullName); }
		}

		public string GetFullName()
		{
			return fullName;
		}

		public DSFFileType FileType
		{
			get { return GetFileType(fullName); }
		}

		/// <summary>The file type that a path's extension names.</summary>
		internal static DSFFileType GetFileType(string path)
		{
			switch ((Path.GetExtension(path) ?? string.Empty).ToLowerInvariant())
			{
				case ".jpg": case ".jpeg": case ".jpe": return DSFFileType.JPEG;
				case ".tif": case ".tiff": return DSFFileType.TIFF;
				case ".png": return DSFFileType.PNG;
				case ".heif": case ".heic": case ".hif": return DSFFileType.HEIF;
				case ".mov": return DSFFileType.MOV;
				case ".mp4": return DSFFileType.MP4;
				case ".cr2": return DSFFileType.CR2;
				case ".cr3": return DSFFileType.CR3;
				default: return DSFFileType.Other;
			}
		}

		internal static bool HasExtension(string path, string[] extensions)
		{
			return Array.IndexOf(extensions, (Path.GetExtension(path) ?? string.Empty).ToLowerInvariant()) >= 0;
		}

		public bool IsImageFile
		{
			get { return HasExtension(fullName, ImageExtensions) || HasExtension(fullName, RawExtensions); }
		}

		public bool IsMovieFile
		{
			get { return HasExtension(fullName, MovieExtensions); }
		}

		/// <summary>Whether the stand-in can develop the file: an ordinary image file.</summary>
		public bool IsSupportedFile
		{
			get { return HasExtension(fullName, ImageExtensions); }
		}

		/// <summary>A supported file that could not be read as an image.</summary>
		public bool IsInvalidImage
		{
			get
			{
				ParseFileOnce();
				return IsSupportedFile && ImageSize.IsEmpty;
			}
		}

		public bool IsRawImage
		{
			get { return HasExtension(fullName, RawExtensions); }
		}

		public bool IsRawFile
		{
			get { return IsRawImage; }
		}

		public bool IsJpegImage
		{
			get { return FileType == DSFFileType.JPEG; }
		}

		public bool IsCipFile
		{
			get { return string.Equals(Path.GetExtension(fullName), ".cip", StringComparison.OrdinalIgnoreCase); }
		}

		public bool IsCrnFile
		{
			get { return string.Equals(Path.GetExtension(fullName), ".crn", StringComparison.OrdinalIgnoreCase); }
		}

		public bool IsRawMovieFile
		{
			get { return string.Equals(Path.GetExtension(fullName), ".crm", StringComparison.OrdinalIgnoreCase); }
		}

		/// <summary>Dual pixel RAW, as the stand-in reads one: an image file whose ImageDescription (Exif/TIFF tag 270) is "DualPixelRAW".</summary>
		public bool IsDPRAWFile
		{
			get { RequestParseFile(); return string.Equals(GetExifText(0x010E), "DualPixelRAW", StringComparison.OrdinalIgnoreCase); }
		}

		/// <summary>Files of the older engine generation: none among ordinary image files.</summary>
		public bool IsJalletor3EngineModel
		{
			get { return false; }
		}

		/// <summary>Models with the deep-learning (PBR) processing: none among ordinary image files.</summary>
		public bool IsPBRModel
		{
			get { return false; }
		}

		/// <summary>The whole image as developed: the file's image turned by the recipe's orientation (empty when unreadable).</summary>
		internal virtual Size FullViewSize
		{
			get
			{
				ParseFileOnce();
				return DSFImage.TurnedSize(ImageSize, DSFImage.QuarterTurns(Orientation));
			}
		}

		/// <summary>Image size in pixels as read from the file (empty when unreadable).</summary>
		internal Size ImageSize { get; private set; }
		/// <summary>Pixel format of the file as read (Undefined when unreadable).</summary>
		internal PixelFormat FilePixelFormat { get; private set; }
		/// <summary>Pages in the file as read (a multi-page file is read as a RAW burst; 0 when unreadable).</summary>
		internal int FilePageCount { get; private set; }
		/// <summary>Shooting date (Exif DateTimeOriginal, else the file's write time).</summary>
		internal DateTime ShootDate { get; private set; }
		/// <summary>The Exif properties of the file by tag ID.</summary>
		internal Dictionary<int, PropertyItem> ExifItems { get; private set; } = new Dictionary<int, PropertyItem>();

		/// <summary>
		/// The caller's request for the file's properties: read once (ParseFileOnce); a request for
		/// properties already read is answered again (OnPropertyRequestedAgain), as the callers wait
		/// for the ready notification after each request.
		/// </summary>
		public uint RequestParseFile()
		{
			if (parsed)
			{
				OnPropertyRequestedAgain();
				return DPPMWareErrorCode.NoError;
			}
			return ParseFileOnce();
		}

		/// <summary>The properties already read were requested again.</summary>
		protected virtual void OnPropertyRequestedAgain()
		{
		}

		/// <summary>
		/// Reads the file's size, date and Exif (once, until the path changes); OnPropertyReady
		/// follows that first read.
		/// </summary>
		internal uint ParseFileOnce()
		{
			if (parsed)
			{
				return DPPMWareErrorCode.NoError;
			}
			parsed = true;
			uint err = ParseFile();
			OnPropertyReady();
			return err;
		}

		/// <summary>The file's properties have been read.</summary>
		protected virtual void OnPropertyReady()
		{
		}

		private uint ParseFile()
		{
			ExifItems = new Dictionary<int, PropertyItem>();
			ImageSize = Size.Empty;
			FilePixelFormat = PixelFormat.Undefined;
			FilePageCount = 0;
			ShootDate = File.Exists(fullName) ? File.GetLastWriteTime(fullName) : DateTime.MinValue;
			if (!HasExtension(fullName, ImageExtensions) || !File.Exists(fullName))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			try
			{
				// From the file, not a stream: libgdiplus gives no Exif items for a JPEG read from a stream.
				using (var image = System.Drawing.Image.FromFile(fullName))
				{
					ImageSize = image.Size;
					FilePixelFormat = image.PixelFormat;
					FilePageCount = RawBurstMode.DSFRawBurstSource.PageCount(image);
					foreach (PropertyItem item in image.PropertyItems)
					{
						ExifItems[item.Id] = item;
					}
				}
			}
			catch (Exception e) when (e is ArgumentException || e is IOException || e is OutOfMemoryException || e is UnauthorizedAccessException)
			{
				return DPPMWareErrorCode.FileIO;
			}
			DateTime date;
			string text = GetExifText(0x9003) ?? GetExifText(0x0132);
			if (text != null && DateTime.TryParseExact(text, "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
			{
				ShootDate = date;
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>An Exif ASCII value, or null.</summary>
		internal string GetExifText(int id)
		{
			PropertyItem item;
			if (!ExifItems.TryGetValue(id, out item) || item.Value == null || item.Type != 2)
			{
				return null;
			}
			return Encoding.ASCII.GetString(item.Value).TrimEnd('\0', ' ');
		}

		/// <summary>An Exif SHORT or LONG value, or null.</summary>
		internal uint? GetExifNumber(int id)
		{
			PropertyItem item;
			if (!ExifItems.TryGetValue(id, out item) || item.Value == null)
			{
				return null;
			}
			if (item.Type == 3 && item.Value.Length >= 2)
			{
				return BitConverter.ToUInt16(item.Value, 0);
			}
			if (item.Type == 4 && item.Value.Length >= 4)
			{
				return BitConverter.ToUInt32(item.Value, 0);
			}
			return null;
		}

		/// <summary>An Exif RATIONAL value, or null.</summary>
		internal double? GetExifRational(int id)
		{
			PropertyItem item;
			if (!ExifItems.TryGetValue(id, out item) || item.Value == null || item.Value.Length < 8 || (item.Type != 5 && item.Type != 10))
			{
				return null;
			}
			double num = item.Type == 5 ? BitConverter.ToUInt32(item.Value, 0) : BitConverter.ToInt32(item.Value, 0);
			double den = item.Type == 5 ? BitConverter.ToUInt32(item.Value, 4) : BitConverter.ToInt32(item.Value, 4);
			return den == 0 ? (double?)null : num / den;
		}

		internal object GetRecipeValue(string name)
		{
			object value;
			return RecipeValues.TryGetValue(name, out value) ? value : null;
		}

		internal T? GetRecipeValue<T>(string name) where T : struct
		{
			object value = GetRecipeValue(name);
			return value is T ? (T?)(T)value : null;
		}

		internal void SetRecipeValue(string name, object value)
		{
			object old = GetRecipeValue(name);
			if (value == null)
			{
				RecipeValues.Remove(name);
			}
			else
			{
				RecipeValues[name] = value;
			}
			if (!Equals(old, value))
			{
				RecipeModified = true;
			}
		}

		protected override void OnPropertyDataChanged(uint propertyID)
		{
			RecipeModified = true;
		}

		/// <summary>
		/// Until a crop is set, the crop rectangle of an image or movie is its whole view (FullViewSize), its
		/// output size is the crop rectangle's size, and its full view size is read as a Size or a JalletorSize.
		/// An image the stand-in develops starts with no digital exposure (brightness) change, no arbitrary
		/// angle, a free crop (crop ratio list Free) and, for the circular crop, the largest circle inside the image.
		/// A movie's movie info, until a tool sets it, is read from the file.
		/// </summary>
		protected override object DefaultPropertyData(uint propertyID, Type type)
		{
			switch (propertyID)
			{
				case 0x00030002u:
				case 0x00030100u:
				case PropertyID.OutputSize:
					Size view = FullViewSize;
					if (view.IsEmpty)
					{
						return null;
					}
					if (propertyID == PropertyID.OutputSize)
					{
						JalletorRect crop;
						GetPropertyDataWithID(0x00030100u, out crop);
						return new JalletorRect { size = crop.size };
					}
					var size = new JalletorSize { width = view.Width, height = view.Height };
					if (propertyID == 0x00030100u)
					{
						return new JalletorRect { size = size };
					}
					return type == typeof(JalletorSize) ? (object)size : view;
			}
			if (IsMovieFile && propertyID == PropertyID.RawMovieInfo)
			{
				// The movie as the movie layer reads it: its frame count, the first frame current, IN the first and OUT the last.
				var movie = Selnevel.Jalletor.Dcf.Utility.VPP.VPPMovieSource.Open(fullName);
				return movie == null ? null : (object)new JalletorRawMovieInfo { frameCount = (uint)movie.FrameCount, pointOUT = (uint)movie.FrameCount - 1 };
			}
			if (IsMovieFile && propertyID == PropertyID.RawMovieRawMovieInfo)
			{
				// The IN/OUT points the RAW movie tool stored for the movie: they come back with its movie info.
				JalletorRawMovieInfo info;
				return IsOK(GetPropertyDataWithID(PropertyID.RawMovieInfo, out info)) ? (object)info : null;
			}
			if (!IsSupportedFile)
			{
				return null;
			}
			switch (propertyID)
			{
				case DSFConst.kEdsPropID_DigitalExposure:
				case 0x00010003u:
					return 0.0;
				case 0x00030101u:
					return (uint)JalletorImageCropRatioList.Free;
				case 0x00030103u:
					ParseFileOnce();
					return new JalletorCircularInfo { x = ImageSize.Width / 2, y = ImageSize.Height / 2, radius = (uint)(Math.Min(ImageSize.Width, ImageSize.Height) / 2) };
			}
			return null;
		}

		// The recipe's named values.
		public double? AtCaptureUserGamma { get { return GetRecipeValue<double>("AtCaptureUserGamma"); } set { SetRecipeValue("AtCaptureUserGamma", value); } }
		public double? ChromaticAberration { get { return GetRecipeValue<double>("ChromaticAberration"); } set { SetRecipeValue("ChromaticAberration", value); } }
		public double? Sharpness { get { return GetRecipeValue<double>("Sharpness"); } set { SetRecipeValue("Sharpness", value); } }
		public double? SharpnessLevel { get { return GetRecipeValue<double>("SharpnessLevel"); } set { SetRecipeValue("SharpnessLevel", value); } }
		public double? SharpnessFrequency { get { return GetRecipeValue<double>("SharpnessFrequency"); } set { SetRecipeValue("SharpnessFrequency", value); } }
		public double? SharpnessThreshold { get { return GetRecipeValue<double>("SharpnessThreshold"); } set { SetRecipeValue("SharpnessThreshold", value); } }
		public double? YNoiseReduction { get { return GetRecipeValue<double>("YNoiseReduction"); } set { SetRecipeValue("YNoiseReduction", value); } }
		public double? CNoiseReduction { get { return GetRecipeValue<double>("CNoiseReduction"); } set { SetRecipeValue("CNoiseReduction", value); } }
		public double? PeripheralIllumination { get { return GetRecipeValue<double>("PeripheralIllumination"); } set { SetRecipeValue("PeripheralIllumination", value); } }
		public double? ChromaticAberrationAdjustR { get { return GetRecipeValue<double>("ChromaticAberrationAdjustR"); } set { SetRecipeValue("ChromaticAberrationAdjustR", value); } }
		public double? ChromaticAberrationAdjustB { get { return GetRecipeValue<double>("ChromaticAberrationAdjustB"); } set { SetRecipeValue("ChromaticAberrationAdjustB", value); } }
		public double? Distortion { get { return GetRecipeValue<double>("Distortion"); } set { SetRecipeValue("Distortion", value); } }
		public double? DigitalLensOptimizer { get { return GetRecipeValue<double>("DigitalLensOptimizer"); } set { SetRecipeValue("DigitalLensOptimizer", value); } }
		public double? Orientation { get { return GetRecipeValue<double>("Orientation"); } set { SetRecipeValue("Orientation", value); } }
		public double? ArbitraryAngle { get { return GetRecipeValue<double>("ArbitraryAngle"); } set { SetRecipeValue("ArbitraryAngle", value); } }
		public double? DigitalExposure { get { return GetRecipeValue<double>("DigitalExposure"); } set { SetRecipeValue("DigitalExposure", value); } }
		public double? WhiteBalanceShiftAB { get { return GetRecipeValue<double>("WhiteBalanceShiftAB"); } set { SetRecipeValue("WhiteBalanceShiftAB", value); } }
		public double? WhiteBalanceShiftGM { get { return GetRecipeValue<double>("WhiteBalanceShiftGM"); } set { SetRecipeValue("WhiteBalanceShiftGM", value); } }
		public double? Contrast { get { return GetRecipeValue<double>("Contrast"); } set { SetRecipeValue("Contrast", value); } }
		public double? HilightCorrect { get { return GetRecipeValue<double>("HilightCorrect"); } set { SetRecipeValue("HilightCorrect", value); } }
		public double? ShadowCorrect { get { return GetRecipeValue<double>("ShadowCorrect"); } set { SetRecipeValue("ShadowCorrect", value); } }
		public double? ColorTone { get { return GetRecipeValue<double>("ColorTone"); } set { SetRecipeValue("ColorTone", value); } }
		public double? ColorSaturation { get { return GetRecipeValue<double>("ColorSaturation"); } set { SetRecipeValue("ColorSaturation", value); } }
		public double? DistortionEffectAdjustment { get { return GetRecipeValue<double>("DistortionEffectAdjustment"); } set { SetRecipeValue("DistortionEffectAdjustment", value); } }
		public double? TotalColorTone { get { return GetRecipeValue<double>("TotalColorTone"); } set { SetRecipeValue("TotalColorTone", value); } }
		public double? TotalColorSaturation { get { return GetRecipeValue<double>("TotalColorSaturation"); } set { SetRecipeValue("TotalColorSaturation", value); } }
		public double? ColorMoireReductionStrength { get { return GetRecipeValue<double>("ColorMoireReductionStrength"); } set { SetRecipeValue("ColorMoireReductionStrength", value); } }
		public double? DLDigitalLensOptimizer { get { return GetRecipeValue<double>("DLDigitalLensOptimizer"); } set { SetRecipeValue("DLDigitalLensOptimizer", value); } }
		public uint? SharpnessMode { get { return GetRecipeValue<uint>("SharpnessMode"); } set { SetRecipeValue("SharpnessMode", value); } }
		public uint? WhiteBalance { get { return GetRecipeValue<uint>("WhiteBalance"); } set { SetRecipeValue("WhiteBalance", value); } }
		public uint? ColorTemperature { get { return GetRecipeValue<uint>("ColorTemperature"); } set { SetRecipeValue("ColorTemperature", value); } }
		public uint? PictureStyle { get { return GetRecipeValue<uint>("PictureStyle"); } set { SetRecipeValue("PictureStyle", value); } }
		public uint? FilterEffect { get { return GetRecipeValue<uint>("FilterEffect"); } set { SetRecipeValue("FilterEffect", value); } }
		public uint? ToningEffect { get { return GetRecipeValue<uint>("ToningEffect"); } set { SetRecipeValue("ToningEffect", value); } }
		public uint? AutoLightingOptimizer { get { return GetRecipeValue<uint>("AutoLightingOptimizer"); } set { SetRecipeValue("AutoLightingOptimizer", value); } }
		public uint? ColorSpace { get { return GetRecipeValue<uint>("ColorSpace"); } set { SetRecipeValue("ColorSpace", value); } }
		public uint? RawImageResizeMode { get { return GetRecipeValue<uint>("RawImageResizeMode"); } set { SetRecipeValue("RawImageResizeMode", value); } }
		public uint? HDRProcessMode { get { return GetRecipeValue<uint>("HDRProcessMode"); } set { SetRecipeValue("HDRProcessMode", value); } }
		public uint? DistortionEffect { get { return GetRecipeValue<uint>("DistortionEffect"); } set { SetRecipeValue("DistortionEffect", value); } }
		public uint? DLDebayer { get { return GetRecipeValue<uint>("DLDebayer"); } set { SetRecipeValue("DLDebayer", value); } }
		public uint? Linear { get { return GetRecipeValue<uint>("Linear"); } set { SetRecipeValue("Linear", value); } }
		public bool? SharpnessState { get { return GetRecipeValue<bool>("SharpnessState"); } set { SetRecipeValue("SharpnessState", value); } }
		public bool? PeripheralIlluminationState { get { return GetRecipeValue<bool>("PeripheralIlluminationState"); } set { SetRecipeValue("PeripheralIlluminationState", value); } }
		public bool? ChromaticAberrationState { get { return GetRecipeValue<bool>("ChromaticAberrationState"); } set { SetRecipeValue("ChromaticAberrationState", value); } }
		public bool? ColorBlur { get { return GetRecipeValue<bool>("ColorBlur"); } set { SetRecipeValue("ColorBlur", value); } }
		public bool? DistortionState { get { return GetRecipeValue<bool>("DistortionState"); } set { SetRecipeValue("DistortionState", value); } }
		public bool? DigitalLensOptimizerState { get { return GetRecipeValue<bool>("DigitalLensOptimizerState"); } set { SetRecipeValue("DigitalLensOptimizerState", value); } }
		public bool? DLDigitalLensOptimizerState_Normal { get { return GetRecipeValue<bool>("DLDigitalLensOptimizerState_Normal"); } set { SetRecipeValue("DLDigitalLensOptimizerState_Normal", value); } }
		public bool? DLDigitalLensOptimizerState_Diffraction { get { return GetRecipeValue<bool>("DLDigitalLensOptimizerState_Diffraction"); } set { SetRecipeValue("DLDigitalLensOptimizerState_Diffraction", value); } }
		public bool? Diffraction { get { return GetRecipeValue<bool>("Diffraction"); } set { SetRecipeValue("Diffraction", value); } }
		public bool? AutoLightingOptimizerState { get { return GetRecipeValue<bool>("AutoLightingOptimizerState"); } set { SetRecipeValue("AutoLightingOptimizerState", value); } }
		public bool? FaceReLighting { get { return GetRecipeValue<bool>("FaceReLighting"); } set { SetRecipeValue("FaceReLighting", value); } }
		public bool? ColorMoireReductionState { get { return GetRecipeValue<bool>("ColorMoireReductionState"); } set { SetRecipeValue("ColorMoireReductionState", value); } }
		public int? DustDeleteData { get { return GetRecipeValue<int>("DustDeleteData"); } set { SetRecipeValue("DustDeleteData", value); } }
		public int? CopyStampData { get { return GetRecipeValue<int>("CopyStampData"); } set { SetRecipeValue("CopyStampData", value); } }
		public int? GetPartAdjustmentData { get { return GetRecipeValue<int>("GetPartAdjustmentData"); } set { SetRecipeValue("GetPartAdjustmentData", value); } }
		public bool? ColorAdjustment { get { return GetRecipeValue<bool>("ColorAdjustment"); } set { SetRecipeValue("ColorAdjustment", value); } }
		public bool? DLLensAdjustment { get { return GetRecipeValue<bool>("DLLensAdjustment"); } set { SetRecipeValue("DLLensAdjustment", value); } }
		public bool? LensAdjustment { get { return GetRecipeValue<bool>("LensAdjustment"); } set { SetRecipeValue("LensAdjustment", value); } }
		public bool? DPRawOptimizer { get { return GetRecipeValue<bool>("DPRawOptimizer"); } set { SetRecipeValue("DPRawOptimizer", value); } }
		public bool? HasRawMovieRecipe { get { return GetRecipeValue<bool>("HasRawMovieRecipe"); } set { SetRecipeValue("HasRawMovieRecipe", value); } }
		public bool? IsQuickDevelopMode { get { return GetRecipeValue<bool>("IsQuickDevelopMode"); } set { SetRecipeValue("IsQuickDevelopMode", value); } }
		public bool? DLDigitalLensOptimizerState { get { return GetRecipeValue<bool>("DLDigitalLensOptimizerState"); } set { SetRecipeValue("DLDigitalLensOptimizerState", value); } }
		public bool? HasPBRCache { get { return GetRecipeValue<bool>("HasPBRCache"); } set { SetRecipeValue("HasPBRCache", value); } }
		public int? DLNoiseReduction { get { return GetRecipeValue<int>("DLNoiseReduction"); } set { SetRecipeValue("DLNoiseReduction", value); } }
		public string AdditionalUserPictureStyleString { get { return GetRecipeValue("AdditionalUserPictureStyleString") as string; } set { SetRecipeValue("AdditionalUserPictureStyleString", value); } }
		public string AdditionalAutoPictureStyleString { get { return GetRecipeValue("AdditionalAutoPictureStyleString") as string; } set { SetRecipeValue("AdditionalAutoPictureStyleString", value); } }
		public string AdditionalFineDetailPictureStyleString { get { return GetRecipeValue("AdditionalFineDetailPictureStyleString") as string; } set { SetRecipeValue("AdditionalFineDetailPictureStyleString", value); } }
		public string AdditionalFilePictureStyleString { get { return GetRecipeValue("AdditionalFilePictureStyleString") as string; } set { SetRecipeValue("AdditionalFilePictureStyleString", value); } }
		public string ClarityString { get { return GetRecipeValue("ClarityString") as string; } set { SetRecipeValue("ClarityString", value); } }

		/// <summary>Whether the given specific colour's adjustment was changed.</summary>
		public bool? IsModifiedSpecificColor(uint propertyID)
		{
			return PropertyData.ContainsKey(propertyID);
		}

		public bool? ToneCurveIsModified()
		{
			return RecipeValues.ContainsKey("ToneCurve");
		}

		public bool? TrimmingIsModified()
		{
			return PropertyData.ContainsKey(0x00030100u);
		}

		/// <summary>White balances the camera adds beyond the standard ones: none for ordinary image files.</summary>
		public uint GetAdditionalWhiteBalances(out List<Tuple<uint, string>> whiteBalances)
		{
			whiteBalances = new List<Tuple<uint, string>>();
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The picture style at capture: ordinary image files carry none.</summary>
		public uint GetPictureStyleAtCaptureInfo(out uint pictureStyleID)
		{
			pictureStyleID = PictureStyle.GetValueOrDefault();
			return PictureStyle.HasValue ? DPPMWareErrorCode.NoError : DPPMWareErrorCode.PropertyUnavailable;
		}

		/// <summary>Keeps the object alive for one more user.</summary>
		public void Retain()
		{
			referenceCount++;
		}

		/// <summary>Lets go of one use; the last one disposes the object.</summary>
		public void Release()
		{
			if (--referenceCount <= 0)
			{
				Dispose();
			}
		}

		public bool IsDisposed { get; private set; }

		public virtual void Dispose()
		{
			IsDisposed = true;
		}
	}
}
