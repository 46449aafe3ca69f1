/*
 * Checks that an image saved into the camera utility's watch folder is copied into the session
 * folder under the name rule from the utility's settings file, listed as a thumbnail, and that the
 * back request returns to the main layout. The constructor writes those settings before the App
 * runs, and Dispose restores or deletes them afterwards. A form timer answers the session dialog,
 * reading the name rule it shows and clicking OK.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// Remote shooting through the camera utility stand-in (stubs/CameraUtility), which the App starts from
	/// the suite's program folder: its file-name rule comes from its own settings, and a file put into the
	/// folder it watches is a shot.
	/// </summary>
	[Collection("Settings")]
	public class RemoteShootingTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "remote-shooting-" + Guid.NewGuid().ToString("N"))).FullName;
		/// <summary>
		/// This file sits outside the temp folder, so the constructor keeps any existing contents
		/// before overwriting them.
		/// </summary>
		private readonly string settingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Jalletor", "CameraUtility", "CameraUtility.settings");
		private readonly string savedSettings;

		public RemoteShootingTests()
		{
			savedSettings = File.Exists(settingsPath) ? File.ReadAllText(settingsPath) : null;
			Directory.CreateDirectory(Path.GetDirectoryName(settingsPath));
			// Prefix TEST_, three digits and next number 7 make the first shot's expected name
			// TEST_007, which both the dialog's rule text and the arrived path are checked
			// against.
			File.WriteAllLines(settingsPath, new[] { "WatchFolder=" + Path.Combine(dir, "camera"), "FileNamePrefix=TEST_", "FileNumberDigits=3", "NextFileNumber=7" });
		}

		public void Dispose()
		{
			// Null means no file existed before, so the test's file is deleted rather than
			// restored.
			if (savedSettings != null)
			{
				File.WriteAllText(settingsPath, savedSettings);
			}
			else
			{
				File.Delete(settingsPath);
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public void AShotOfTheCameraUtilityArrivesInTheSessionFolderUnderTheAppsNameRule()
		{
			string session = Path.Combine(dir, "session");
			ToolLaunchTests.SaveImage(Path.Combine(session, "before.png"), Color.Gray, ImageFormat.Png);
			// The shot's own name differs from the rule, so finding TEST_007 shows the App renamed
			// it.
			string shot = Path.Combine(dir, "camera", "DSC_0042.png");
			string arrived = Path.Combine(session, "TEST_007.png");
			string ruleText = null;
			bool started = false, listed = false, backToMain = false;

			ToolLaunchTests.RunApp(session, controller =>
			{
				// The session dialog: the currently displayed folder (as it opens), OK.
				var dialogPoll = new System.Windows.Forms.Timer { Interval = 100 };
				// The dialog appears while the mode-change request is running, so it is answered
				// from a timer tick; polling stops at the first visible dialog, so OK is clicked
				// only once.
				dialogPoll.Tick += (sender, e) =>
				{
					var dialog = Application.OpenForms.OfType<DAPTetherSessionDlg>().FirstOrDefault(d => d.Visible);
					if (dialog != null)
					{
						dialogPoll.Stop();
						ruleText = ((TextBox)typeof(DAPTetherSessionDlg).GetField("saveFileNameTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text;
						((Button)typeof(DAPTetherSessionDlg).GetField("okButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
					}
				};
				dialogPoll.Start();
				// The Remote Shooting tab.
				started = controller.EventContextMenuModeChanged.Request(DAPLayoutMode.Tether) && DAPLayoutManager.Instance.IsTetherMode;

				ToolLaunchTests.SaveImage(shot, Color.Orange, ImageFormat.Png);
				// The assignment inside the predicate records whether the file was listed before
				// the 15-second limit ran out.
				ToolLaunchTests.PumpUntil(() => listed = controller.ThumbnailList.Any(i => i.FullName == arrived), 15);
				// The back button.
				backToMain = controller.EventContextMenuModeChanged.Request(DAPLayoutMode.MainEdit) && DAPLayoutManager.Instance.IsMainEditMode;
			});

			Assert.True(started);
			Assert.Equal("TEST_007", ruleText);
			Assert.True(File.Exists(arrived));
			// Equal bytes show the file was copied unchanged.
			Assert.Equal(File.ReadAllBytes(shot), File.ReadAllBytes(arrived));
			Assert.True(listed);
			Assert.True(backToMain);
		}
	}
}
