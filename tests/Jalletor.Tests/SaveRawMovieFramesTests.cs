using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Image;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// File > Save RAW Movie Frames... on a clip whose IN/OUT points the RAW movie tool set, the range taken from
	/// the RAW movie information: the batch script the dialog makes holds each frame of the range as its own entry,
	/// and the quality chosen on the dialog's 1-10 scale on the script's 10-100.
	/// </summary>
	[Collection("Settings")]
	public class SaveRawMovieFramesTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "save-raw-movie-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void ARangeOfThreeFramesGivesThreeEntriesEachWithItsFrameAtTheScriptsQuality()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "clip.CRM"), Color.Blue, ImageFormat.Tiff);
			DSFBatchScriptFile script = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				DSFImage clip = controller.ThumbnailList[0];
				controller.EventThumbnailSelectChanged.Request(clip, 0u, new[] { clip });
				// IN 1 and OUT 3 of 5 frames, as the App takes them back from the RAW movie tool.
				clip.SetPropertyDataWithID(PropertyID.RawMovieInfo, new JalletorRawMovieInfo { frameCount = 5, pointIN = 1, pointOUT = 3 });
				DialogCaptionTests.ReadDialog<DAPSaveRawMovieSettingDlg>(DialogCaptionTests.MenuItem(DAPStrings.Properties.Resources.LOCAL1536_E).PerformClick, dialog =>
				{
					var range = (Button)typeof(DAPSaveRawMovieSettingDlg).GetField("openSubDlgButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
					DialogCaptionTests.ReadDialog<DAPSaveRawMovieSettingSubDlg>(range.PerformClick, sub => sub.IsUseRange = false, DialogResult.OK);
					object size = typeof(DAPSaveRawMovieSettingDlg).GetField("outputSettingsControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
					((TrackBar)size.GetType().GetField("qualityTrackBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(size)).Value = 7;
					// The script as Execute makes it.
					var param = (DSFBatchSaveParameter)typeof(DAPSaveRawMovieSettingDlg).GetMethod("CreateBatchParameter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
					string path;
					bool sameName;
					Assert.Equal(0u, DAPProcessUtility.CreateBatchScriptSaveBatch(param, out path, out sameName));
					script = DSFBatchScriptFile.Load(path);
				});
			});
			Assert.Equal(new int?[] { 1, 2, 3 }, script.Frames);
			Assert.Equal(70, script.JpegQuality);
			Assert.Equal(new[] { "clip_1.JPG", "clip_2.JPG", "clip_3.JPG" }, script.Files.Select(f => Path.GetFileName(f.Value)));
		}
	}
}
