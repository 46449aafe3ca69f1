using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.View.Collection;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// Collections in the main window: images added to a collection are the list when the collection is chosen, as
	/// the collection view and the Select Collection menu choose it.
	/// </summary>
	[Collection("Settings")]
	public class CollectionTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "collection-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private string MakeImage(string name)
		{
			string path = Path.Combine(dir, name);
			ToolLaunchTests.SaveImage(path, Color.Gray, ImageFormat.Jpeg, 16, 12);
			return path;
		}

		[Fact]
		public void TwoImagesAddedToACollectionAreListedWhenItIsSelected()
		{
			string a = MakeImage("a.jpg");
			MakeImage("b.jpg");
			string c = MakeImage("c.jpg");
			// The collections outlast the App (the engine's data folder): a name of this run's own.
			string name = "Picks " + Guid.NewGuid().ToString("N");
			string[] listed = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				try
				{
					Assert.True(controller.EventAddCollection.Request(name));
					// Two of the folder's images, added as the Add to Collection menu item adds them.
					Assert.True(controller.EventAddFilesCollection.Request(name, new[] { a, c }));
					controller.EventCountCollectionItem.Request(name);

					// Chosen in the collection view (or the Select Collection menu).
					controller.EventChangeSelectedCollection.Request(name);
					listed = controller.ThumbnailList.Select(i => i.Name).OrderBy(n => n).ToArray();
					Assert.True(controller.IsCollectionSelected);
				}
				finally
				{
					controller.EventDeleteSelectedCollection.Request(name);
				}
			});

			Assert.Equal(new[] { "a.jpg", "c.jpg" }, listed);
		}

		[Fact]
		public void ANameTypedInTheCollectionPaneIsTheNameAndNoShortcut()
		{
			string[] images = { MakeImage("a.jpg"), MakeImage("renamed3.jpg") };
			string[] names = null;
			int selected = -1;
			bool renameDialog = false;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				controller.EventDeleteSelectedCollection.Request("Trip");
				// A Rename File dialog that "r" opens is closed at once (it is modal)
				var guard = new Timer { Interval = 100 };
				guard.Tick += (sender, e) => Application.OpenForms.OfType<DAPRenameDlg>().ToList().ForEach(dlg => { renameDialog = true; dlg.Close(); });
				guard.Start();
				try
				{
					var view = SelectAdjustCloseTests.Descendants(DAPMainWindow.Instance).OfType<DAPCollectionView>().Single();
					var flags = BindingFlags.NonPublic | BindingFlags.Instance;
					// New Collection on the pane's right-click menu opens its name's edit box
					((ToolStripMenuItem)typeof(DAPCollectionView).GetField("menuItemNewCollection", flags).GetValue(view)).PerformClick();
					Application.DoEvents();
					// The list's edit box (Mono's ListView keeps it on its item area)
					object list = typeof(DAPCollectionView).GetField("collectionListView", flags).GetValue(view);
					object items = typeof(ListView).GetField("item_control", flags).GetValue(list);
					var box = (TextBox)items.GetType().GetField("edit_text_box", flags).GetValue(items);

					// Keys as the message loop hands them to the box: its command keys, then the box's own window
					// (the window's key preview, the key, its character)
					Action<string> type = keys =>
					{
						foreach (char key in keys)
						{
							Message down = Message.Create(box.Handle, 0x0100, (IntPtr)char.ToUpper(key), IntPtr.Zero);
							if (!box.PreProcessMessage(ref down))
							{
								box.WindowTarget.OnMessage(ref down);
								Message ch = Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero);
								box.WindowTarget.OnMessage(ref ch);
							}
							Application.DoEvents();
						}
					};
					type("Trip");
					// Ctrl+A as the window's command keys get it from the box
					object[] args = { Message.Create(box.Handle, 0x0100, (IntPtr)Keys.A, IntPtr.Zero), Keys.Control | Keys.A };
					typeof(Control).GetMethod("ProcessCmdKey", flags).Invoke(box, args);
					Application.DoEvents();
					selected = controller.EventGetSelectedThumbnailList.Request().Length;
					type("\r");
					ToolLaunchTests.PumpUntil(() => controller.EventGetCollectionNameList.Request().Contains("Trip"), 5);
					names = controller.EventGetCollectionNameList.Request();
				}
				finally
				{
					guard.Stop();
					controller.EventDeleteSelectedCollection.Request("Trip");
				}
			});

			Assert.False(renameDialog);
			Assert.Contains("Trip", names);
			Assert.True(images.All(File.Exists));
			Assert.True(selected < images.Length);
		}

		[Fact]
		public void DeleteCollectionMenuListsAUserCollectionButNotTheCloudCollection()
		{
			MakeImage("a.jpg");
			string name = "Picks " + Guid.NewGuid().ToString("N");
			string[] listed = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				try
				{
					Assert.True(controller.EventAddCollection.Request(name));
					// File > Delete Collection, as the menu bar holds it.
					var menu = (ToolStripMenuItem)((ToolStripMenuItem)DAPMainWindow.Instance.MainMenuStrip.Items["menuItemFile"]).DropDownItems["menuItemDeleteCollection"];
					listed = menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
				}
				finally
				{
					controller.EventDeleteSelectedCollection.Request(name);
				}
			});

			Assert.Contains(name, listed);
			Assert.DoesNotContain("Cloud", listed);
		}
	}
}
