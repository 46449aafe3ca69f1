using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The layer count of the image in Select Adjust's preview, as the preview controller asks its image views
	/// for it: written where the caller points.
	/// </summary>
	[Collection("Settings")]
	public class LayerCountTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "layer-count-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void TheLayerCountOfTheImageInSelectAdjustsPreviewReachesTheCaller()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Green, ImageFormat.Jpeg, 120, 90);
			long count = -1;

			ToolLaunchTests.RunApp(dir, controller =>
			{
				DSFImage image = controller.ThumbnailList[0];
				controller.EventThumbnailSelectChanged.Request(image, 0u, new[] { image });
				// The mode tab's request (DAPToolBarView.selectEditButton_Click).
				controller.EventContextMenuModeChanged.Request(DAPLayoutMode.SelectEdit);
				ToolLaunchTests.PumpUntil(() => SelectAdjustCloseTests.Descendants(DAPLayoutManager.Instance.ImageView).OfType<DAPImage>().Any(), 10);
				var viewControllers = (DAPImageViewController[])typeof(DAPPreviewController).GetMethod("GetAllImageViewControllers", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controller.previewController, null);
				IntPtr buffer = Marshal.AllocHGlobal(IntPtr.Size);
				try
				{
					Marshal.WriteIntPtr(buffer, IntPtr.Zero);
					viewControllers.Single().GetLayerCount(buffer);
					count = Marshal.ReadIntPtr(buffer).ToInt64();
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			});

			// An ordinary image file has one layer.
			Assert.Equal(1, count);
		}
	}
}
