// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) orientation of an image: a relative turn set under the
// orientation property turns the recipe's orientation (degrees clockwise, undoable); the thumbnail and the
// image's previews are then made again turned by it, and the App is told (property and image changed).
using System;
using System.Collections.Generic;
using System.Drawing;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		/// <summary>The preview processes made of this image (they develop its recipe).</summary>
		private readonly List<WeakReference<DSFPreviewProcess>> previewProcesses = new List<WeakReference<DSFPreviewProcess>>();

		/// <summary>The recipe's orientation in quarter turns clockwise (0-3).</summary>
		internal int OrientationQuarterTurns
		{
			get { return QuarterTurns(GetRecipeValue<double>("Orientation")); }
		}

		internal static int QuarterTurns(double? degrees)
		{
			return degrees.HasValue ? ((int)Math.Round(degrees.Value / 90.0) % 4 + 4) % 4 : 0;
		}

		/// <summary>The size turned by the quarter turns (width and height swap on an odd count).</summary>
		internal static Size TurnedSize(Size size, int quarterTurns)
		{
			return quarterTurns % 2 == 1 ? new Size(size.Height, size.Width) : size;
		}

		/// <summary>Turns the bitmap in place by the quarter turns clockwise.</summary>
		internal static void Turn(Bitmap bitmap, int quarterTurns)
		{
			switch (quarterTurns)
			{
				case 1: bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
				case 2: bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
				case 3: bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
			}
		}

		internal void AddPreviewProcess(DSFPreviewProcess process)
		{
			previewProcesses.RemoveAll(w => { DSFPreviewProcess p; return !w.TryGetTarget(out p) || p.IsDisposing; });
			previewProcesses.Add(new WeakReference<DSFPreviewProcess>(process));
		}

		/// <summary>
		/// The orientation property takes a relative turn (JalletorRelativeOrientation): it is added to the
		/// recipe's orientation, not kept as a value of its own.
		/// </summary>
		protected override void OnPropertyDataChanged(uint propertyID)
		{
			object code;
			if (propertyID != (uint)JalletorPropertyID.JALLETOR_MWPROP_ORIENTATION || !PropertyData.TryGetValue(propertyID, out code))
			{
				base.OnPropertyDataChanged(propertyID);
				return;
			}
			PropertyData.Remove(propertyID);
			int degrees = Equals(code, (uint)JalletorRelativeOrientation.JALLETOR_RELATIVE_ORIENTATION_90CW) ? 90 : 0;
			if (degrees == 0)
			{
				return;
			}
			PushUndo();
			SetRecipeValue("Orientation", (double)((OrientationQuarterTurns * 90 + degrees) % 360));
			OnOrientationChanged();
		}

		/// <summary>The thumbnail and the previews are made again turned, and the App is told.</summary>
		private void OnOrientationChanged()
		{
			Owner?.ImageOrientationChanged(this);
			foreach (WeakReference<DSFPreviewProcess> reference in previewProcesses.ToArray())
			{
				DSFPreviewProcess process;
				if (reference.TryGetTarget(out process) && !process.IsDisposing)
				{
					process.OrientationChanged();
				}
			}
		}
	}

	public partial class DSFImageListManager
	{
		/// <summary>An image's orientation changed: its properties, then its thumbnail made again.</summary>
		internal void ImageOrientationChanged(DSFImage image)
		{
			NotifyPropertyChangedThumbnail?.Invoke(image.ThumbnailID);
			CallImageChanged(new List<ulong> { image.ThumbnailID });
		}
	}
}
