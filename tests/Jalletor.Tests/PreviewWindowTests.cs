using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.Layout;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The preview windows of the main window's default layout (one window per image), opened and closed
	/// through the App's own request (a thumbnail's double click) and the window's close.
	/// </summary>
	[Collection("Settings")]
	public class PreviewWindowTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "preview-window-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void OpeningAPreviewListsOneWindowForTheImageAndClosingItEmptiesTheList()
		{
			foreach (string name in new[] { "a.jpg", "b.jpg" })
			{
				ToolLaunchTests.SaveImage(Path.Combine(dir, name), Color.SteelBlue, ImageFormat.Jpeg, 64, 48);
			}

			ulong focused = 0;
			ulong[] opened = null;
			int left = -1;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				// A double click on a thumbnail focuses it and asks for its preview window.
				focused = controller.ThumbnailList[1].ThumbnailID;
				controller.FocusThumbnailID = focused;
				controller.EventOpenPreviewWindow.Request();
				opened = DAPLayoutManager.Instance.PreviewWindowList.ConvertAll(w => w.ThumbnailID).ToArray();

				// Its window closed (the title bar's close button).
				DAPLayoutManager.Instance.PreviewWindowList[0].Close();
				left = DAPLayoutManager.Instance.AllSinglePreviewWindowList.Count;
			});

			Assert.Equal(new[] { focused }, opened);
			Assert.Equal(0, left);
		}

		[Fact]
		public void EnterOnTheSortFilterListWithNothingSelectedOpensNoPreview()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.SteelBlue, ImageFormat.Jpeg, 64, 48);

			int opened = -1;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				controller.ThumbnailList.ForEach(i => i.Selected = false);
				// Enter as the sort/filter palette's list gets it (its KeyDown)
				MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
				onKeyDown.Invoke(DAPLayoutManager.Instance.SortFilterView, new object[] { new KeyEventArgs(Keys.Return) });
				Application.DoEvents();
				opened = DAPLayoutManager.Instance.PreviewWindowList.Count;
			});

			Assert.Equal(0, opened);
		}
	}
}
