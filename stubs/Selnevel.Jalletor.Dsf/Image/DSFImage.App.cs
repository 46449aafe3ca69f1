// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image as the App lists it: an ordinary image file
// (JPEG, PNG, TIFF, BMP), its thumbnail made from the file, its list state (selection, focus, rating,
// checkmark) and its recipe with undo/redo.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Threading;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage : DSFImageObject
	{
		/// <summary>Longest side of a thumbnail in pixels.</summary>
		internal const int ThumbnailMaxSide = 256;

		private static long lastThumbnailID;
		private Bitmap thumbnail;
		private readonly Stack<Tuple<Dictionary<string, object>, Dictionary<uint, object>>> undoStack = new Stack<Tuple<Dictionary<string, object>, Dictionary<uint, object>>>();
		private readonly Stack<Tuple<Dictionary<string, object>, Dictionary<uint, object>>> redoStack = new Stack<Tuple<Dictionary<string, object>, Dictionary<uint, object>>>();
		/// <summary>The recipe as captured (the file's own, with no edit) and as last saved.</summary>
		private Tuple<Dictionary<string, object>, Dictionary<uint, object>> lastSavedRecipe = Tuple.Create(new Dictionary<string, object>(), new Dictionary<uint, object>());

		private readonly ulong thumbnailID = (ulong)Interlocked.Increment(ref lastThumbnailID);
		private int? rating;

		/// <summary>The image's ID in the thumbnail list, unique in the run.</summary>
		public ulong ThumbnailID
		{
			get { return thumbnailID; }
		}

		public bool Selected { get; set; }
		public bool Focused { get; set; }
		/// <summary>Compared image (the candidate) in the pin/candidate view.</summary>
		public bool Candidate { get; set; }
		/// <summary>Pinned image in the pin/candidate view.</summary>
		public bool Pin { get; set; }
		/// <summary>Hidden by the list's filter.</summary>
		public bool Filtered { get; set; }
		public bool IsModificationStopped { get; set; }
		public bool IsCloudProcessing { get; set; }
		public bool IsLoadOrientationFromAttributeKey { get; set; }
		/// <summary>Whether the movie is HDR (null: not determined yet).</summary>
		public bool? IsHDRMovie { get; set; }
		/// <summary>Maximum dynamic range level of an HDR movie (null: not read yet).</summary>
		public double? MaxDRL { get; set; }

		/// <summary>The JPEG shot together with this RAW file (RAW+JPEG), or null.</summary>
		public DSFImage Child { get; internal set; }
		/// <summary>Which part of a split movie this file is.</summary>
		internal DSFFileBreakType FileBreakType { get; set; } = DSFFileBreakType.DSFFILE_BREAK_NONE;

		public DSFFileBreakType GetFileBreakType()
		{
			return FileBreakType;
		}

		/// <summary>Rating 0-5 (-1 rejected), from the file's Exif rating when it has one.</summary>
		public int Rating
		{
			get { return rating ?? (rating = ReadRating()).Value; }
			private set { rating = value; }
		}
		/// <summary>Checkmark 0-5.</summary>
		public int Checkmark { get; private set; }

		public uint SetRating(int rating, bool notify)
		{
			if (rating < -1 || rating > 5)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			Rating = rating;
			if (notify)
			{
				RequestCallPropertyChangedCallback();
			}
			return DPPMWareErrorCode.NoError;
		}

		public uint SetCheckmark(int checkmark, bool notify)
		{
			if (checkmark < 0 || checkmark > 5)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			Checkmark = checkmark;
			if (notify)
			{
				RequestCallPropertyChangedCallback();
			}
			return DPPMWareErrorCode.NoError;
		}

		private int ReadRating()
		{
			ParseFileOnce();
			uint? rating = GetExifNumber(0x4746);
			if (rating.HasValue)
			{
				return rating.Value <= 5 ? (int)rating.Value : 0;
			}
			// Else the rating in the file's XMP (-1: rejected).
			int xmpRating;
			return int.TryParse(XmpValue(ReadXmpPacket(), Xmp + "Rating"), NumberStyles.Integer, CultureInfo.InvariantCulture, out xmpRating) &&
				xmpRating >= -1 && xmpRating <= 5 ? xmpRating : 0;
		}

		/// <summary>Raised when the image's properties changed (rating, recipe...).</summary>
		internal event Action<DSFImage> PropertyChanged;

		public void RequestCallPropertyChangedCallback()
		{
			PropertyChanged?.Invoke(this);
			Owner?.PropertyChangedThumbnail(this);
		}

		/// <summary>Shooting date and time.</summary>
		public DateTime PhotoDate
		{
			get { ParseFileOnce(); return ShootDate; }
		}

		/// <summary>Exif SubSecTimeOriginal (hundredths of the second), 0 when absent.</summary>
		public int SubSecTime
		{
			get
			{
				ParseFileOnce();
				int value;
				return int.TryParse(GetExifText(0x9291), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
			}
		}

		public string ModelName
		{
			get { ParseFileOnce(); return GetExifText(0x0110) ?? string.Empty; }
		}

		public string LensName
		{
			get { ParseFileOnce(); return GetExifText(0xA434) ?? string.Empty; }
		}

		/// <summary>Whether the file carries a GPS position.</summary>
		public bool Gps
		{
			get { ParseFileOnce(); return ExifItems.ContainsKey(0x0002) && ExifItems.ContainsKey(0x0004); }
		}

		/// <summary>The camera group of a focus bracketing series: ordinary image files have none.</summary>
		public JalletorCameraGroupID? CameraGroupID
		{
			get { return null; }
		}

		public bool IsFocusBracket
		{
			get { return false; }
		}

		/// <summary>Focus stacking needs a camera's focus bracketing RAW series: 0 when the image can be a base.</summary>
		public uint CanFocusStacking()
		{
			return IsSupportedFile && !IsInvalidImage ? DPPMWareErrorCode.NoError : DPPMWareErrorCode.InvalidParameter;
		}

		/// <summary>A multi-page image file is read as a RAW burst (see DSFRawBurstSource); a frame of one is not.</summary>
		public bool IsRAWBurstModeFile
		{
			get { ParseFileOnce(); return rawBurstSource == null && FilePageCount > 1; }
		}

		public bool IsProcessedCR3
		{
			get { return false; }
		}

		/// <summary>HEVC movies: the stand-in does not decode movies.</summary>
		public bool CanUseHEVCCodec
		{
			get { return false; }
		}

		/// <summary>The lens icon: digital lens optimizer on or off.</summary>
		public DSFLensIconState Lens
		{
			get { return DigitalLensOptimizerState == true ? DSFLensIconState.Lens_DLO : DSFLensIconState.Lens_Normal; }
		}

		/// <summary>A 32-bit process cannot develop images over 100 megapixels.</summary>
		public bool IsExceededImage
		{
			get { ParseFileOnce(); return (long)ImageSize.Width * ImageSize.Height > 100000000L; }
		}

		/// <summary>The thumbnail's THM file (movies), or empty.</summary>
		public string ThmFullName
		{
			get
			{
				string thm = Path.ChangeExtension(FullName, ".THM");
				return File.Exists(thm) ? thm : string.Empty;
			}
		}

		public string GetFileName()
		{
			return Name;
		}

		public bool HasPath(string path)
		{
			return !string.IsNullOrEmpty(path) && string.Equals(Path.GetFullPath(path), Path.GetFullPath(FullName), StringComparison.OrdinalIgnoreCase);
		}

		public bool IsMoveFile()
		{
			return IsMovieFile;
		}


		/// <summary>The file type as shown in the file information.</summary>
		public string GetFileTypeString()
		{
			return (Path.GetExtension(FullName) ?? string.Empty).TrimStart('.').ToUpperInvariant();
		}

		// ---- thumbnail ----

		/// <summary>The thumbnail size asked by the list (its longest side is the thumbnail's).</summary>
		public Size RequestSize { get; set; } = new Size(ThumbnailMaxSide, ThumbnailMaxSide);
		public bool ThumbnailImageRequested { get; private set; }

		public bool HasThumbnail
		{
			get { return thumbnail != null; }
		}

		/// <summary>Size of the thumbnail (the image's aspect, fitted into the longest side of RequestSize).</summary>
		public Size ThumbnailSize
		{
			get
			{
				if (thumbnail != null)
				{
					return thumbnail.Size;
				}
				ParseFileOnce();
				return FitSize(TurnedSize(ImageSize, OrientationQuarterTurns), RequestSide);
			}
		}

		/// <summary>The longest side the thumbnail is made at (RequestSize's).</summary>
		private int RequestSide
		{
			get { return Math.Max(1, Math.Max(RequestSize.Width, RequestSize.Height)); }
		}

		internal static Size FitSize(Size size, int maxSide)
		{
			if (size.Width <= 0 || size.Height <= 0)
			{
				return Size.Empty;
			}
			double scale = Math.Min(1.0, (double)maxSide / Math.Max(size.Width, size.Height));
			return new Size(Math.Max(1, (int)Math.Round(size.Width * scale)), Math.Max(1, (int)Math.Round(size.Height * scale)));
		}

		/// <summary>Makes the thumbnail from the file; false when the file is no readable image.</summary>
		internal bool CreateThumbnail()
		{
			ThumbnailImageRequested = true;
			if (thumbnail != null)
			{
				return true;
			}
			if (IsMovieFile)
			{
				// A movie's thumbnail is its first frame.
				if (MovieSource == null)
				{
					return false;
				}
				using (var image = MovieSource.GetFrame(0))
				{
					thumbnail = FitThumbnail(image);
				}
				return true;
			}
			if (!IsSupportedFile || !File.Exists(FullName))
			{
				return false;
			}
			try
			{
				using (var stream = new FileStream(FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (var image = System.Drawing.Image.FromStream(stream))
				{
					Bitmap bitmap = FitThumbnail(image);
					Turn(bitmap, OrientationQuarterTurns);
					thumbnail = bitmap;
				}
				return true;
			}
			catch (Exception e) when (e is ArgumentException || e is IOException || e is OutOfMemoryException || e is UnauthorizedAccessException)
			{
				return false;
			}
		}

		/// <summary>The image drawn into a new bitmap fitted to the thumbnail's side.</summary>
		private Bitmap FitThumbnail(System.Drawing.Image image)
		{
			Size size = FitSize(image.Size, RequestSide);
			var bitmap = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(image, new Rectangle(Point.Empty, size));
			}
			return bitmap;
		}

		/// <summary>A copy of the thumbnail (made when missing), or null.</summary>
		public Bitmap CopyThumbnail()
		{
			return CreateThumbnail() ? new Bitmap(thumbnail) : null;
		}

		public void DisposeThumbnail()
		{
			thumbnail?.Dispose();
			thumbnail = null;
			HistogramY = null;
			ThumbnailImageRequested = false;
		}

		/// <summary>Draws the thumbnail fitted and centred in the rectangle; drawingRect is where it went.</summary>
		public uint DrawThumbnail(Graphics g, Rectangle rect, out Rectangle drawingRect)
		{
			drawingRect = Rectangle.Empty;
			if (!CreateThumbnail())
			{
				return DPPMWareErrorCode.FileIO;
			}
			drawingRect = CalcInstcibeRect(thumbnail.Size, rect);
			g.DrawImage(thumbnail, drawingRect);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The largest rectangle of the size's aspect centred in the area.</summary>
		public static Rectangle CalcInstcibeRect(Size size, Rectangle area)
		{
			if (size.Width <= 0 || size.Height <= 0 || area.Width <= 0 || area.Height <= 0)
			{
				return Rectangle.Empty;
			}
			double scale = Math.Min((double)area.Width / size.Width, (double)area.Height / size.Height);
			int w = Math.Max(1, (int)(size.Width * scale));
			int h = Math.Max(1, (int)(size.Height * scale));
			return new Rectangle(area.X + (area.Width - w) / 2, area.Y + (area.Height - h) / 2, w, h);
		}

		public Rectangle GetCalcInstcibeThumbnailRect(Rectangle rect)
		{
			return CalcInstcibeRect(ThumbnailSize, rect);
		}

		/// <summary>The whole image in image pixels.</summary>
		public uint GetThumbnailArea(out Rectangle area)
		{
			area = new Rectangle(Point.Empty, GetImageFullSize());
			return area.IsEmpty ? DPPMWareErrorCode.PropertyUnavailable : DPPMWareErrorCode.NoError;
		}

		/// <summary>The crop area in image pixels (the whole image when there is no crop).</summary>
		public Rectangle ImageCropArea
		{
			get
			{
				JalletorRect crop;
				if (!DPPMWare.IsError(GetPropertyDataWithID(CropRectPropertyID, out crop)))
				{
					return new Rectangle(crop.point.x, crop.point.y, crop.size.width, crop.size.height);
				}
				return new Rectangle(Point.Empty, GetImageFullSize());
			}
		}

		/// <summary>The crop rectangle's property ID (JalletorRect in image pixels).</summary>
		internal const uint CropRectPropertyID = 0x00030100u;

		public void CropRotateClearCropInfo()
		{
			if (PropertyData.Remove(CropRectPropertyID))
			{
				RecipeModified = true;
			}
		}

		/// <summary>AF frames: ordinary image files carry none.</summary>
		public List<DSFAFFrameInfo> GetAFFrameInfo()
		{
			return new List<DSFAFFrameInfo>();
		}

		/// <summary>Y histogram of the thumbnail (256 bins), null until SetHistogramDataY.</summary>
		public uint[] HistogramY { get; private set; }

		/// <summary>Counts the thumbnail's luminance into 256 bins.</summary>
		public void SetHistogramDataY(Size size)
		{
			if (!CreateThumbnail())
			{
				HistogramY = null;
				return;
			}
			var bins = new uint[256];
			for (int y = 0; y < thumbnail.Height; y++)
			{
				for (int x = 0; x < thumbnail.Width; x++)
				{
					Color c = thumbnail.GetPixel(x, y);
					bins[(int)Math.Min(255, Math.Round(0.299 * c.R + 0.587 * c.G + 0.114 * c.B))]++;
				}
			}
			HistogramY = bins;
		}

		// ---- preview and save ----

		public uint CreatePreviewProcess(out DSFPreviewProcess process)
		{
			if (!IsImageFile && !IsMovieFile)
			{
				process = null;
				return DPPMWareErrorCode.InvalidParameter;
			}
			process = new DSFPreviewProcess(this);
			AddPreviewProcess(process);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Saves the image with its recipe to the path (JPEG/TIFF/PNG/BMP by extension).</summary>
		public uint SaveAs(string path)
		{
			return new DSFSaveImage(FullName, FileType).SaveTo(path, GetImageFullSize(), 100);
		}

		// ---- recipe ----

		private Tuple<Dictionary<string, object>, Dictionary<uint, object>> SnapshotRecipe()
		{
			return Tuple.Create(new Dictionary<string, object>(RecipeValues), new Dictionary<uint, object>(PropertyData));
		}

		private void RestoreRecipe(Tuple<Dictionary<string, object>, Dictionary<uint, object>> snapshot)
		{
			int quarterTurns = OrientationQuarterTurns;
			// Refilled in place: the image's preview processes share these dictionaries.
			RecipeValues.Clear();
			PropertyData.Clear();
			foreach (var kv in snapshot.Item1)
			{
				RecipeValues[kv.Key] = kv.Value;
			}
			foreach (var kv in snapshot.Item2)
			{
				PropertyData[kv.Key] = kv.Value;
			}
			if (quarterTurns != OrientationQuarterTurns)
			{
				OnOrientationChanged();
			}
		}

		/// <summary>Keeps the recipe before an edit for undo.</summary>
		internal void PushUndo()
		{
			undoStack.Push(SnapshotRecipe());
			redoStack.Clear();
		}

		public bool IsRecipeModified
		{
			get { return RecipeModified; }
		}

		/// <summary>Whether the recipe differs from the one last saved (values compared; a RAW movie's frame position and IN/OUT points are no edit).</summary>
		public bool IsRecipeModifiedEx
		{
			get { return !SameValues(RecipeValues, lastSavedRecipe.Item1) || !SameValues(WithoutMovieInfo(PropertyData), WithoutMovieInfo(lastSavedRecipe.Item2)); }
		}

		private static Dictionary<uint, object> WithoutMovieInfo(Dictionary<uint, object> values)
		{
			var copy = new Dictionary<uint, object>(values);
			copy.Remove((uint)JalletorPropertyID.JALLETOR_MWPROP_RAWMOVIE_INFO);
			return copy;
		}

		private static bool SameValues<TKey>(Dictionary<TKey, object> a, Dictionary<TKey, object> b)
		{
			if (a.Count != b.Count)
			{
				return false;
			}
			foreach (var kv in a)
			{
				object other;
				if (!b.TryGetValue(kv.Key, out other) || !Equals(kv.Value, other))
				{
					return false;
				}
			}
			return true;
		}

		public bool CanUndo()
		{
			return undoStack.Count > 0;
		}

		public bool CanRedo()
		{
			return redoStack.Count > 0;
		}

		public uint Undo()
		{
			if (undoStack.Count == 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			redoStack.Push(SnapshotRecipe());
			RestoreRecipe(undoStack.Pop());
			RecipeModified = true;
			RequestCallPropertyChangedCallback();
			return DPPMWareErrorCode.NoError;
		}

		public uint Redo()
		{
			if (redoStack.Count == 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			undoStack.Push(SnapshotRecipe());
			RestoreRecipe(redoStack.Pop());
			RecipeModified = true;
			RequestCallPropertyChangedCallback();
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>A copy of the image's current recipe.</summary>
		public uint GetRecipe(out DSFRecipe recipe)
		{
			recipe = DSFRecipe.FromValues(RecipeValues, PropertyData);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>A copy of the recipe: 0 the one last saved, otherwise the current one.</summary>
		public uint GetRecipe(int kind, out DSFRecipe recipe)
		{
			recipe = kind == 0 ? DSFRecipe.FromValues(lastSavedRecipe.Item1, lastSavedRecipe.Item2) : DSFRecipe.FromValues(RecipeValues, PropertyData);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The recipe in memory (with edits not yet saved).</summary>
		public uint GetMemoryRecipe(out DSFRecipe recipe)
		{
			return GetRecipe(out recipe);
		}

		public uint SetRecipe(DSFRecipe recipe)
		{
			return SetRecipe(recipe, true);
		}

		/// <summary>Applies the recipe's values over the image's (undoable).</summary>
		public uint SetRecipe(DSFRecipe recipe, bool notify)
		{
			if (recipe == null)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			PushUndo();
			recipe.ApplyTo(this);
			RecipeModified = true;
			if (notify)
			{
				RequestCallPropertyChangedCallback();
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Marks the current recipe as saved.</summary>
		public uint CommitRecipe()
		{
			lastSavedRecipe = SnapshotRecipe();
			RecipeModified = false;
			return DPPMWareErrorCode.NoError;
		}

		public uint RevertRecipeToLastSaved()
		{
			PushUndo();
			RestoreRecipe(lastSavedRecipe);
			RecipeModified = false;
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Puts the given properties back to their captured value (unset).</summary>
		public uint RevertRecipeItemsToCaptured(IEnumerable<uint> propertyIDs)
		{
			PushUndo();
			foreach (uint id in propertyIDs)
			{
				PropertyData.Remove(id);
			}
			RecipeModified = true;
			return DPPMWareErrorCode.NoError;
		}

		public uint RevertRecipeItemToCaptured(uint propertyID)
		{
			return RevertRecipeItemsToCaptured(new List<uint> { propertyID });
		}
		/// <summary>The crop the user set (the whole image when none), in image and thumbnail pixels.</summary>
		public DSFUserSetImageCropInfo GetUserSetImageCropInfo()
		{
			Size full = GetImageFullSize();
			Rectangle crop = ImageCropArea;
			Size thumb = ThumbnailSize;
			double scale = full.Width > 0 ? (double)thumb.Width / full.Width : 0;
			return new DSFUserSetImageCropInfo
			{
				IsImageCropped = PropertyData.ContainsKey(CropRectPropertyID),
				ImageCropArea = crop,
				FullviewSize = full,
				ThumbnailDisplayArea = new Rectangle((int)(crop.X * scale), (int)(crop.Y * scale), (int)(crop.Width * scale), (int)(crop.Height * scale)),
			};
		}

		/// <summary>The thumbnail area of the user's crop.</summary>
		public Rectangle GetThumbnailAreaFromUserSetImageCropInfo()
		{
			return GetUserSetImageCropInfo().ThumbnailDisplayArea;
		}

		/// <summary>The thumbnail area that the AF frames cover: the whole thumbnail, as there are none.</summary>
		public Rectangle GetThumbnailAreaFromAFFrameInfo()
		{
			return new Rectangle(Point.Empty, ThumbnailSize);
		}

		/// <summary>Resizing for the image server needs a deep-learning model: never for ordinary files.</summary>
		public uint CanDLResizeForImageServer(out bool showDialog)
		{
			showDialog = false;
			return DPPMWareErrorCode.InvalidParameter;
		}
	}
}
