using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Common.Utility;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The Preferences dialog as its menu items open it: its controls as the dialog sets them up from the
	/// settings and the display.
	/// </summary>
	[Collection("Settings")]
	public class PreferencesDialogTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "preferences-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private static T Find<T>(Form dialog, string name) where T : Control
		{
			return (T)dialog.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Without the movie kit the App's own player is hidden: a stored choice of it shows the OS player
		/// chosen, one visible choice selected.
		/// </summary>
		[Fact]
		public void WithoutTheMovieKitAStoredAppPlayerShowsTheOsPlayerChosen()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Red, ImageFormat.Jpeg);
			bool appPlayer = true, osPlayer = false;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				controller.IsLoadVppKit = false;
				Settings.Default.SettingDlgMoviePreview = 2;
				DialogCaptionTests.ReadDialog<DAPSettingsDlgEx>(DialogCaptionTests.MenuItem(DAPStrings.Properties.Resources.LOCAL0181_E).PerformClick, dialog =>
				{
					appPlayer = Find<RadioButton>(dialog, "useJALLETORRadioButton").Checked;
					osPlayer = Find<RadioButton>(dialog, "useOSRadioButton").Checked;
				});
			});
			Assert.False(appPlayer);
			Assert.True(osPlayer);
		}

		/// <summary>
		/// On a display above 100 % (144 DPI), Thumbnail Information Display Settings...: the Up and Down
		/// buttons sit below the property lists, no further from them than the 4 px the dialog has at 100 %
		/// and the part of a list item that a list box, as tall as whole items, leaves below its last one.
		/// </summary>
		[Fact]
		public void AtAHigherDisplayScaleThePropertyButtonsStayBelowTheirList()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Red, ImageFormat.Jpeg);
			int listBottom = 0, itemHeight = 0, up = 0, down = 0;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				// The display's DPI as the App reads it once from the screen.
				FieldInfo dpiX = typeof(JALLETORUtility).GetField("screenDpiX", BindingFlags.NonPublic | BindingFlags.Static);
				FieldInfo dpiY = typeof(JALLETORUtility).GetField("screenDpiY", BindingFlags.NonPublic | BindingFlags.Static);
				dpiX.SetValue(null, (float?)144f);
				dpiY.SetValue(null, (float?)144f);
				try
				{
					DialogCaptionTests.ReadDialog<DAPSettingsDlgEx>(DialogCaptionTests.MenuItem(DAPStrings.Properties.Resources.LOCAL0177_E).PerformClick, dialog =>
					{
						listBottom = Find<ListBox>(dialog, "previewPropatyBaseListBox").Bottom;
						itemHeight = Find<ListBox>(dialog, "previewPropatyBaseListBox").ItemHeight;
						up = Find<Button>(dialog, "previewPropatyUpButton").Top;
						down = Find<Button>(dialog, "previewPropatyDownButton").Top;
					});
				}
				finally
				{
					dpiX.SetValue(null, null);
					dpiY.SetValue(null, null);
				}
			});
			Assert.InRange(up - listBottom, 0, 4 + itemHeight);
			Assert.Equal(up, down);
		}
	}
}
