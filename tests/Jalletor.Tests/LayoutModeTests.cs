using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Xunit;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Jalletor.Tests
{
	/// <summary>
	/// The layout the main window shows and what the engine is told of it: the engine's main mode at start; a
	/// multi layout from its menu item.
	/// </summary>
	[Collection("Settings")]
	public class LayoutModeTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "layout-mode-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void TheMainWindowShownInItsMainLayoutPutsTheEngineInItsMainMode()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Green, ImageFormat.Jpeg);
			DAPLayoutMode layout = DAPLayoutMode.Undecided;
			uint engineMode = uint.MaxValue;

			ToolLaunchTests.RunApp(dir, controller =>
			{
				layout = DAPLayoutManager.Instance.CurrentLayoutMode;
				var dsf = (DAPJalletorServiceFramework)typeof(DAPController).GetField("dsf", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
				dsf.Dsf.GetSystemPropertyData(JalletorSystemPropertyID.JalletorExMainMode, out engineMode);
			});

			Assert.Equal(DAPLayoutMode.MainEdit, layout);
			Assert.Equal((uint)JalletorExMainMode.Main, engineMode);
		}

		/// <summary>View > Multi Layout 1 turns the main layout into the preview with the thumbnails below it.</summary>
		[Fact]
		public void MultiLayout1FromItsMenuItemShowsThePreviewWithTheThumbnailsBelow()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Green, ImageFormat.Jpeg);
			DAPLayoutType layout = DAPLayoutType.Undecided;

			ToolLaunchTests.RunApp(dir, controller =>
			{
				DialogCaptionTests.MenuItem(DAPStrings.Properties.Resources.LOCAL0065).PerformClick();
				layout = DAPLayoutManager.Instance.CurrentLayoutType;
			});

			Assert.Equal(DAPLayoutType.MainMultiBottom, layout);
		}
	}
}
