using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Layout;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The arrow keys on the main window's thumbnail list.
	/// </summary>
	[Collection("Settings")]
	public class ThumbnailKeyTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "thumb-keys-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void RightArrowOnTheThumbnailListMovesTheFocusToTheNextImage()
		{
			foreach (string name in new[] { "a.jpg", "b.jpg", "c.jpg" })
			{
				ToolLaunchTests.SaveImage(Path.Combine(dir, name), Color.Gray, ImageFormat.Jpeg);
			}

			string first = null, next = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
				onKeyDown.Invoke(DAPMainWindow.Instance, new object[] { new KeyEventArgs(Keys.Home) });
				ToolLaunchTests.PumpUntil(() => controller.FocusThumbnail != null, 10);
				first = controller.FocusThumbnail?.Name;
				// The list takes the focus as a click on it gives it (its palette becomes the active one)
				DAPLayoutManager.Instance.ThumbnailView.Select();
				Application.DoEvents();

				// Right as the focused thumbnail view gets it (its KeyDown)
				onKeyDown.Invoke(DAPLayoutManager.Instance.ThumbnailView, new object[] { new KeyEventArgs(Keys.Right) });
				ToolLaunchTests.PumpUntil(() => controller.FocusThumbnail?.Name != first, 10);
				next = controller.FocusThumbnail?.Name;
			});

			Assert.Equal("a.jpg", first);
			Assert.Equal("b.jpg", next);
		}
	}
}
