using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The main window: the keys its status bar lets through to the focused image, and a folder dropped on it.
	/// </summary>
	[Collection("Settings")]
	public class StatusBarTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "status-bar-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void RatingKeyOnTheMainWindowRatesTheFocusedImage()
		{
			foreach (string name in new[] { "a.jpg", "b.jpg" })
			{
				ToolLaunchTests.SaveImage(Path.Combine(dir, name), Color.Gray, ImageFormat.Jpeg);
			}

			string focused = null;
			int rating = int.MinValue;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				// The keys as the window gets them (KeyPreview): DAPBaseForm's key handling, which asks
				// the status bar's image view whether the move and the rating are allowed.
				MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
				onKeyDown.Invoke(DAPMainWindow.Instance, new object[] { new KeyEventArgs(Keys.Home) });
				ToolLaunchTests.PumpUntil(() => controller.FocusThumbnail != null, 10);
				// The status bar's controls take the focused image's state (posted to the window).
				Application.DoEvents();
				focused = controller.FocusThumbnail?.Name;

				onKeyDown.Invoke(DAPMainWindow.Instance, new object[] { new KeyEventArgs(Keys.D3) });
				rating = controller.ThumbnailList.Find(i => i.Name == focused).Rating;
			});

			Assert.Equal("a.jpg", focused);
			Assert.Equal(3, rating);
		}

		[Fact]
		public void FolderDroppedOnTheMainWindowIsSelectedAndNamedInTheTitle()
		{
			string shown = Directory.CreateDirectory(Path.Combine(dir, "shown")).FullName;
			string dropped = Directory.CreateDirectory(Path.Combine(dir, "dropped")).FullName;
			foreach (string path in new[] { Path.Combine(shown, "a.jpg"), Path.Combine(dropped, "b.jpg") })
			{
				ToolLaunchTests.SaveImage(path, Color.Gray, ImageFormat.Jpeg);
			}

			string selected = null;
			string title = null;
			ToolLaunchTests.RunApp(shown, controller =>
			{
				// The drop as the window gets it from the desktop: a file drop of the folder.
				var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
				typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(DAPMainWindow.Instance, new object[] { drop });
				ToolLaunchTests.PumpUntil(() => DAPMainWindow.Instance.SelectedFolderNodePath == dropped, 10);
				selected = DAPMainWindow.Instance.SelectedFolderNodePath;
				title = DAPMainWindow.Instance.Text;
			});

			Assert.Equal(dropped, selected);
			Assert.Contains(dropped, title);
		}
	}
}
