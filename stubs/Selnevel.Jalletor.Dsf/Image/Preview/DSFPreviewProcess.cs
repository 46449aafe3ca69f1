// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) preview process: develops its image (an ordinary
// image file) for the preview window at the scale the development parameter asks, draws it, and keeps
// the crop and copy-stamp edits of the image.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Common;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image.Preview
{
	public partial class DSFPreviewProcess : DSFImageObject
	{
		private Bitmap source;
		private Bitmap preview;
		private readonly List<Tuple<Point, Point>> copyStamps = new List<Tuple<Point, Point>>();
		private readonly Stack<Tuple<Point, Point>> copyStampRedo = new Stack<Tuple<Point, Point>>();
		private int getPropertySyncDepth;

		internal DSFPreviewProcess(DSFImage parent) : base(parent.FullName)
		{
			ParentImage = parent;
			PropertyData = parent.PropertyData;
			RecipeValues = parent.RecipeValues;
			DevelopmentParameter = new DSFPreviewDevelopParam(JALLETORSplitPaddingType.SPLIT_NONE, 0, Size.Empty);
			parent.PropertyChanged += ParentPropertyChanged;
		}

		/// <summary>
		/// The image's recipe changed (an edit, undo, redo): the preview takes the image's values and, once
		/// developed, is developed again with them. The "before" copy of a comparison keeps its own.
		/// </summary>
		private void ParentPropertyChanged(DSFImage image)
		{
			if (IsBeforeEdit || IsDisposing)
			{
				return;
			}
			PropertyData = image.PropertyData;
			RecipeValues = image.RecipeValues;
			EventPreviewPropertyChanged.Raise(image.ThumbnailID);
			if (preview != null && !DPPMWare.IsError(CreatePreviewImage()))
			{
				EventPreviewImageChanged.Raise(image.ThumbnailID);
			}
		}

		/// <summary>The image this preview develops.</summary>
		public DSFImage ParentImage { get; private set; }

		/// <summary>What the next preview renders (fit or ratio, displayed area).</summary>
		public DSFPreviewDevelopParam DevelopmentParameter { get; set; }

		public DSFPreviewProcessType ProcessType { get; set; } = DSFPreviewProcessType.Normal;

		public bool IsDisposing { get; private set; }
		public bool IsHDRSupport { get; set; }
		public bool IsValidConvertedToSDRMessage { get; set; }

		/// <summary>Ordinary image files are SDR: nothing is converted.</summary>
		public bool IsConvertedToSDR
		{
			get { return false; }
		}

		public bool? HasPBRCache
		{
			get { return false; }
		}

		/// <summary>Asked before background work whether the preview is on screen.</summary>
		public event Func<bool> IsPreviewVisible;

		public DSFEventNotify<ulong> EventPreviewReadyProperty { get; } = new DSFEventNotify<ulong>();
		public DSFEventNotify<ulong> EventPreviewPropertyChanged { get; } = new DSFEventNotify<ulong>();
		public DSFEventNotify<ulong> EventPreviewImageChanged { get; } = new DSFEventNotify<ulong>();
		public DSFEventNotify<DSFDevelopQuality, bool> EventPreviewReadyImage { get; } = new DSFEventNotify<DSFDevelopQuality, bool>();
		public DSFEventNotifyAction EventPreviewReadyImageEX { get; } = new DSFEventNotifyAction();
		public DSFEventNotifyAction EventUpdateIsHDRSupport { get; } = new DSFEventNotifyAction();
		public DSFEventNotifyAction EventPreviewSetupCompleted { get; } = new DSFEventNotifyAction();
		public DSFEventNotifyAction EventPreviewSetScrollImageEX { get; } = new DSFEventNotifyAction();
		public DSFEventNotify<DSFDevelopQuality, Bitmap, Bitmap> EventPreviewSetScrollImage { get; } = new DSFEventNotify<DSFDevelopQuality, Bitmap, Bitmap>();

		public uint GetThumbnailID(out ulong thumbnailID)
		{
			thumbnailID = ParentImage.ThumbnailID;
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Whether a developed preview is there.</summary>
		public bool HasPreview
		{
			get { return preview != null; }
		}

		/// <summary>The whole image, as read from the file.</summary>
		public Rectangle OriginalImageRect
		{
			get { return new Rectangle(Point.Empty, GetImageFullSize()); }
		}

		private Size GetImageFullSize()
		{
			return FullViewSize;
		}

		/// <summary>Size of the developed preview (the image at the asked ratio, or fitted).</summary>
		public Size PreviewSize
		{
			get { return preview != null ? preview.Size : Size.Empty; }
		}

		/// <summary>The file's properties have been read (RequestParseFile): tells that the preview can be developed.</summary>
		protected override void OnPropertyReady()
		{
			EventPreviewReadyProperty.Raise(ParentImage.ThumbnailID);
		}

		/// <summary>The properties already read were asked for again: tells again that the preview can be developed.</summary>
		protected override void OnPropertyRequestedAgain()
		{
			EventPreviewReadyProperty.Raise(ParentImage.ThumbnailID);
		}

		/// <summary>Reads the file, then tells that the preview is set up (its properties were told ready by RequestParseFile).</summary>
		public uint RequestPreviewSetup()
		{
			uint ret = LoadSource();
			EventPreviewSetupCompleted.Raise();
			return ret;
		}

		public uint RequestAdditionalPreviewSetup(int kind)
		{
			return LoadSource();
		}

		private uint LoadSource()
		{
			if (source != null)
			{
				return DPPMWareErrorCode.NoError;
			}
			if (!IsSupportedFile || !File.Exists(FullName))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			try
			{
				using (var stream = new FileStream(FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (var image = System.Drawing.Image.FromStream(stream))
				{
					source = new Bitmap(image);
				}
				return DPPMWareErrorCode.NoError;
			}
			catch (Exception e) when (e is ArgumentException || e is IOException || e is OutOfMemoryException || e is UnauthorizedAccessException)
			{
				return DPPMWareErrorCode.FileIO;
			}
		}

		/// <summary>
		/// Develops the preview: the image fitted into the display size (PreviewImageFit) or at
		/// PreviewImageRatio, then raises EventPreviewReadyImage.
		/// </summary>
		public uint CreatePreviewImage()
		{
			previewCancelRequested = false;
			uint ret = LoadSource();
			if (DPPMWare.IsError(ret))
			{
				return ret;
			}
			TurnSourceToOrientation();
			DSFPreviewDevelopParam param = DevelopmentParameter;
			Size size;
			double ratio;
			if (param.PreviewImageFit && !param.PreviewDisplayRect.Size.IsEmpty)
			{
				GetImageFitRatio(param.PreviewDisplayRect.Size, out size, out ratio);
			}
			else
			{
				ratio = param.PreviewImageRatio > 0 ? param.PreviewImageRatio : 1.0;
				size = new Size(Math.Max(1, (int)Math.Round(source.Width * ratio)), Math.Max(1, (int)Math.Round(source.Height * ratio)));
			}
			if (previewCancelRequested)
			{
				return DPPMWareErrorCode.Canceled;
			}
			var bitmap = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (var attributes = new System.Drawing.Imaging.ImageAttributes())
			{
				// The recipe's brightness, as a RAW movie frame is developed: each full stop doubles the level.
				double exposure;
				GetPropertyDataWithID(DSFConst.kEdsPropID_DigitalExposure, out exposure);
				float gain = (float)Math.Pow(2.0, exposure);
				attributes.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(new[]
				{
					new[] { gain, 0f, 0f, 0f, 0f }, new[] { 0f, gain, 0f, 0f, 0f }, new[] { 0f, 0f, gain, 0f, 0f },
					new[] { 0f, 0f, 0f, 1f, 0f }, new[] { 0f, 0f, 0f, 0f, 1f },
				}));
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(source, new Rectangle(Point.Empty, size), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
				foreach (var stamp in copyStamps)
				{
					CopyStampDraw(g, stamp, ratio);
				}
			}
			MarkHighlightShadow(bitmap);
			if (previewCancelRequested)
			{
				bitmap.Dispose();
				return DPPMWareErrorCode.Canceled;
			}
			preview?.Dispose();
			preview = bitmap;
			EventPreviewReadyImage.Raise(DSFDevelopQuality.DSF_DP_QUALITY_AUTO, false);
			EventPreviewReadyImageEX.Raise();
			ParentImage.Owner?.ReadyYRGBHistogram(ParentImage);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The size the image takes fitted into the area, and the scale of that fit.</summary>
		public uint GetImageFitRatio(Size area, out Size fitSize, out double ratio)
		{
			Size full = GetImageFullSize();
			return CalculateImageFitRect(area, full, out fitSize, out ratio);
		}

		private static uint CalculateImageFitRect(Size area, Size image, out Size fitSize, out double ratio)
		{
			if (image.Width <= 0 || image.Height <= 0 || area.Width <= 0 || area.Height <= 0)
			{
				fitSize = Size.Empty;
				ratio = 0;
				return DPPMWareErrorCode.InvalidParameter;
			}
			ratio = Math.Min((double)area.Width / image.Width, (double)area.Height / image.Height);
			fitSize = new Size(Math.Max(1, (int)(image.Width * ratio)), Math.Max(1, (int)(image.Height * ratio)));
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The rectangle (centred in the area) that an image of the given size takes fitted, and the scale.</summary>
		public uint CalculateImageFitRect(Size area, Size image, out Rectangle fitRect, out double ratio)
		{
			Size fit;
			uint ret = CalculateImageFitRect(area, image, out fit, out ratio);
			fitRect = new Rectangle((area.Width - fit.Width) / 2, (area.Height - fit.Height) / 2, fit.Width, fit.Height);
			return ret;
		}

		/// <summary>Draws the preview into the rectangle.</summary>
		public uint Draw(Graphics g, Rectangle rect)
		{
			if (preview == null)
			{
				return DPPMWareErrorCode.PropertyUnavailable;
			}
			g.DrawImage(preview, rect);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Draws the preview shifted by a scroll: the part still on screen comes from the given image.</summary>
		public uint PartialDraw(Graphics g, Rectangle rect, Bitmap dyImage, Bitmap dxImage, Bitmap image)
		{
			Bitmap from = image ?? preview;
			if (from == null)
			{
				return DPPMWareErrorCode.PropertyUnavailable;
			}
			g.DrawImage(from, rect);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Colour management is not done by the stand-in: the profile path is kept.</summary>
		public uint ChangeColorProfileInfo(string monitorProfilePath, bool developImage)
		{
			MonitorProfilePath = monitorProfilePath;
			return developImage ? CreatePreviewImage() : DPPMWareErrorCode.NoError;
		}

		internal string MonitorProfilePath { get; private set; }

		public void EnterGetPropertySyncMode()
		{
			getPropertySyncDepth++;
		}

		public void LeaveGetPropertySyncMode()
		{
			if (getPropertySyncDepth > 0)
			{
				getPropertySyncDepth--;
			}
		}

		/// <summary>A new preview process of the same image (the "before" image of a comparison).</summary>
		public uint CopyPreviewProcess(out DSFPreviewProcess process)
		{
			process = new DSFPreviewProcess(ParentImage);
			process.PropertyData = new Dictionary<uint, object>(PropertyData);
			process.RecipeValues = new Dictionary<string, object>(RecipeValues);
			process.DevelopmentParameter = DevelopmentParameter;
			process.ProcessType = ProcessType;
			process.IsBeforeEdit = true;
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Whether this is the "before" copy of a comparison (made by CopyPreviewProcess).</summary>
		public bool IsBeforeEdit { get; private set; }

		public uint GetRecipe(out DSFRecipe recipe)
		{
			recipe = DSFRecipe.FromValues(RecipeValues, PropertyData);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The colour of the image at the point (image pixels).</summary>
		public uint GetFullviewRGB(Point point, out JalletorRGB rgb)
		{
			rgb = new JalletorRGB();
			if (DPPMWare.IsError(LoadSource()) || point.X < 0 || point.Y < 0 || point.X >= source.Width || point.Y >= source.Height)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			Color c = source.GetPixel(point.X, point.Y);
			rgb.R = c.R;
			rgb.G = c.G;
			rgb.B = c.B;
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>A click on the developed preview (isPreview) in the file's pixels: scaled by the preview's ratio.</summary>
		internal override Point ClickPointToImage(Point clickPoint, bool isPreview)
		{
			Size full = GetImageFullSize();
			if (!isPreview || preview == null || preview.Width <= 0 || preview.Height <= 0 || full.IsEmpty)
			{
				return clickPoint;
			}
			return new Point((int)((long)clickPoint.X * full.Width / preview.Width), (int)((long)clickPoint.Y * full.Height / preview.Height));
		}

		// ---- copy stamp: copies a circle of the image from a source point to a destination point ----

		private int copyStampRadius = 20;

		public uint CopyStampSetMask(bool useBrush, int radius)
		{
			copyStampRadius = Math.Max(1, radius);
			return DPPMWareErrorCode.NoError;
		}

		public uint CopyStampSetMaskEx(bool useBrush, int radius, int feather)
		{
			return CopyStampSetMask(useBrush, radius);
		}

		public uint CopyStampApply(Point src, Point dst)
		{
			copyStamps.Add(Tuple.Create(src, dst));
			copyStampRedo.Clear();
			return CreatePreviewImage();
		}

		public uint CopyStampApplyLine(Point dst, Point dstInPreview)
		{
			if (copyStamps.Count == 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			var last = copyStamps[copyStamps.Count - 1];
			return CopyStampApply(new Point(last.Item1.X + dst.X - last.Item2.X, last.Item1.Y + dst.Y - last.Item2.Y), dst);
		}

		/// <summary>Dust reduction copies the neighbouring area (to the left, light or strong) onto the point.</summary>
		public uint CopyStampApplyDustReduction(bool light, Point dst)
		{
			int offset = copyStampRadius * (light ? 2 : 3);
			return CopyStampApply(new Point(dst.X - offset, dst.Y), dst);
		}

		public uint CopyStampUndo()
		{
			if (copyStamps.Count == 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			copyStampRedo.Push(copyStamps[copyStamps.Count - 1]);
			copyStamps.RemoveAt(copyStamps.Count - 1);
			return CreatePreviewImage();
		}

		public uint CopyStampRedo()
		{
			if (copyStampRedo.Count == 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			copyStamps.Add(copyStampRedo.Pop());
			return CreatePreviewImage();
		}

		public uint CopyStampRevert()
		{
			copyStamps.Clear();
			copyStampRedo.Clear();
			return CreatePreviewImage();
		}

		/// <summary>Keeps the stamps in the image's recipe.</summary>
		public uint CopyStampCommit()
		{
			SetRecipeValue("CopyStampData", copyStamps.Count > 0 ? (object)1 : null);
			return DPPMWareErrorCode.NoError;
		}

		public uint CopyStampApplyAll()
		{
			return CopyStampCommit();
		}

		public uint CopyStampGetCapability(out bool existsSrcPoint, out bool existsTaskTop, out bool existsTaskRight, out bool existsTaskBottom, out bool existsTaskLeft)
		{
			existsSrcPoint = copyStamps.Count > 0;
			existsTaskTop = copyStamps.Count > 0;
			existsTaskRight = copyStampRedo.Count > 0;
			existsTaskBottom = copyStamps.Count > 0;
			existsTaskLeft = copyStamps.Count > 0;
			return DPPMWareErrorCode.NoError;
		}

		private void CopyStampDraw(Graphics g, Tuple<Point, Point> stamp, double ratio)
		{
			int r = copyStampRadius;
			var srcRect = new Rectangle(stamp.Item1.X - r, stamp.Item1.Y - r, r * 2, r * 2);
			var dstRect = new RectangleF((float)((stamp.Item2.X - r) * ratio), (float)((stamp.Item2.Y - r) * ratio), (float)(r * 2 * ratio), (float)(r * 2 * ratio));
			using (var path = new GraphicsPath())
			{
				path.AddEllipse(dstRect);
				Region old = g.Clip;
				g.SetClip(path);
				g.DrawImage(source, dstRect, srcRect, GraphicsUnit.Pixel);
				g.Clip = old;
			}
		}

		/// <summary>Layers: an ordinary image file has one.</summary>
		public uint GetLayerCount(out IntPtr count)
		{
			count = new IntPtr(1);
			return DPPMWareErrorCode.NoError;
		}

		public uint SelectLayer(uint index)
		{
			return index == 0u ? DPPMWareErrorCode.NoError : DPPMWareErrorCode.InvalidParameter;
		}

		public override void Dispose()
		{
			IsDisposing = true;
			ParentImage.PropertyChanged -= ParentPropertyChanged;
			preview?.Dispose();
			preview = null;
			source?.Dispose();
			source = null;
			base.Dispose();
		}
	}
}
