/*
 * Selects both images in a temp folder and asks the controller for the thumbnail context menu, as
 * a right click would. It then clicks the menu's Delete item once that item is enabled. The files
 * must leave the folder and turn up, by name, in new subfolders of the App's RecycleBin folder
 * under local application data. ThumbnailMenu reaches the menu through a private
 * DAPPreviewController field.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The thumbnail's right-click menu, asked for as the thumbnail view asks on a right click.
	/// </summary>
	[Collection("Settings")]
	public class ThumbnailContextMenuTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "thumb-menu-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void DeleteOnTwoSelectedImagesMovesBothToTheRecycleFolder()
		{
			string[] files = new[] { "a.jpg", "b.jpg" }.Select(name => Path.Combine(dir, name)).ToArray();
			foreach (string file in files)
			{
				ToolLaunchTests.SaveImage(file, Color.Gray, ImageFormat.Jpeg, 40, 30);
			}
			string recycle = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Jalletor", "RecycleBin");
			// Remembers the subfolders already in the recycle folder, so that only those the
			// delete adds are checked below.
			string[] before = Directory.Exists(recycle) ? Directory.GetDirectories(recycle) : new string[0];
			bool shown = false;

			ToolLaunchTests.RunApp(dir, controller =>
			{
				controller.EventChangeSpecialSelectThumbnail.Request(DAPThumbnailSpecialSelectType.SelectAll);
				controller.EventShowThumbnailContextMenu.Request(DAPLayoutManager.Instance.ThumbnailView, new Point(20, 20), true, Point.Empty);
				ContextMenuStrip menu = ThumbnailMenu(controller);
				shown = menu.Visible;
				// Searches the top-level items only.
				ToolStripMenuItem delete = menu.Items.Find("menuItemDeleteFile", false).OfType<ToolStripMenuItem>().First();
				// The items' enabled state follows the selection on the UI queue.
				ToolLaunchTests.PumpUntil(() => delete.Enabled, 10);
				delete.PerformClick();
			});

			Assert.True(shown);
			Assert.False(File.Exists(files[0]));
			Assert.False(File.Exists(files[1]));
			// Takes the file names inside the subfolders made since the snapshot, sorted for a
			// stable comparison.
			string[] moved = Directory.GetDirectories(recycle).Except(before).SelectMany(Directory.GetFiles).Select(Path.GetFileName).OrderBy(n => n).ToArray();
			Assert.Equal(new[] { "a.jpg", "b.jpg" }, moved);
		}

		/// <summary>The thumbnail menu (the variant over a thumbnail) that the preview controller built and shows.</summary>
		private static ContextMenuStrip ThumbnailMenu(DAPController controller)
		{
			FieldInfo field = typeof(DAPPreviewController).GetField("thumbnailContextMenuImage", BindingFlags.NonPublic | BindingFlags.Instance);
			// The field holds the strip together with its DAPContextMenu array, and only the strip
			// is needed.
			return ((Tuple<ContextMenuStrip, DAPContextMenu[]>)field.GetValue(controller.previewController)).Item1;
		}
	}
}
