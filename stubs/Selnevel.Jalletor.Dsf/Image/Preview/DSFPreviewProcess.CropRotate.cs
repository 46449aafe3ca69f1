// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) crop and rotate of a preview: the geometry of
// the image turned by the arbitrary angle (its bounding view), the default crop (the largest frame of
// the image's aspect inside the turned image), and the user's crop kept as the image's crop property,
// in pixels of the turned view. A fixed entry of the crop ratio list (2 and on) fits the crop to its aspect
// and keeps it while the crop is resized; the free entry (1) lets each edge move alone, and
// CropRotateAdjustRatio fits the crop once to a typed aspect. A crop process not yet developed is developed
// (fitted into the view) when it is turned.
using System;
using System.Drawing;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image.Preview
{
	public partial class DSFPreviewProcess
	{
		/// <summary>The crop ratio list's property ID (JalletorImageCropRatioList).</summary>
		private const uint CropRatioListPropertyID = 196865u;

		/// <summary>Width / height of the ratio list's entries by value: none for the circular crop (0) and the free aspect (1), then 1:1, 3:2, 4:3, 5:4, 7:5, 10:8, 16:9, 6:17, 2.4:1, 6.9:16.9, 35 mm and 24x36 film, 645, 6x6, 6x7 and 6x9 film.</summary>
		private static readonly double[] CropRatios = { 0, 0, 1, 3 / 2.0, 4 / 3.0, 5 / 4.0, 7 / 5.0, 10 / 8.0, 16 / 9.0, 6 / 17.0, 2.4, 6.9 / 16.9, 36 / 24.0, 36 / 24.0, 6 / 4.5, 1, 7 / 6.0, 9 / 6.0 };

		private double cropAngle;
		private Size cropImageViewSize;

		/// <summary>Size of the view the crop is drawn in.</summary>
		public void CropRotateNotifyImageViewSize(Size size)
		{
			cropImageViewSize = size;
		}

		/// <summary>The image's bounding size when turned by the angle (degrees).</summary>
		private Size RotatedViewSize(double angle)
		{
			Size size = GetImageFullSize();
			double rad = angle * Math.PI / 180.0;
			double c = Math.Abs(Math.Cos(rad)), s = Math.Abs(Math.Sin(rad));
			return new Size((int)Math.Round(size.Width * c + size.Height * s), (int)Math.Round(size.Width * s + size.Height * c));
		}

		/// <summary>The largest frame of the image's aspect inside the image turned by the angle, centred in its view.</summary>
		private Rectangle DefaultCropRect(double angle)
		{
			Size size = GetImageFullSize();
			Size view = RotatedViewSize(angle);
			if (size.Width <= 0 || size.Height <= 0)
			{
				return Rectangle.Empty;
			}
			double rad = angle * Math.PI / 180.0;
			double c = Math.Abs(Math.Cos(rad)), s = Math.Abs(Math.Sin(rad));
			double scale = Math.Min(size.Width / (size.Width * c + size.Height * s), size.Height / (size.Width * s + size.Height * c));
			int w = (int)Math.Floor(size.Width * scale), h = (int)Math.Floor(size.Height * scale);
			return new Rectangle((view.Width - w) / 2, (view.Height - h) / 2, w, h);
		}

		private bool TryGetUserCrop(out Rectangle rect)
		{
			rect = Rectangle.Empty;
			if (!PropertyData.ContainsKey(DSFImage.CropRectPropertyID) || DPPMWare.IsError(GetPropertyDataWithID(DSFImage.CropRectPropertyID, out JalletorRect crop)))
			{
				return false;
			}
			rect = new Rectangle(crop.point.x, crop.point.y, crop.size.width, crop.size.height);
			return true;
		}

		/// <summary>Turns the image by the angle: the view size, and whether the user's crop (kept inside the view) is set.</summary>
		public uint CropRotateProcessCropRotateImage(double arbitraryAngle, out Size viewSize, out bool isUserCrop)
		{
			if (preview == null)
			{
				CreatePreviewImage();
			}
			cropAngle = arbitraryAngle;
			viewSize = RotatedViewSize(arbitraryAngle);
			isUserCrop = TryGetUserCrop(out Rectangle crop);
			if (isUserCrop)
			{
				SetUserCrop(Clamp(crop, viewSize));
			}
			return viewSize.IsEmpty ? DPPMWareErrorCode.FileIO : DPPMWareErrorCode.NoError;
		}

		/// <summary>The turned view's size (the crop's pixels), its size fitted into the view the crop is drawn in, the crop (the user's, else the default) and whether it is the user's.</summary>
		public uint CropRotateGetCropRotateInfo(double arbitraryAngle, out Size viewSize, out Size rotViewSize, out Rectangle cropRect, out bool isUserCrop)
		{
			viewSize = RotatedViewSize(arbitraryAngle);
			CalculateImageFitRect(cropImageViewSize, viewSize, out rotViewSize, out double _);
			isUserCrop = TryGetUserCrop(out cropRect);
			if (!isUserCrop)
			{
				cropRect = DefaultCropRect(arbitraryAngle);
			}
			return viewSize.IsEmpty ? DPPMWareErrorCode.FileIO : DPPMWareErrorCode.NoError;
		}

		/// <summary>As above at the angle last turned to: the turned view's size.</summary>
		public uint CropRotateGetCropRotateInfo(out Size viewSize, out Rectangle cropRect, out bool isUserCrop)
		{
			return CropRotateGetCropRotateInfo(cropAngle, out viewSize, out _, out cropRect, out isUserCrop);
		}

		/// <summary>Moves the crop to the new position (its size kept), inside the view.</summary>
		public uint CropRotateAdjustXY(Rectangle oldRect, Rectangle newRect, out Rectangle rectOut)
		{
			rectOut = Clamp(new Rectangle(newRect.Location, oldRect.Size), RotatedViewSize(cropAngle));
			return SetUserCrop(rectOut);
		}

		/// <summary>Resizes the crop to the new rectangle inside the view, fitted about its centre to the list's fixed aspect when there is one
		/// (the crop unchanged, as when the list is set: the largest crop of that aspect about its centre); an uncropped image's unchanged whole crop stays uncropped.</summary>
		public uint CropRotateAdjustWH(Rectangle oldRect, Rectangle newRect, out Rectangle rectOut)
		{
			Size view = RotatedViewSize(cropAngle);
			if (newRect == oldRect && KeptRatio() > 0)
			{
				int cx = newRect.X + newRect.Width / 2, cy = newRect.Y + newRect.Height / 2;
				int hw = Math.Min(cx, view.Width - cx), hh = Math.Min(cy, view.Height - cy);
				newRect = new Rectangle(cx - hw, cy - hh, 2 * hw, 2 * hh);
			}
			rectOut = FitRatio(Clamp(newRect, view), KeptRatio(), 0.5, 0.5);
			if (!TryGetUserCrop(out _) && rectOut == DefaultCropRect(cropAngle))
			{
				return DPPMWareErrorCode.NoError;
			}
			return SetUserCrop(rectOut);
		}

		/// <summary>Fits the crop to the aspect x:y about its centre, inside the view.</summary>
		public uint CropRotateAdjustRatio(uint cropRatioList, double x, double y, Rectangle rect, out Rectangle rectOut)
		{
			rectOut = rect;
			if (x <= 0 || y <= 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			rectOut = FitRatio(Clamp(rect, RotatedViewSize(cropAngle)), x / y, 0.5, 0.5);
			return SetUserCrop(rectOut);
		}

		/// <summary>The crop spanned by the fixed corner and the mouse (both pixels inside it) within the view, in the list's fixed aspect from the fixed corner.</summary>
		public uint CropRotateAdjustPosition(Rectangle cropRect, Point fixedPoint, Point mousePoint, out Rectangle newCropRect)
		{
			var spanned = Rectangle.FromLTRB(Math.Min(fixedPoint.X, mousePoint.X), Math.Min(fixedPoint.Y, mousePoint.Y),
				Math.Max(fixedPoint.X, mousePoint.X) + 1, Math.Max(fixedPoint.Y, mousePoint.Y) + 1);
			spanned.Intersect(new Rectangle(Point.Empty, RotatedViewSize(cropAngle)));
			newCropRect = FitRatio(spanned, KeptRatio(), mousePoint.X < fixedPoint.X ? 1 : 0, mousePoint.Y < fixedPoint.Y ? 1 : 0);
			if (newCropRect.Width <= 0 || newCropRect.Height <= 0)
			{
				newCropRect = cropRect;
				return DPPMWareErrorCode.InvalidParameter;
			}
			return SetUserCrop(newCropRect);
		}

		/// <summary>Whether the point is inside the crop.</summary>
		public bool CropRotateCheckPosition(Point point, Rectangle cropRect)
		{
			return cropRect.Contains(point);
		}

		/// <summary>Width / height of the ratio list's fixed entry (0: none).</summary>
		private double KeptRatio()
		{
			GetPropertyDataWithID(CropRatioListPropertyID, out uint ratioList);
			return ratioList < CropRatios.Length ? CropRatios[ratioList] : 0;
		}

		/// <summary>The largest rectangle of the aspect (width / height; 0: the rectangle itself) inside the rectangle, its spare width and height shared out as alignX and alignY say (0: at the left or top).</summary>
		private static Rectangle FitRatio(Rectangle rect, double ratio, double alignX, double alignY)
		{
			if (ratio <= 0 || rect.Width <= 0 || rect.Height <= 0)
			{
				return rect;
			}
			int w = Math.Max(1, Math.Min(rect.Width, (int)Math.Round(rect.Height * ratio)));
			int h = Math.Max(1, Math.Min(rect.Height, (int)Math.Round(w / ratio)));
			return new Rectangle(rect.X + (int)Math.Round((rect.Width - w) * alignX), rect.Y + (int)Math.Round((rect.Height - h) * alignY), w, h);
		}

		private static Rectangle Clamp(Rectangle rect, Size view)
		{
			int w = Math.Max(1, Math.Min(rect.Width, view.Width));
			int h = Math.Max(1, Math.Min(rect.Height, view.Height));
			int x = Math.Max(0, Math.Min(rect.X, view.Width - w));
			int y = Math.Max(0, Math.Min(rect.Y, view.Height - h));
			return new Rectangle(x, y, w, h);
		}

		private uint SetUserCrop(Rectangle rect)
		{
			var crop = new JalletorRect();
			crop.point.x = rect.X;
			crop.point.y = rect.Y;
			crop.size.width = rect.Width;
			crop.size.height = rect.Height;
			return SetPropertyDataWithID(DSFImage.CropRectPropertyID, crop, true);
		}
	}
}
