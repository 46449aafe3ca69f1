using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// A rotate of the focused image through the App's own request (the Rotate Right item's), and its undo
	/// through the main window's Edit > Undo item.
	/// </summary>
	[Collection("Settings")]
	public class RotateTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rotate-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void RotateRightTurnsTheFocusedThumbnailAndUndoTurnsItBack()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "wide.jpg"), Color.Red, ImageFormat.Jpeg, 80, 40);

			Size before = Size.Empty, rotated = Size.Empty, undone = Size.Empty;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				DSFImage image = controller.ThumbnailList[0];
				controller.FocusThumbnailID = image.ThumbnailID;
				before = image.ThumbnailSize;

				controller.EventSetPropertyDataOrientation.Request(true);
				rotated = image.ThumbnailSize;

				ToolStripMenuItem undo = DAPMainWindow.Instance.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
					.SelectMany(top => top.DropDownItems.OfType<ToolStripMenuItem>()).First(item => item.Name == "menuItemUndo");
				// The item is enabled, by the rotate's property-changed notice, on the UI queue.
				ToolLaunchTests.PumpUntil(() => undo.Enabled, 10);
				undo.PerformClick();
				undone = image.ThumbnailSize;
			});

			Assert.True(before.Width > before.Height);
			Assert.Equal(new Size(before.Height, before.Width), rotated);
			Assert.Equal(before, undone);
		}
	}
}
