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
using Selnevel.Jalletor.App.View.View.Thumbnail;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The thumbnail's right-click menu, as the thumbnail view asks for it on a right click.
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
				using (var bitmap = new Bitmap(40, 30))
				{
					bitmap.Save(file, ImageFormat.Jpeg);
				}
			}
			string recycle = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Jalletor", "RecycleBin");
			string[] before = Directory.Exists(recycle) ? Directory.GetDirectories(recycle) : new string[0];
			string state = null;

			ToolLaunchTests.RunApp(dir, controller =>
			{
				DAPThumbnailView view = DAPLayoutManager.Instance.ThumbnailView;
				controller.EventChangeSpecialSelectThumbnail.Request(DAPThumbnailSpecialSelectType.SelectAll);
				controller.EventShowThumbnailContextMenu.Request(view, new Point(20, 20), true, Point.Empty);
				ContextMenuStrip menu = ShownThumbnailMenu(controller);
				ToolStripMenuItem delete = menu.Items.Find("menuItemDeleteFile", false).OfType<ToolStripMenuItem>().First();
				state = string.Join(",", controller.EventGetApplyTargetImageList.Request(true, true, true).Select(i => i.Name)) + " shown=" + menu.Visible + " enabled=" + delete.Enabled;
				var mgr = typeof(DAPContextMenu).GetField("menuItemDisableManager", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
				var dict = (System.Collections.IDictionary)mgr.GetType().GetField("DisableTargetDictionary", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mgr);
				foreach (System.Collections.DictionaryEntry e in dict)
				{
					var items = (System.Collections.IList)e.Value.GetType().GetProperty("TargetItems").GetValue(e.Value);
					if (items.Contains(delete))
					{
						var st = (Selnevel.Jalletor.Common.Utility.JALLETORFlag)e.Value.GetType().GetProperty("TargetDisableState").GetValue(e.Value);
						foreach (var f in typeof(Selnevel.Jalletor.App.DAPTargetDisableConditions).GetFields())
							if (!(st & (Selnevel.Jalletor.Common.Utility.JALLETORFlag)f.GetValue(null)).IsEmpty) state += " " + f.Name;
					}
				}
				delete.PerformClick();
			});

			Assert.Equal("a.jpg,b.jpg shown=True enabled=True", state);
			Assert.False(File.Exists(files[0]));
			Assert.False(File.Exists(files[1]));
			string[] moved = Directory.GetDirectories(recycle).Except(before).SelectMany(Directory.GetFiles).Select(Path.GetFileName).OrderBy(n => n).ToArray();
			Assert.Equal(new[] { "a.jpg", "b.jpg" }, moved);
		}

		/// <summary>The thumbnail menu (image variant) that the preview controller built and shows.</summary>
		private static ContextMenuStrip ShownThumbnailMenu(DAPController controller)
		{
			DAPPreviewController preview = controller.previewController;
			var menu = (Tuple<ContextMenuStrip, DAPContextMenu[]>)typeof(DAPPreviewController).GetField("thumbnailContextMenuImage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
			return menu.Item1;
		}
	}
}
