using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.View.Folder;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// File > Save As... (Ctrl+Shift+S) of a PNG and of a TIFF, and Refresh (F5) of the folder tree, sent to the main
	/// window as from the keyboard: the files are written, a folder made meanwhile shows, the App goes on. Save As
	/// clicked in the menu leaves the keyboard focus where it was.
	/// </summary>
	[Collection("Settings")]
	public class SaveAsRefreshTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "save-refresh-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>The key as the main window gets it from the keyboard: the window's own command-key processing (its menus).</summary>
		private static void PressKey(Keys keys)
		{
			var msg = new Message { HWnd = DAPMainWindow.Instance.Handle, Msg = 0x0100, WParam = (IntPtr)(keys & Keys.KeyCode) };
			Assert.True((bool)typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(DAPMainWindow.Instance, new object[] { msg, keys }));
		}

		[Fact]
		public void SaveAsWritesAPngAndATiff()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.png"), Color.Red, ImageFormat.Png);
			ToolLaunchTests.SaveImage(Path.Combine(dir, "b.tif"), Color.Blue, ImageFormat.Tiff);
			string saved = Directory.CreateDirectory(Path.Combine(dir, "saved")).FullName;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				// The save dialog proposes each image's name in the folder saved to last.
				Settings.Default.OpenSaveFileDialogInitialDirectoryJ = saved;
				PressKey(Keys.Control | Keys.A);
				ToolLaunchTests.PumpUntil(() => controller.EventGetSelectedThumbnailList.Request().Length == 2, 5);
				PressKey(Keys.Control | Keys.Shift | Keys.S);
			});
			using (var png = new Bitmap(Path.Combine(saved, "a.png")))
			using (var tif = new Bitmap(Path.Combine(saved, "b.tif")))
			{
				Assert.Equal(Color.Red.ToArgb(), png.GetPixel(40, 30).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), tif.GetPixel(40, 30).ToArgb());
			}
		}

		[Fact]
		public void TheFolderTreeKeepsTheKeysAfterSaveAsFromTheMenu()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.png"), Color.Red, ImageFormat.Png);
			string saved = Directory.CreateDirectory(Path.Combine(dir, "saved")).FullName;
			bool focused = false;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				Settings.Default.OpenSaveFileDialogInitialDirectoryJ = saved;
				Control tree = SelectAdjustCloseTests.Descendants(DAPMainWindow.Instance).OfType<DAPFolderView>().Single().FolderTreeView;
				tree.Focus();
				// File > Save As... clicked in the menu bar, with no window manager to make the save dialog active
				DAPMainWindow.Instance.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(top => top.DropDownItems.OfType<ToolStripItem>())
					.First(i => i.Name == "menuItemSaveAs").PerformClick();
				focused = tree.Focused;
			});
			Assert.True(File.Exists(Path.Combine(saved, "a.png")));
			Assert.True(focused);
		}

		[Fact]
		public void RefreshShowsAFolderMadeMeanwhileAndKeepsTheFolderSelected()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Gray, ImageFormat.Jpeg);
			string made = Path.Combine(dir, "made");
			TreeNode selected = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				TreeView tree = controller.EventGetRootFolderNode.Request().TreeView;
				ToolLaunchTests.PumpUntil(() => tree.SelectedNode != null && tree.SelectedNode.IsExpanded, 5);
				Directory.CreateDirectory(made);
				PressKey(Keys.F5);
				selected = tree.SelectedNode;
			});
			Assert.Equal(dir, selected.Name);
			Assert.True(selected.Nodes.ContainsKey(made));
		}
	}
}
