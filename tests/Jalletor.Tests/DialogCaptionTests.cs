using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.View.ToolBar;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// What the App's dialogs show, as their own code sets it up when they are opened from the main window's menu items.
	/// </summary>
	[Collection("Settings")]
	public class DialogCaptionTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dialog-caption-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>Opens the dialog by the request; once it shows, reads it and closes it (with the result).</summary>
		internal static void ReadDialog<T>(Action open, Action<T> read, DialogResult result = DialogResult.Cancel) where T : Form
		{
			var poll = new Timer { Interval = 100 };
			poll.Tick += (sender, e) =>
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (dialog != null && dialog.Visible)
				{
					poll.Stop();
					read(dialog);
					dialog.DialogResult = result;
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
			ToolLaunchTests.RunApp(dir, controller => ReadDialog<DAPFileSaveDlg>(MenuItem(DAPStrings.Properties.Resources.LOCAL0024_E).PerformClick, dialog => title = dialog.Text));
			Assert.Equal(DAPStrings.Properties.Resources.LOCAL0024_E.Replace("...", string.Empty), title);
		}

		/// <summary>
		/// The Batch Process dialog, opened from its menu item on an uncropped 400x300 image, shows that
		/// size as the original; resized in pixels with the aspect kept, a height of 150 gives a width of 200.
		/// </summary>
		[Fact]
		public void BatchProcessDialogResizesFromTheImageSize()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Red, ImageFormat.Jpeg, 400, 300);
			string shown = null, resized = null, width = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				var image = controller.ThumbnailList[0];
				controller.EventThumbnailSelectChanged.Request(image, 0u, new[] { image });
				ReadDialog<DAPFileSaveDlg>(MenuItem(DAPStrings.Properties.Resources.LOCAL0024_E).PerformClick, dialog =>
				{
					var size = (DAPSaveFileImageSizeControl)Field(dialog, "outputSettingsControl");
					Func<string, Control> control = name => (Control)Field(size, name);
					shown = control("pixelLabel").Text;
					((CheckBox)control("imageSizeCheckBox")).Checked = true;
					((CheckBox)control("fixSizeCheckBox")).Checked = true;
					((ComboBox)control("unitComboBox")).SelectedIndex = (int)DAPSaveFileImageSizeControl.SizeUnitType.Pixel;
					resized = control("widthTextBox").Text + " x " + control("heightTextBox").Text;
					// Typed into the height box, which takes it when it loses the focus.
					Control height = control("heightTextBox");
					height.Text = "150";
					typeof(Control).GetMethod("OnLostFocus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(height, new object[] { EventArgs.Empty });
					width = control("widthTextBox").Text;
				});
			});
			Assert.Equal(string.Format(DAPStrings.Properties.Resources.LOCAL0836, 400, 300), shown);
			Assert.Equal("400 x 300", resized);
			Assert.Equal("200", width);
		}

		/// <summary>
		/// An image wider than the 9999 pixel limit (10400x520) keeps its own aspect: a height of 260
		/// gives a width of 5200.
		/// </summary>
		[Fact]
		public void BatchProcessDialogResizesAnImageWiderThanThePixelLimitAtItsAspect()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Red, ImageFormat.Jpeg, 10400, 520);
			string width = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				var image = controller.ThumbnailList[0];
				controller.EventThumbnailSelectChanged.Request(image, 0u, new[] { image });
				ReadDialog<DAPFileSaveDlg>(MenuItem(DAPStrings.Properties.Resources.LOCAL0024_E).PerformClick, dialog =>
				{
					var size = (DAPSaveFileImageSizeControl)Field(dialog, "outputSettingsControl");
					Func<string, Control> control = name => (Control)Field(size, name);
					((CheckBox)control("imageSizeCheckBox")).Checked = true;
					((CheckBox)control("fixSizeCheckBox")).Checked = true;
					((ComboBox)control("unitComboBox")).SelectedIndex = (int)DAPSaveFileImageSizeControl.SizeUnitType.Pixel;
					Control height = control("heightTextBox");
					height.Text = "260";
					typeof(Control).GetMethod("OnLostFocus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(height, new object[] { EventArgs.Empty });
					width = control("widthTextBox").Text;
				});
			});
			Assert.Equal("5200", width);
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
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
				menuTexts = DAPMainWindow.Instance.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(Items).Select(i => (i.Text ?? string.Empty).Replace("...", string.Empty)).ToArray();
				ReadDialog<DAPToolBarSettingDlg>(MenuItem(DAPStrings.Properties.Resources.LOCAL0179_E).PerformClick, dialog =>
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

		/// <summary>The Preferences dialog, opened from its menu item: each label, check box, radio button and group title stands out from its background.</summary>
		[Fact]
		public void PreferencesTextStandsOutFromItsPages()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Red, ImageFormat.Jpeg);
			Control[] texts = null;
			string[] unreadable = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				ReadDialog<DAPSettingsDlgEx>(MenuItem(DAPStrings.Properties.Resources.LOCAL0181_E).PerformClick, dialog =>
				{
					texts = Controls(dialog).Where(c => c is Label || c is CheckBox || c is RadioButton || c is GroupBox).ToArray();
					unreadable = texts.Where(c => Math.Abs(c.ForeColor.GetBrightness() - c.BackColor.GetBrightness()) < 0.4f).Select(c => c.Name).ToArray();
				});
			});
			Assert.NotEmpty(texts);
			Assert.Empty(unreadable);
		}

		private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
		}

		/// <summary>The main window's menu item of the text.</summary>
		internal static ToolStripMenuItem MenuItem(string text)
		{
			return DAPMainWindow.Instance.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(Items).First(i => i.Text == text);
		}

		private static System.Collections.Generic.IEnumerable<ToolStripMenuItem> Items(ToolStripMenuItem item)
		{
			return new[] { item }.Concat(item.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(Items));
		}
	}
}
