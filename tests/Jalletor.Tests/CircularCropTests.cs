using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ToolPalette;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The trim/rotate palette's circular crop, filled when its tab is chosen on the focused image.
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
	}
}
