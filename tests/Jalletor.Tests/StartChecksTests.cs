using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>What the App reads at start: the screen check.</summary>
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
	}
}
