/*
 * Each test writes images into a fresh temporary folder, starts the app on it with RunApp, drives
 * the main window's menu bar inside the callback and records what it sees into locals. The
 * assertions run only after RunApp returns. One test sends a shortcut key, one clicks menu items
 * and then delivers an activation message to the window, and one clicks two color space items in
 * turn. Dispose deletes the folder with everything written into it.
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
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.Folder;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The main window's menu bar: a menu item's shortcut key, sent to the main window, runs the item's command.
	/// </summary>
	[Collection("Settings")]
	public class MenuBarTests : IDisposable
	{
		/// <summary>
		/// A GUID-named directory per instance, and xUnit makes a new instance for each test, so
		/// every test starts from an empty folder.
		/// </summary>
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "menu-bar-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void SelectAllShortcutSelectsEveryImageOfTheFolder()
		{
			// Three PNGs give Select All exactly three images to select, which the final count of
			// 3 relies on.
			foreach (string name in new[] { "a.png", "b.png", "c.png" })
			{
				using (var bitmap = new Bitmap(48, 32))
				{
					bitmap.SetResolution(72, 72);
					bitmap.Save(Path.Combine(dir, name), ImageFormat.Png);
				}
			}
			// -1 stays in place if the callback never runs, so the assertions fail instead of
			// passing on defaults.
			int before = -1;
			int after = -1;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				before = controller.EventGetSelectedThumbnailList.Request().Length;
				// Ctrl+A as the window gets it from the keyboard: the window's own command-key processing (its MainMenuStrip)
				var msg = new Message { HWnd = DAPMainWindow.Instance.Handle, Msg = 0x0100, WParam = (IntPtr)Keys.A };
				object[] args = { msg, Keys.Control | Keys.A };
				// ProcessCmdKey is protected on Form, so it is reached through reflection; it
				// returns true only when some command took the key.
				bool handled = (bool)typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(DAPMainWindow.Instance, args);
				Assert.True(handled);
				// The selection can change after queued messages, so the count is polled until it
				// reaches 3 instead of being read at once.
				ToolLaunchTests.PumpUntil(() => controller.EventGetSelectedThumbnailList.Request().Length >= 3, 5);
				after = controller.EventGetSelectedThumbnailList.Request().Length;
			});
			// A starting count below 3 shows that the shortcut, not start-up, selected all three
			// images.
			Assert.True(before < 3);
			Assert.Equal(3, after);
		}

		[Fact]
		public void PasteStaysEnabledInTheFolderTreeWhenTheWindowIsActiveAgain()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Gray, ImageFormat.Jpeg);
			bool before = false, after = false;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				DAPMainWindow window = DAPMainWindow.Instance;
				// The lookup only searches the items one level under each top menu, by Name; First
				// throws if none matches.
				Func<string, ToolStripItem> item = name => window.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
					.SelectMany(top => top.DropDownItems.OfType<ToolStripItem>()).First(i => i.Name == name);
				// Edit > Copy on the focused image, then the folder tree takes the focus (as a click on a folder gives it)
				ToolLaunchTests.PumpUntil(() => item("menuItemCopy").Enabled, 10);
				item("menuItemCopy").PerformClick();
				SelectAdjustCloseTests.Descendants(window).OfType<DAPFolderView>().Single().FolderTreeView.Focus();
				ToolLaunchTests.PumpUntil(() => item("menuItemPaste").Enabled, 5);
				before = item("menuItemPaste").Enabled;

				// The window is active again, as when a modal dialog (Recipe edited) closes
				Message activate = Message.Create(window.Handle, 0x0006, (IntPtr)1, IntPtr.Zero);
				window.WindowTarget.OnMessage(ref activate);
				// DoEvents runs whatever the activation queued before Paste's enabled state is
				// read again.
				Application.DoEvents();
				after = item("menuItemPaste").Enabled;
			});
			Assert.True(before);
			Assert.True(after);
		}

		[Fact]
		public void ColorSpaceMenuTakesSRGBAfterAnotherColorSpace()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Gray, ImageFormat.Jpeg);
			// adobeAfter starts true, so Assert.False passes only if the callback really read an
			// unchecked item.
			bool adobe = false, srgb = false, adobeAfter = true;
			DAPColorSpaceIndex palette = DAPColorSpaceIndex.Unknown;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				// Image > Color Space > Adobe RGB, then sRGB
				var colorSpace = (ToolStripMenuItem)((ToolStripMenuItem)DAPMainWindow.Instance.MainMenuStrip.Items["menuItemImage"]).DropDownItems["menuItemColorSpace"];
				Func<string, ToolStripMenuItem> item = name => (ToolStripMenuItem)colorSpace.DropDownItems[name];
				ToolLaunchTests.PumpUntil(() => item("menuItemAdobeRGB").Enabled, 10);
				item("menuItemAdobeRGB").PerformClick();
				adobe = item("menuItemAdobeRGB").Checked;
				// After sRGB is clicked, sRGB must be checked and Adobe RGB unchecked, so the two
				// items act as one exclusive choice.
				item("menuItemsRGB").PerformClick();
				srgb = item("menuItemsRGB").Checked;
				adobeAfter = item("menuItemAdobeRGB").Checked;
				// The tool palette's color space index must follow the menu's choice, not only the
				// check marks.
				palette = DAPLayoutManager.Instance.ToolPaletteSettingView.ColorSpaceIndex;
			});
			Assert.True(adobe);
			Assert.True(srgb);
			Assert.False(adobeAfter);
			Assert.Equal(DAPColorSpaceIndex.sRGB, palette);
		}
	}
}
