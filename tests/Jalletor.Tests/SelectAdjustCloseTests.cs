using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// Closing the main window from Select Adjust: its preview's controllers are released with the window.
	/// </summary>
	[Collection("Settings")]
	public class SelectAdjustCloseTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "select-adjust-close-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void ClosingFromSelectAdjustLeavesNoProcessingIconAnimatingOnThePreview()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Green, ImageFormat.Jpeg, 120, 90);
			DAPImage preview = null;
			bool developed = false;
			bool? iconLeft = null;

			ToolLaunchTests.RunApp(dir, controller =>
			{
				DSFImage image = controller.ThumbnailList[0];
				controller.EventThumbnailSelectChanged.Request(image, 0u, new[] { image });
				// The mode tab's request (DAPToolBarView.selectEditButton_Click).
				controller.EventContextMenuModeChanged.Request(DAPLayoutMode.SelectEdit);
				ToolLaunchTests.PumpUntil(() => (preview = Descendants(DAPLayoutManager.Instance.ImageView).OfType<DAPImage>().FirstOrDefault()) != null, 10);
				ToolLaunchTests.PumpUntil(() => preview.FindOverlay<DAPHiDefImageProgressIconOverlay>() == null, 10);
				developed = preview.FindOverlay<DAPHiDefImageProgressIconOverlay>() == null;
				// Seen after the App's own FormClosed handler, before the window's controls are disposed.
				DAPMainWindow.Instance.FormClosed += (sender, e) => iconLeft = preview.FindOverlay<DAPHiDefImageProgressIconOverlay>() != null;
			});

			Assert.True(developed);
			// The cleared preview's processing icon is gone when the window closes (left animating, its timer
			// would tick on the disposed preview and end the App with a NullReferenceException).
			Assert.False(iconLeft);
		}

		internal static Control[] Descendants(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();
		}
	}
}
