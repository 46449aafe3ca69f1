/*
 * Writes three PNGs of different sizes, runs the App on them and drives the sort/filter bar's
 * sort-key button through private members reached by reflection. A click opens the combo box's
 * drop-down list, and a mouse-up over the Image Size entry picks that key. The new thumbnail order
 * comes back through EventChangeThumbnailListOrder. The list's height is compared with the sum of
 * its item heights to show that every entry fits.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.View.SortFilter;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The sort/filter bar's sort-key button: its list is shown, whole, and a key chosen in it reorders the thumbnails.
	/// </summary>
	[Collection("Settings")]
	public class SortKeyListTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sort-key-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void SortKeyButtonShowsTheListAndImageSizeChosenInItReordersTheThumbnails()
		{
			// By name a, b, c; by image size c, a, b.
			foreach (var image in new[] { Tuple.Create("a.png", 64, 48), Tuple.Create("b.png", 96, 64), Tuple.Create("c.png", 32, 24) })
			{
				// Widths 64, 96 and 32, with heights in the same order, give the size order c, a,
				// b whichever dimension is compared.
				using (var bitmap = new Bitmap(image.Item2, image.Item3))
				{
					bitmap.SetResolution(72, 72);
					bitmap.Save(Path.Combine(dir, image.Item1), ImageFormat.Png);
				}
			}
			bool shown = false;
			int listHeight = 0, itemsHeight = -1;
			string[] order = null, sorted = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				// Each reorder maps the ids back to file names, so order holds the latest order
				// sent.
				controller.EventChangeThumbnailListOrder.Notify += ids => order = ids.Select(id => controller.ThumbnailList.First(i => i.ThumbnailID == id).Name).ToArray();
				var bar = (DAPSortFilterBarView)All(DAPMainWindow.Instance).First(c => c is DAPSortFilterBarView);
				var button = (Button)typeof(DAPSortFilterBarView).GetField("sortKeyButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bar);
				var combo = (ComboBox)typeof(DAPSortFilterBarView).GetField("sortKeyComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bar);
				// A click on the button (it takes no focus, so PerformClick would not click it)
				typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
				// Lets the drop-down open before its visibility and size are read.
				Application.DoEvents();
				var list = (Control)typeof(ComboBox).GetField("listbox_ctrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(combo);
				shown = list.Visible;
				listHeight = list.ClientSize.Height;
				// A list at least as tall as the sum of all item heights shows every entry uncut.
				itemsHeight = Enumerable.Range(0, combo.Items.Count).Sum(i => combo.GetItemHeight(i));
				// The mouse released over "Image Size" in the list
				int index = DAPSortFilterUtility.SortKeyIndexToSelectedIndex((int)SortKeyType.ImageSize);
				// This is the middle of the chosen entry: the heights of the entries above it plus
				// half its own. For example, at index 2 with 16-pixel items, 16 + 16 + 8 = 40.
				int y = Enumerable.Range(0, index).Sum(i => combo.GetItemHeight(i)) + combo.GetItemHeight(index) / 2;
				typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0) });
				// The reorder arrives through the message queue, so messages are pumped until
				// c.png leads.
				ToolLaunchTests.PumpUntil(() => order != null && order.FirstOrDefault() == "c.png", 5);
				sorted = order;
			});
			Assert.True(shown);
			Assert.True(listHeight >= itemsHeight, listHeight + " < " + itemsHeight);
			Assert.Equal(new[] { "c.png", "a.png", "b.png" }, sorted);
		}

		/// <summary>
		/// Walks the control tree depth first, yielding each control before its children.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in All(child))
				{
					yield return grandChild;
				}
			}
		}
	}
}
