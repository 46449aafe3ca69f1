using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View;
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
