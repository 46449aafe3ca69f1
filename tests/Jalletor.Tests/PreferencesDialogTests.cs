using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.Dialog;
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
	}
}
