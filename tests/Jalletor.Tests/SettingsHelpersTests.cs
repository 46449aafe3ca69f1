using System;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>The helpers the App calls on Settings.Default: the dialogs' start folders, the monitor profile, the print type.</summary>
	[Collection("Settings")]
	public class SettingsHelpersTests
	{
		[Fact]
		public void StartFolderIsTheLastOneWhileItExistsElseTheGroupDefault()
		{
			Settings settings = Settings.Default;
			settings.Reset();
			string folder = Path.Combine(Path.GetTempPath(), "jalletor-start-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				// Nothing saved yet: the group's own default folder (J: the caller's).
				Assert.Equal(DAPPathUtility.GetMyPicturesPath(), settings.GetOpenSaveFileDialogInitialDirectoryA());
				Assert.Equal(DAPPathUtility.GetMyDocumentsPath(), settings.GetOpenSaveFileDialogInitialDirectoryD());
				Assert.Equal(folder, settings.GetOpenSaveFileDialogInitialDirectoryJ(folder));

				// A file group keeps the chosen file's folder, a folder group the folder itself; saved at once.
				settings.SetOpenSaveFileDialogInitialDirectoryA(Path.Combine(folder, "IMG_0001.JPG"));
				settings.SetOpenSaveFileDialogInitialDirectoryC(folder);
				Assert.Equal(folder, new Settings().OpenSaveFileDialogInitialDirectoryA);
				Assert.Equal(folder, settings.GetOpenSaveFileDialogInitialDirectoryA());
				Assert.Equal(folder, settings.GetOpenSaveFileDialogInitialDirectoryC());

				// A cancelled dialog (empty path) leaves the remembered folder.
				settings.SetOpenSaveFileDialogInitialDirectoryA(string.Empty);
				Assert.Equal(folder, settings.OpenSaveFileDialogInitialDirectoryA);

				// The folder is gone: back to the default, though the setting still names it.
				Directory.Delete(folder);
				Assert.Equal(DAPPathUtility.GetMyPicturesPath(), settings.GetOpenSaveFileDialogInitialDirectoryA());
				Assert.Equal(folder, settings.OpenSaveFileDialogInitialDirectoryA);
			}
			finally
			{
				settings.Reset();
				if (Directory.Exists(folder))
				{
					Directory.Delete(folder);
				}
			}
		}

		[Fact]
		public void ImageFolderStartIsKeptForTheRunOnly()
		{
			Settings settings = Settings.Default;
			string folder = Path.Combine(Path.GetTempPath(), "jalletor-x-" + Guid.NewGuid().ToString("N"));
			string imageFolder = Path.GetTempPath();
			Directory.CreateDirectory(folder);
			try
			{
				// Before any save the image's own folder is offered.
				Assert.Equal(imageFolder, settings.GetOpenSaveFileDialogInitialDirectoryX(imageFolder));

				settings.SetOpenSaveFileDialogInitialDirectoryX(Path.Combine(folder, "out.jpg"));
				Assert.Equal(folder, settings.GetOpenSaveFileDialogInitialDirectoryX(imageFolder));

				Directory.Delete(folder);
				Assert.Equal(imageFolder, settings.GetOpenSaveFileDialogInitialDirectoryX(imageFolder));

				Directory.CreateDirectory(folder);
				settings.SetOpenSaveFileDialogInitialDirectoryX(string.Empty);
				Assert.Equal(imageFolder, settings.GetOpenSaveFileDialogInitialDirectoryX(imageFolder));
			}
			finally
			{
				settings.SetOpenSaveFileDialogInitialDirectoryX(string.Empty);
				if (Directory.Exists(folder))
				{
					Directory.Delete(folder);
				}
			}
		}

		[Fact]
		public void MonitorProfileAndPrintTypeFollowTheirSettings()
		{
			Settings settings = Settings.Default;
			settings.Reset();
			try
			{
				settings.SettingDlgColorMatching = DAPColorMatchingType.sRGB;
				Assert.Equal(Path.Combine(Application.StartupPath, "icc", "sRGB Color Space Profile.icm"), settings.SettingDlgSelectedMonitorProfilePath());
				settings.SettingDlgColorMatching = DAPColorMatchingType.UserSpecified;
				settings.SettingDlgMonitorProfileFileName = "/profiles/wide.icc";
				Assert.Equal("/profiles/wide.icc", settings.SettingDlgSelectedMonitorProfilePath());
				// The OS setting asks the display, never the sRGB or user file.
				settings.SettingDlgColorMatching = DAPColorMatchingType.OSSetting;
				Assert.Equal(string.Empty, settings.SettingDlgMonitorProfilePath());

				// A plug-in's print type holds only while the plug-in is loaded; the built-in ones always.
				var plugIns = new[] { Tuple.Create(100u, "Layout") };
				settings.SelectPrintType = 100u;
				Assert.Equal(100u, settings.SelectPrintTypeEx(plugIns));
				Assert.Equal((uint)DAPConst.PrintID.ID_PRINT_STAT_NONE, settings.SelectPrintTypeEx(new Tuple<uint, string>[0]));
				settings.SelectPrintType = (uint)DAPConst.PrintID.ID_PRINT_STAT_FAVORITE;
				Assert.Equal((uint)DAPConst.PrintID.ID_PRINT_STAT_FAVORITE, settings.SelectPrintTypeEx(new Tuple<uint, string>[0]));
			}
			finally
			{
				settings.Reset();
			}
		}
	}
}
