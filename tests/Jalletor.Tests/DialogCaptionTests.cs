using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.View.ToolBar;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// What the App's dialogs show, as their own code sets it up when they are opened from the main window.
	/// </summary>
	[Collection("Settings")]
	public class DialogCaptionTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dialog-caption-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>Opens the dialog by the request; once it shows, reads it and closes it.</summary>
		private static void ReadDialog<T>(Action open, Action<T> read) where T : Form
		{
			var poll = new Timer { Interval = 100 };
			poll.Tick += (sender, e) =>
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (dialog != null && dialog.Visible)
				{
					poll.Stop();
					read(dialog);
					dialog.DialogResult = DialogResult.Cancel;
				}
			};
			poll.Start();
			open();
		}

		[Fact]
		public void BatchProcessDialogIsTitledAsItsMenuItem()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Red, ImageFormat.Jpeg);
			string title = null;
			ToolLaunchTests.RunApp(dir, controller => ReadDialog<DAPFileSaveDlg>(() => controller.EventSaveBatch.Request(), dialog => title = dialog.Text));
			Assert.Equal(DAPStrings.Properties.Resources.LOCAL0024_E.Replace("...", string.Empty), title);
		}

		/// <summary>
		/// Each tool button the customize list offers is listed by the name of its tool as the main
		/// menu has it, and its toolbar caption is the start of that name.
		/// </summary>
		[Fact]
		public void CustomizeToolbarListsEachButtonByItsToolName()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Red, ImageFormat.Jpeg);
			string[] menuTexts = null;
			Tuple<string, DAPToolBarButtonInfo>[] listed = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				menuTexts = DAPMainWindow.Instance.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(MenuTexts).ToArray();
				ReadDialog<DAPToolBarSettingDlg>(() => controller.EventShowToolBarSettingDlg.Request(), dialog =>
				{
					var list = (CheckedListBox)typeof(DAPToolBarSettingDlg).GetField("buttonListBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
					listed = list.Items.Cast<DAPToolBarButtonInfo>().Select(info => Tuple.Create(list.GetItemText(info), info)).ToArray();
				});
			});
			Assert.NotEmpty(listed);
			foreach (Tuple<string, DAPToolBarButtonInfo> entry in listed)
			{
				Assert.Contains(entry.Item1, menuTexts);
				Assert.StartsWith(entry.Item2.Name, entry.Item1);
			}
		}

		private static System.Collections.Generic.IEnumerable<string> MenuTexts(ToolStripMenuItem item)
		{
			return new[] { (item.Text ?? string.Empty).Replace("...", string.Empty) }.Concat(item.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(MenuTexts));
		}
	}
}
