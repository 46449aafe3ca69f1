using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// A tool palette's edit on the focused image, through the event the palettes raise
	/// (EventSetPropertyData): the value lands in the image's recipe and its preview is developed anew.
	/// </summary>
	[Collection("Settings")]
	public class PaletteEditTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "palette-edit-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void DigitalExposureSetOnTheFocusedImageBrightensItsDevelopedPreviewAndUndoRestoresIt()
		{
			using (var bitmap = new Bitmap(40, 30))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.FromArgb(60, 60, 60));
				}
				bitmap.Save(Path.Combine(dir, "grey.png"), ImageFormat.Png);
			}

			int before = -1, after = -1, undone = -1;
			double recipeValue = double.NaN;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				DSFImage image = controller.ThumbnailList[0];
				controller.EventThumbnailSelectChanged.Request(image, 0u, new[] { image });
				DSFPreviewProcess process;
				image.CreatePreviewProcess(out process);
				process.DevelopmentParameter.PreviewImageFit = false;
				process.DevelopmentParameter.PreviewImageRatio = 1f;
				process.CreatePreviewImage();
				before = Level(process);

				// The basic palette's digital exposure slider, released at +1 stop, on the focused image only.
				controller.EventSetPropertyData.Request(DSFConst.kEdsPropID_DigitalExposure, 1.0, false, false);
				image.GetPropertyDataWithID(DSFConst.kEdsPropID_DigitalExposure, out recipeValue);
				after = Level(process);

				image.Undo();
				undone = Level(process);
				process.Dispose();
			});

			Assert.Equal(1.0, recipeValue);
			Assert.InRange(before, 55, 65);
			Assert.InRange(after, 2 * before - 5, 2 * before + 5);
			Assert.Equal(before, undone);
		}

		/// <summary>The red level at the centre of the developed preview.</summary>
		private static int Level(DSFPreviewProcess process)
		{
			using (var target = new Bitmap(process.PreviewSize.Width, process.PreviewSize.Height))
			{
				using (Graphics g = Graphics.FromImage(target))
				{
					process.Draw(g, new Rectangle(Point.Empty, target.Size));
				}
				return target.GetPixel(target.Width / 2, target.Height / 2).R;
			}
		}
	}
}
