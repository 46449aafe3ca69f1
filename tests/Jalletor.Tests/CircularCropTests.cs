using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
using Selnevel.Jalletor.App.View.View.ToolPalette;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Jalletor.Tests
{
	/// <summary>
	/// The trim/rotate palette's circular crop, filled when its tab is chosen on the focused image; the
	/// preview and its crop frame in Select Adjust with that tab chosen; a ratio chosen from its list.
	/// </summary>
	[Collection("Settings")]
	public class CircularCropTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "circular-crop-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void TrimTabTakesTheCircularCropRadiusLimitFromTheImageSize()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "wide.jpg"), Color.Gray, ImageFormat.Jpeg, 360, 240);
			decimal maximum = 0, radius = 0;

			ToolLaunchTests.RunApp(dir, controller =>
			{
				DSFImage image = controller.ThumbnailList[0];
				controller.EventThumbnailSelectChanged.Request(image, 0u, new[] { image });
				// The tool palette's trim/rotate tab, chosen from the first tab as a click on it chooses it. The
				// layout an earlier run saved may keep the palette unshown: its tabs are made as when it is shown.
				DAPToolPaletteTrimRotateView view = DAPLayoutManager.Instance.ToolPaletteTrimRotateView;
				var tabs = (TabControl)view.Parent.Parent;
				Assert.NotEqual(IntPtr.Zero, tabs.Handle);
				tabs.SelectedIndex = 0;
				tabs.SelectedTab = (TabPage)view.Parent;
				var numeric = (NumericUpDown)typeof(DAPToolPaletteTrimRotateView).GetField("circularInfoRadiusNumeric", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
				ToolLaunchTests.PumpUntil(() => numeric.Maximum != 90, 10);
				maximum = numeric.Maximum;
				radius = numeric.Value;
			});

			// Half the diagonal of 360x240 (216.3), over the designer's 90; the image's circle (half its
			// shorter side) is then kept whole.
			Assert.Equal(216m, maximum);
			Assert.Equal(120m, radius);
		}

		/// <summary>
		/// In Select Adjust, choosing the trim tab keeps the 400x300 image drawn where it was fitted, and a
		/// drag on it draws the crop frame where the drag was.
		/// </summary>
		[Fact]
		public void TrimTabDrawsThePreviewFittedAndTheCropFrameOfADragWhereTheDragWas()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Gray, ImageFormat.Jpeg, 400, 300);
			Rectangle fitted = Rectangle.Empty, trimmed = Rectangle.Empty;
			bool leftEdge = false, topEdge = false;

			ToolLaunchTests.RunApp(dir, controller =>
			{
				DSFImage image = controller.ThumbnailList[0];
				DAPImage preview = OpenInSelectAdjust(controller, image);
				var info = (DAPOverlayInfo)typeof(DAPImage).GetField("overlayInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
				ToolLaunchTests.PumpUntil(() => info.ActualImageDrawRect.Width > 0 && preview.FindOverlay<DAPHiDefImageProgressIconOverlay>() == null, 10);
				fitted = info.ActualImageDrawRect;

				DAPToolPaletteTrimRotateView view = ChooseTrimTab(preview);
				trimmed = info.ActualImageDrawRect;

				// A drag over the middle of the image, as the window hands the mouse to the preview.
				var drag = new Rectangle(fitted.X + fitted.Width / 4, fitted.Y + fitted.Height / 4, fitted.Width / 2, fitted.Height / 2);
				Action<string, Point, MouseButtons> mouse = (name, point, button) => typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(preview, new object[] { new MouseEventArgs(button, 1, point.X, point.Y, 0) });
				mouse("OnMouseDown", drag.Location, MouseButtons.Left);
				mouse("OnMouseMove", new Point(drag.X + drag.Width / 2, drag.Y + drag.Height / 2), MouseButtons.Left);
				mouse("OnMouseMove", new Point(drag.Right, drag.Bottom), MouseButtons.Left);
				mouse("OnMouseUp", new Point(drag.Right, drag.Bottom), MouseButtons.Left);
				using (var bitmap = new Bitmap(preview.Width, preview.Height))
				{
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						((DAPCropOverlay)preview.FindOverlay<DAPCropOverlay>()).Draw(g, info);
					}
					// The frame's white border, within the rounding of the preview's scale from the drag's edges.
					Func<int, int, bool> white = (x, y) => bitmap.GetPixel(x, y).ToArgb() == Color.White.ToArgb();
					leftEdge = Enumerable.Range(drag.X - 3, 7).Any(x => white(x, drag.Y + drag.Height / 2));
					topEdge = Enumerable.Range(drag.Y - 3, 7).Any(y => white(drag.X + drag.Width / 2, y));
				}
			});

			// The image is drawn where it was fitted, and the frame is drawn along the drag's edges.
			Assert.Equal(fitted, trimmed);
			Assert.True(leftEdge && topEdge);
		}

		/// <summary>In Select Adjust with the trim tab chosen, 16:9 chosen in its ratio list makes the image's crop 16:9.</summary>
		[Fact]
		public void TrimTabRatioListFitsTheCropToTheChosenRatio()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Gray, ImageFormat.Jpeg, 400, 300);
			JalletorRect crop = default(JalletorRect);

			ToolLaunchTests.RunApp(dir, controller =>
			{
				DSFImage image = controller.ThumbnailList[0];
				DAPImage preview = OpenInSelectAdjust(controller, image);
				DAPToolPaletteTrimRotateView view = ChooseTrimTab(preview);

				// The list's 16:9 entry, chosen as a click on it chooses it.
				var ratio = (ComboBox)typeof(DAPToolPaletteTrimRotateView).GetField("ratioComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
				ratio.SelectedIndex = DAPComboBoxUtility.GetComboBoxItemIDIndex(ratio, (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito16_9).Value;
				image.GetPropertyDataWithID(0x00030100u, out crop);
			});

			// The list's value reaches the engine as the 16:9 ratio, so the crop is 16:9 and not the whole 400x300.
			Assert.InRange(crop.size.width / (double)crop.size.height, 16 / 9.0 * 0.98, 16 / 9.0 * 1.02);
		}

		/// <summary>
		/// In Select Adjust with the trim tab chosen and the image's crop in circular mode (its ratio list at
		/// Infinite), a drag from the circle's centre on the preview moves the centre with the drag.
		/// </summary>
		[Fact]
		public void TrimTabDragInsideTheCircleMovesItsCentre()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Gray, ImageFormat.Jpeg, 400, 300);
			JalletorCircularInfo circle = default(JalletorCircularInfo);

			ToolLaunchTests.RunApp(dir, controller =>
			{
				DSFImage image = controller.ThumbnailList[0];
				image.SetPropertyDataWithID(196865u, (uint)JalletorImageCropRatioList.Infinite);
				DAPImage preview = OpenInSelectAdjust(controller, image);
				var info = (DAPOverlayInfo)typeof(DAPImage).GetField("overlayInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
				ToolLaunchTests.PumpUntil(() => info.ActualImageDrawRect.Width > 0 && preview.FindOverlay<DAPHiDefImageProgressIconOverlay>() == null, 10);
				ChooseTrimTab(preview);

				// A drag from the image's centre, where the circle's centre starts, a quarter of the image right.
				Rectangle drawn = info.ActualImageDrawRect;
				var from = new Point(drawn.X + drawn.Width / 2, drawn.Y + drawn.Height / 2);
				var to = new Point(from.X + drawn.Width / 4, from.Y);
				Action<string, Point, MouseButtons> mouse = (name, point, button) => typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(preview, new object[] { new MouseEventArgs(button, 1, point.X, point.Y, 0) });
				mouse("OnMouseDown", from, MouseButtons.Left);
				mouse("OnMouseMove", to, MouseButtons.Left);
				mouse("OnMouseUp", to, MouseButtons.Left);
				image.GetPropertyDataWithID(0x00030103u, out circle);
			});

			// The centre starts at the image's centre (200, 150) and follows the drag.
			Assert.InRange(circle.x, 290, 310);
			Assert.InRange(circle.y, 145, 155);
		}

		/// <summary>Selects the image and shows it in Select Adjust: its preview.</summary>
		private static DAPImage OpenInSelectAdjust(DAPController controller, DSFImage image)
		{
			controller.EventThumbnailSelectChanged.Request(image, 0u, new[] { image });
			controller.EventContextMenuModeChanged.Request(DAPLayoutMode.SelectEdit);
			DAPImage preview = null;
			ToolLaunchTests.PumpUntil(() => (preview = SelectAdjustCloseTests.Descendants(DAPLayoutManager.Instance.ImageView).OfType<DAPImage>().FirstOrDefault()) != null, 10);
			return preview;
		}

		/// <summary>Chooses the tool palette's trim/rotate tab, as its tab's click does, once the preview shows the crop.</summary>
		private static DAPToolPaletteTrimRotateView ChooseTrimTab(DAPImage preview)
		{
			DAPToolPaletteTrimRotateView view = DAPLayoutManager.Instance.ToolPaletteTrimRotateView;
			var tabs = (TabControl)view.Parent.Parent;
			Assert.NotEqual(IntPtr.Zero, tabs.Handle);
			tabs.SelectedIndex = 0;
			tabs.SelectedTab = (TabPage)view.Parent;
			ToolLaunchTests.PumpUntil(() => (preview.FindOverlay<DAPCropOverlay>() as DAPCropOverlay)?.CropRectInPreview.Width > 0, 10);
			return view;
		}
	}
}
