/*
 * Sends up to three selected images to an external HDR compositing tool and copies the save
 * options chosen there back into the application. Request builds a DSFHDRCompositeScript from the
 * images, the save dialog settings and the colour-management settings, writes it to a script file
 * in the JALLETOR4 temp folder, and starts the tool as a modal process pointed at that file. It
 * then reopens the same file to read the tool's save options back. Each step checks its error code
 * and returns at the first failure, and the outer finally deletes the script file once its path
 * has been set.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Common;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Source;
using Selnevel.Jalletor.Dsf.Utility;
using Resources = DAPStrings.Properties.Resources;
using Microsoft.Win32;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
	public class DAPEventExecuteHDRTool : IDAPRequest
	{
		private DAPController _ctrl;

		private DAPJalletorServiceFramework _dsf;

		private const string HDRCompositeScriptFileName = "expcompositescript.bin";

		private const string HDRCompositeArgFormat = "/MAIN {0} /OWNERWND {1} /PATH \"{2}\"";

		public DAPEventExecuteHDRTool(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			_dsf = dsf;
			_ctrl = ctrl;
		}

		public void Request()
		{
			// Take(3) caps the set at three images and ignores any further selected thumbnails; an
			// empty selection returns before any script or file is created.
			var images = _ctrl.EventGetSelectedThumbnailList.Request().Take(3).ToArray();
			if (images.Length == 0)
			{
				return;
			}
			uint err = 2u;
			// scriptPath stays empty until just before the script is saved, so returning before
			// that point leaves nothing for the outer finally to delete.
			string scriptPath = string.Empty;
			try
			{
				// The same variable holds the built script and later the reloaded one; the inner
				// finally disposes and nulls it between the two uses.
				DSFHDRCompositeScript dSFHDRCompositeScript = null;
				try
				{
					err = DSFHDRCompositeScript.Create(images, out dSFHDRCompositeScript);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					DAPSaveDlgSettings saveDlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;
					err = dSFHDRCompositeScript.SetSaveJpegQuality(saveDlgSettings.ImageQuality);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					// An OutputDpi string that does not parse as an int ends the whole request
					// with no message; TryParse overwrites the initial value either way.
					int Resolution = JALLETORConst.ResolutionDefault;
					if (!int.TryParse(saveDlgSettings.OutputDpi, out Resolution))
					{
						return;
					}
					err = dSFHDRCompositeScript.SetSaveImageResolution(Resolution);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					err = dSFHDRCompositeScript.SetSaveWithICCProfile(saveDlgSettings.UseICCProfile);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					err = dSFHDRCompositeScript.SetSaveWithFixedAspect(saveDlgSettings.UseFixedAspectRatio);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					string saveFolder = string.Empty;
					// With a collection selected the output folder comes from
					// GetOpenSaveFileDialogInitialDirectoryA; otherwise
					// GetOpenSaveFileDialogInitialDirectoryX is given the parent folder of the
					// first image.
					if (_ctrl.IsCollectionSelected)
					{
						saveFolder = Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
					}
					else
					{
						saveFolder = Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(JALLETORUtility.GetParentDirectoryPath(images[0].FullName));
					}
					err = dSFHDRCompositeScript.SetSaveOutputFolder(saveFolder);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					// The cast to uint turns negative indices into large values, so only indices 0
					// to 4 are cast straight to the enum and anything else becomes Jpeg: -1
					// becomes 4294967295 and yields Jpeg, while 2 yields
					// (JalletorSaveOutputType)2.
					JalletorSaveOutputType outputType = ((uint)saveDlgSettings.FileTypeSelectedIndex <= 4u) ? ((JalletorSaveOutputType)saveDlgSettings.FileTypeSelectedIndex) : JalletorSaveOutputType.Jpeg;
					err = dSFHDRCompositeScript.SetSaveOutputType(outputType);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					JalletorSaveImageSizeUnit unit = JalletorSaveImageSizeUnit.Pixel;
					// Indices other than 0, 1 or 2 keep the Pixel default.
					switch (saveDlgSettings.UnitSelectedIndex)
					{
					case 0:
						unit = JalletorSaveImageSizeUnit.Inch;
						break;
					case 1:
						unit = JalletorSaveImageSizeUnit.Centimeter;
						break;
					case 2:
						unit = JalletorSaveImageSizeUnit.Pixel;
						break;
					}
					err = dSFHDRCompositeScript.SetSaveImageSizeUnit(unit);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					err = dSFHDRCompositeScript.SetSelectedPrintProfilePath(Settings.Default.SettingDlgPrintProfileFile);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					err = dSFHDRCompositeScript.SetRenderingIntentOfPrintPrfile((JalletorRenderingIntent)Settings.Default.SettingDlgPrintIntent);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					err = dSFHDRCompositeScript.SetSelectedCMYKProfilePath(Settings.Default.SettingDlgCMYKProfileFile);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					err = dSFHDRCompositeScript.SetRenderingIntentOfCMYKPrfile((JalletorRenderingIntent)Settings.Default.SettingDlgCMYKIntent);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					err = dSFHDRCompositeScript.SetSelectedMonitorProfilePath(Settings.Default.SettingDlgSelectedMonitorProfilePath());
					if (DPPMWare.IsError(err))
					{
						return;
					}
					// Soft proofing is passed on only when it is enabled, and only the printer and
					// CMYK simulation modes map through; any other mode is sent as None.
					JalletorPrintProofMode mode = JalletorPrintProofMode.None;
					if (Settings.Default.EnableSoftProof)
					{
						switch (Settings.Default.SoftProofMode)
						{
						default:
							mode = JalletorPrintProofMode.None;
							break;
						case DAPSoftProofMode.PrinterProfile:
							mode = JalletorPrintProofMode.PrinterProfile;
							break;
						case DAPSoftProofMode.CMYKSimulationProfile:
							mode = JalletorPrintProofMode.CMYKSimulationProfile;
							break;
						}
					}
					err = dSFHDRCompositeScript.SetPrintProofMode(mode);
					if (DPPMWare.IsError(err))
					{
						return;
					}
					// The script is written under a fixed name with CreateAlways, so each run
					// replaces the file a previous run left there.
					scriptPath = Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), "expcompositescript.bin");
					err = dSFHDRCompositeScript.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.CreateAlways);
					if (DPPMWare.IsError(err))
					{
						// Only error code 96 from saving the script shows the LOCAL0703 message;
						// every other failure in this method returns silently.
						if (err == 96)
						{
							DAPMessageBox.Show(Resources.LOCAL0703, MessageBoxIcon.Exclamation);
						}
						return;
					}
				}
				finally
				{
					// Disposing here, before the tool runs, releases the built script whether
					// setup finished or returned early, and the null lets the second finally tell
					// whether a reloaded script exists.
					if (dSFHDRCompositeScript != null)
					{
						dSFHDRCompositeScript.Dispose();
						dSFHDRCompositeScript = null;
					}
				}
				// The dialog passes its own window handle to the lambda, which builds the command
				// line from the main window handle, that owner handle and the quoted script path;
				// with UseShellExecute false the tool file is started directly.
				using (DAPExecuteProcessAsModalDialog dAPExecuteProcessAsModalDialog = new DAPExecuteProcessAsModalDialog(_ctrl, DAPMainWindow.Instance.Bounds, (IntPtr parentWindowHandle) => new ProcessStartInfo
				{
					UseShellExecute = false,
					Arguments = string.Format("/MAIN {0} /OWNERWND {1} /PATH \"{2}\"", DAPMainWindow.Instance.Handle, parentWindowHandle, scriptPath),
					FileName = JALLETORConst.HDRCompositeToolName
				}))
				{
					dAPExecuteProcessAsModalDialog.ExecuteProcessAsModal();
					try
					{
						// Reopening the script from the same path after ExecuteProcessAsModal
						// returns reads back whatever save options the tool left in the file.
						err = DSFHDRCompositeScript.Create(scriptPath, out dSFHDRCompositeScript);
						if (DPPMWare.IsError(err))
						{
							return;
						}
						// Each local is seeded from the current settings and then filled by its
						// Get call. A failing Get or an unparseable OutputDpi returns before
						// anything is written back, so the settings are updated all together or
						// not at all.
						DAPSaveDlgSettings saveDlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;
						int quality = saveDlgSettings.ImageQuality;
						err = dSFHDRCompositeScript.GetSaveJpegQuality(out quality);
						if (DPPMWare.IsError(err))
						{
							return;
						}
						int Resolution = JALLETORConst.ResolutionDefault;
						if (!int.TryParse(saveDlgSettings.OutputDpi, out Resolution))
						{
							return;
						}
						err = dSFHDRCompositeScript.GetSaveImageResolution(out Resolution);
						if (DPPMWare.IsError(err))
						{
							return;
						}
						bool useICCProfile = saveDlgSettings.UseICCProfile;
						err = dSFHDRCompositeScript.GetSaveWithICCProfile(out useICCProfile);
						if (DPPMWare.IsError(err))
						{
							return;
						}
						bool useFixedAspectRatio = saveDlgSettings.UseFixedAspectRatio;
						err = dSFHDRCompositeScript.GetSaveWithFixedAspect(out useFixedAspectRatio);
						if (DPPMWare.IsError(err))
						{
							return;
						}
						JalletorSaveOutputType outputType = ((uint)saveDlgSettings.FileTypeSelectedIndex <= 4u) ? ((JalletorSaveOutputType)saveDlgSettings.FileTypeSelectedIndex) : JalletorSaveOutputType.Jpeg;
						err = dSFHDRCompositeScript.GetSaveOutputType(out outputType);
						if (DPPMWare.IsError(err))
						{
							return;
						}
						JalletorSaveImageSizeUnit unit = JalletorSaveImageSizeUnit.Pixel;
						switch (saveDlgSettings.UnitSelectedIndex)
						{
						case 0:
							unit = JalletorSaveImageSizeUnit.Inch;
							break;
						case 1:
							unit = JalletorSaveImageSizeUnit.Centimeter;
							break;
						case 2:
							unit = JalletorSaveImageSizeUnit.Pixel;
							break;
						}
						err = dSFHDRCompositeScript.GetSaveImageSizeUnit(out unit);
						if (!DPPMWare.IsError(err))
						{
							saveDlgSettings.ImageQuality = quality;
							saveDlgSettings.OutputDpi = Resolution.ToString();
							saveDlgSettings.UseICCProfile = useICCProfile;
							saveDlgSettings.UseFixedAspectRatio = useFixedAspectRatio;
							// The output type read back is mapped to a dialog index by name, and
							// any type not listed is stored as index 0.
							switch (outputType)
							{
							case JalletorSaveOutputType.Jpeg:
								saveDlgSettings.FileTypeSelectedIndex = 0;
								break;
							case JalletorSaveOutputType.Tiff8:
								saveDlgSettings.FileTypeSelectedIndex = 1;
								break;
							case JalletorSaveOutputType.Tiff16:
								saveDlgSettings.FileTypeSelectedIndex = 2;
								break;
							case JalletorSaveOutputType.Tiff16AndJpeg:
								saveDlgSettings.FileTypeSelectedIndex = 3;
								break;
							case JalletorSaveOutputType.Tiff8AndJpeg:
								saveDlgSettings.FileTypeSelectedIndex = 4;
								break;
							default:
								saveDlgSettings.FileTypeSelectedIndex = 0;
								break;
							}
							// A unit outside the three listed leaves UnitSelectedIndex unchanged.
							switch (unit)
							{
							case JalletorSaveImageSizeUnit.Inch:
								saveDlgSettings.UnitSelectedIndex = 0;
								break;
							case JalletorSaveImageSizeUnit.Centimeter:
								saveDlgSettings.UnitSelectedIndex = 1;
								break;
							case JalletorSaveImageSizeUnit.Pixel:
								saveDlgSettings.UnitSelectedIndex = 2;
								break;
							}
							// The settings are saved and a use of the HDR tool is recorded only
							// when every value was read back without error.
							DAPLayoutManager.Instance.SaveSaveDlgSettings();
							DAPCameraSurveyProgram.Instance.SurveyExcecute(DAPCameraSurveyProgramKey.HDRTool_ExecuteNum, null);
						}
					}
					finally
					{
						if (dSFHDRCompositeScript != null)
						{
							dSFHDRCompositeScript.Dispose();
							dSFHDRCompositeScript = null;
						}
					}
				}
			}
			finally
			{
				// Deleting here covers successful runs and any early return that came after the
				// path was assigned.
				if (!scriptPath.IsNullOrEmpty())
				{
					JALLETORUtility.FileDelete(scriptPath);
				}
			}
		}
	}
}
