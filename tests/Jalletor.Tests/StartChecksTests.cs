using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>What the App reads at start: the screen check and the filter carried over from the last run.</summary>
	[Collection("Settings")]
	public class StartChecksTests
	{
		[Fact]
		public void ScreenSizeCheckReadsTheDisplayTheAppRunsOn()
		{
			// The check goes through GetDC/GetDeviceCaps/ReleaseDC: at 96 DPI it refuses exactly
			// the screens smaller than the minimum that Windows Forms reports.
			Rectangle bounds = Screen.PrimaryScreen.Bounds;
			bool tooSmall = bounds.Width < JALLETORConst.MinimumScreenWidth || bounds.Height < JALLETORConst.MinimumScreenHeight;
			Assert.Equal(tooSmall, DAPScreenUtility.InvalidScreenResolutionDPI());
		}

		[Fact]
		public void FilterSettingRoundTripsThroughTheUserFile()
		{
			Settings settings = Settings.Default;
			settings.Reset();
			try
			{
				Assert.Null(new Settings().InfoFilterSetting);
				settings.InfoFilterSetting = new DSFFilterInfo { Enable = true, FilterRating3 = true, FilterCheckNone = true };
				settings.Save();

				DSFFilterInfo reread = new Settings().InfoFilterSetting;
				Assert.True(reread.Enable);
				Assert.True(reread.FilterRating3);
				Assert.True(reread.FilterCheckNone);
				Assert.False(reread.FilterRating5);
			}
			finally
			{
				settings.Reset();
			}
		}
	}
}
