/*
 * Checks Settings.Default against the user file it is saved to. Values written and saved come back
 * in a fresh Settings instance. DAPLayoutUtility.ResetJALLETORLayoutBySetting puts the layout
 * values back to their defaults only while SettingDlgInitUILocSize is set. Each test resets the
 * settings at its start and again in finally, so no value leaks into other tests.
 */
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// Shares the Settings collection with the other tests that change Settings.Default, so xUnit
	/// runs them one at a time.
	/// </summary>
	[Collection("Settings")]
	public class SettingsTests
	{
		[Fact]
		public void SettingsRoundTripThroughTheUserFile()
		{
			Settings settings = Settings.Default;
			settings.Reset();
			try
			{
				settings.WindowRectangleMainWindow = new Rectangle(10, 20, 900, 700);
				settings.LayoutTypeMain = DAPLayoutType.MainMultiLeft;
				settings.SettingDlgSharpnessLevel = 4.5m;
				settings.DefaultCultureInfo = new CultureInfo("en-US");
				settings.ThumbnailSizeIndices[1] = "5";
				settings.InfoFilterSetting = new DSFFilterInfo { Enable = true, FilterRating3 = true, FilterCheckNone = true };
				// Save writes the user file, so the reread instance below sees only what was
				// persisted.
				settings.Save();

				// A fresh instance reads only what the user file holds.
				Settings reread = new Settings();
				Assert.Equal(new Rectangle(10, 20, 900, 700), reread.WindowRectangleMainWindow);
				Assert.Equal(DAPLayoutType.MainMultiLeft, reread.LayoutTypeMain);
				Assert.Equal(4.5m, reread.SettingDlgSharpnessLevel);
				Assert.Equal("en-US", reread.DefaultCultureInfo.Name);
				// The filter carried over from the last run.
				Assert.True(reread.InfoFilterSetting.Enable);
				Assert.True(reread.InfoFilterSetting.FilterRating3);
				Assert.True(reread.InfoFilterSetting.FilterCheckNone);
				Assert.False(reread.InfoFilterSetting.FilterRating5);
				Assert.Equal("5", reread.ThumbnailSizeIndices[1]);
				// This property is never set above, so after Reset it reads back as its default,
				// the empty string.
				Assert.Equal(string.Empty, reread.LastSelectedFolderNodePath);
			}
			finally
			{
				settings.Reset();
			}
		}

		[Fact]
		public void LayoutResetRestoresDeclaredDefaultsOnlyWhenAsked()
		{
			Settings settings = Settings.Default;
			settings.Reset();
			try
			{
				// These are read right after Reset, so they are the declared defaults that the
				// reset below must bring back.
				Rectangle defaultRect = settings.WindowRectangleMainWindow;
				StringCollection defaultSizes = settings.ThumbnailSizeIndices;
				Assert.Equal(4, defaultSizes.Count);

				settings.WindowRectangleMainWindow = new Rectangle(1, 2, 3, 4);
				settings.LastWindowState = FormWindowState.Maximized;
				settings.ThumbnailSizeIndices = new StringCollection { "9" };
				settings.ThumbnailTableFileNameWidth = 999;

				// Without the flag nothing is touched.
				settings.SettingDlgInitUILocSize = false;
				DAPLayoutUtility.ResetJALLETORLayoutBySetting();
				Assert.Equal(new Rectangle(1, 2, 3, 4), settings.WindowRectangleMainWindow);

				// With the flag, every layout setting goes back to its declared default, once.
				settings.SettingDlgInitUILocSize = true;
				DAPLayoutUtility.ResetJALLETORLayoutBySetting();
				// The reset clears its own flag, so the next start leaves the layout alone.
				Assert.False(settings.SettingDlgInitUILocSize);
				Assert.Equal(defaultRect, settings.WindowRectangleMainWindow);
				Assert.Equal(FormWindowState.Normal, settings.LastWindowState);
				// The default collection holds four "2" entries, not the single "9" set above.
				Assert.Equal(new[] { "2", "2", "2", "2" }, ToArray(settings.ThumbnailSizeIndices));
				Assert.Equal(160, settings.ThumbnailTableFileNameWidth);
				Assert.Equal(DAPLayoutType.Undecided, settings.LayoutTypeTether);

				// Reload rereads the user file, and the unchanged values show that the reset was
				// saved and not only held in memory.
				settings.Reload();
				Assert.False(settings.SettingDlgInitUILocSize);
				Assert.Equal(defaultRect, settings.WindowRectangleMainWindow);
			}
			finally
			{
				settings.Reset();
			}
		}

		/// <summary>
		/// Copies the StringCollection into an array so xUnit can compare it element by element.
		/// </summary>
		private static string[] ToArray(StringCollection collection)
		{
			string[] array = new string[collection.Count];
			collection.CopyTo(array, 0);
			return array;
		}
	}
}
