/*
 * Sends the unfiltered thumbnails to an external composite tool and passes the save options to it
 * and back through a script file. A batch progress dialog runs over the images first. If it
 * succeeds, a DSFExpCompositeScript is built from the image list manager, filled with the save
 * dialog settings and the color-management and preview preferences, and written to a fixed name in
 * the temp folder. The tool then runs as a modal child process and receives the main window
 * handle, an owner handle and that path. When it exits, the file is reopened, its save options are
 * copied back into the save dialog settings and persisted, and the outer finally deletes the file
 * whenever a path was assigned.
 */
using System.IO;
using System.Linq;
using System.Diagnostics;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// Each step that fails makes Request return early, so later steps never run against a partly
    /// configured script.
    /// </summary>
    public class DAPEventExecuteExpTool : IDAPRequest
    {
        /// <summary>
        /// Supplies the sorted thumbnail list, the collection state and the owner for both dialogs.
        /// </summary>
        private DAPController _ctrl;
        /// <summary>
        /// The outgoing script is created from this framework's image list manager.
        /// </summary>
        private DAPJalletorServiceFramework _dsf;
        /// <summary>
        /// Fixed file name under the temp folder, so every run reuses the same path.
        /// </summary>
        private const string ExpCompositeScriptFileName = "expcompositescript.bin";
        /// <summary>
        /// With handles 1234 and 5678 and path T\expcompositescript.bin this gives /MAIN 1234
        /// /OWNERWND 5678 /PATH "T\expcompositescript.bin"; the quotes keep a path with spaces as
        /// one argument.
        /// </summary>
        private const string ExpCompositeArgFormat = "/MAIN {0} /OWNERWND {1} /PATH \"{2}\"";

        public DAPEventExecuteExpTool(DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            // Only thumbnails not hidden by the current filter take part, in the controller's
            // sorted order.
            DSFImage[] images = _ctrl.SortedTotalThumbnailList.FindAll(i => !i.Filtered).ToArray();

            // The batch dialog must finish successfully and without being canceled before any
            // script is built; the using block disposes it before the script work starts.
            using (DAPBatchTaskProgressDlg batch = new DAPBatchTaskProgressDlg(_ctrl
                , 184549384u, images))
            {
                batch.ShowDialog(null);

                if (!batch.Succeeded || batch.Canceled)
                {
                    return;
                }
            }

            // Shared by the build phase and its finally block, which shows a warning when the last
            // recorded code is an error.
            uint errorCode = 2u;
            // Declared outside every try so the outermost finally can delete the file; while it
            // stays empty, no deletion is attempted.
            string scriptPath = string.Empty;
            try
            {
                DSFExpCompositeScript script = null;
                try
                {
                    // If creation fails, the finally below still shows the warning for this code.
                    errorCode = DSFExpCompositeScript.Create(_dsf.ImageListManager, out script);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    // The settings last used in the save dialog seed the script.
                    DAPSaveDlgSettings settings = DAPLayoutManager.Instance.SaveDlgSettings;
                    errorCode = script.SetSaveJpegQuality(settings.ImageQuality);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    // OutputDpi is stored as text: a value such as 300 parses and is passed on,
                    // while text that does not parse ends the request here.
                    int res = JALLETORConst.ResolutionDefault;
                    if (!int.TryParse(settings.OutputDpi, out res))
                    {
                        return;
                    }
                    errorCode = script.SetSaveImageResolution(res);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    errorCode = script.SetSaveWithICCProfile(settings.UseICCProfile);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    errorCode = script.SetSaveWithFixedAspect(settings.UseFixedAspectRatio);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    string folder = string.Empty;
                    // In a collection the initial folder comes from settings alone. Otherwise it
                    // is derived from the parent folder of the first unfiltered image, so this
                    // branch reads images[0] and needs at least one entry.
                    if (_ctrl.IsCollectionSelected)
                    {
                        folder = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
                    }
                    else
                    {
                        folder = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(JALLETORUtility.GetParentDirectoryPath(images[0].FullName));
                    }
                    errorCode = script.SetSaveOutputFolder(folder);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    DPPMWare.JalletorSaveOutputType outputType = DPPMWare.JalletorSaveOutputType.Jpeg;
                    // Maps the file type list index to an output type: 0 Jpeg, 1 Tiff, 2 Psd, 3
                    // PngSave, 4 Webp. Any other index, for example 7, falls back to Jpeg. The
                    // reverse mapping after the tool runs has to keep the same order.
                    switch (settings.FileTypeSelectedIndex)
                    {
                        case 0:
                            outputType = DPPMWare.JalletorSaveOutputType.Jpeg;
                            break;
                        case 1:
                            outputType = DPPMWare.JalletorSaveOutputType.Tiff;
                            break;
                        case 2:
                            outputType = DPPMWare.JalletorSaveOutputType.Psd; 
                            break;
                        case 3:
                            outputType = DPPMWare.JalletorSaveOutputType.PngSave; 
                            break;
                        case 4:
                            outputType = DPPMWare.JalletorSaveOutputType.Webp; 
                            break;
                        default:
                            outputType = DPPMWare.JalletorSaveOutputType.Jpeg;
                            break;
                    }
                    errorCode = script.SetSaveOutputType(outputType);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    DPPMWare.JalletorSaveImageSizeUnit unit;
                    // Same scheme for units: 0 centimeters, 1 inches, and 2 or any other index
                    // pixels.
                    switch (settings.UnitSelectedIndex)
                    {
                        case 0:
                            unit = DPPMWare.JalletorSaveImageSizeUnit.Centimeter;
                            break;
                        case 1:
                            unit = DPPMWare.JalletorSaveImageSizeUnit.Inches;
                            break;
                        case 2:
                            unit = DPPMWare.JalletorSaveImageSizeUnit.Pixels;
                            break;
                        default:
                            unit = DPPMWare.JalletorSaveImageSizeUnit.Pixels;
                            break;
                    }
                    errorCode = script.SetSaveImageSizeUnit(unit);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    // The printer and CMYK profile paths and their rendering intents come from
                    // application settings, not the save dialog. Each intent is cast through int
                    // into the library enum, so the two enums must share numeric values.
                    errorCode = script.SetSelectedPrintProfilePath(Properties.Settings.Default.SettingDlgPrintProfileFile);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    errorCode = script.SetRenderingIntentOfPrintPrfile((DPPMWare.JalletorRenderingIntent)(int)Properties.Settings.Default.SettingDlgPrintIntent);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    errorCode = script.SetSelectedCMYKProfilePath(Properties.Settings.Default.SettingDlgCMYKProfileFile);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    errorCode = script.SetRenderingIntentOfCMYKPrfile((DPPMWare.JalletorRenderingIntent)(int)Properties.Settings.Default.SettingDlgCMYKIntent);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    // The monitor profile path is obtained through a settings method rather than a
                    // stored property.
                    errorCode = script.SetSelectedMonitorProfilePath(Properties.Settings.Default.SettingDlgSelectedMonitorProfilePath());
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    DPPMWare.JalletorPrintProofMode proofMode = DPPMWare.JalletorPrintProofMode.NoSelect;
                    // The stored mode only matters when soft proofing is enabled; with
                    // EnableSoftProof false, even a stored PrinterProfile mode yields NoSelect.
                    if (Properties.Settings.Default.EnableSoftProof)
                    {
                        switch (Properties.Settings.Default.SoftProofMode)
                        {
                            case DAPSoftProofMode.PrinterProfile:
                                proofMode = DPPMWare.JalletorPrintProofMode.PrintProfileMode;
                                break;
                            case DAPSoftProofMode.CMYKSimulationProfile:
                                proofMode = DPPMWare.JalletorPrintProofMode.CMYKProfileMode;
                                break;
                            default:
                                proofMode = DPPMWare.JalletorPrintProofMode.NoSelect;
                                break;
                        }
                    }
                    else
                    {
                        proofMode = DPPMWare.JalletorPrintProofMode.NoSelect;
                    }
                    errorCode = script.SetPrintProofMode(proofMode);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    // The single-click fit/zoom preference is handed to the script as its preview
                    // scale switching type.
                    errorCode = script.SetPreviewScaleSwitchingType(Properties.Settings.Default.SettingDlgChangeFitZoomOperationSingleClick);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }

                    // The script becomes a file only here. Every return above leaves scriptPath
                    // empty, so the outer finally has nothing to delete.
                    scriptPath = System.IO.Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), ExpCompositeScriptFileName);
                    errorCode = script.SaveScriptFile(scriptPath, DPPMWare.JalletorFileCreateDisposition.CreateAlways);
                    if (DPPMWare.IsError(errorCode))
                    {
                        return;
                    }
                }
                finally
                {
                    // The script is disposed and set to null before the tool runs, so the same
                    // variable can hold the reread script and the later finally disposes only that
                    // one.
                    if (script != null)
                    {
                        script.Dispose();
                        script = null;
                    }

                    // This warning covers the build phase only. A return in that phase leaves
                    // through this block and the outer finally and skips the tool launch.
                    if (DPPMWare.IsError(errorCode))
                    {
                        DAPMessageBox.ShowWarningExpCompositeScript(errorCode);
                    }
                }

                // The dialog is placed over the main window's bounds and calls the factory with
                // the owner handle it supplies, so the tool receives both that handle and the main
                // window handle.
                using (DAPExecuteProcessAsModalDialog expCompositeDlg
                    = new DAPExecuteProcessAsModalDialog(_ctrl, DAPMainWindow.Instance.Bounds,
                        (parentWindowHandle) =>
                        {
                            ProcessStartInfo si = new ProcessStartInfo();
                            // Starts the tool executable directly instead of through the shell.
                            si.UseShellExecute = false;
                            si.Arguments = string.Format(ExpCompositeArgFormat, DAPMainWindow.Instance.Handle, parentWindowHandle, scriptPath);
                            si.FileName = JALLETORConst.ExpCompositeToolName;
                            return si;
                        }))
                {
                    // The script file is read back only after this call, so options the tool left
                    // in the file replace the saved ones.
                    expCompositeDlg.ExecuteProcessAsModal();

                    try
                    {
                        // Reopened from the path, not from the image list; failures in this phase
                        // return without any warning.
                        errorCode = DSFExpCompositeScript.Create(scriptPath, out script);
                        if (DPPMWare.IsError(errorCode))
                        {
                            return;
                        }

                        DAPSaveDlgSettings settings = DAPLayoutManager.Instance.SaveDlgSettings;
                        int quality = settings.ImageQuality;
                        // Each Get call overwrites its local, so the values written back below are
                        // the ones stored in the file.
                        errorCode = script.GetSaveJpegQuality(out quality);
                        if (DPPMWare.IsError(errorCode))
                        {
                            return;
                        }

                        int res = JALLETORConst.ResolutionDefault;
                        if (!int.TryParse(settings.OutputDpi, out res))
                        {
                            return;
                        }
                        errorCode = script.GetSaveImageResolution(out res);
                        if (DPPMWare.IsError(errorCode))
                        {
                            return;
                        }

                        bool useICCProfile = settings.UseICCProfile;
                        errorCode = script.GetSaveWithICCProfile(out useICCProfile);
                        if (DPPMWare.IsError(errorCode))
                        {
                            return;
                        }

                        bool useFixedAspectRatio = settings.UseFixedAspectRatio;
                        errorCode = script.GetSaveWithFixedAspect(out useFixedAspectRatio);
                        if (DPPMWare.IsError(errorCode))
                        {
                            return;
                        }

                        DPPMWare.JalletorSaveOutputType outputType = DPPMWare.JalletorSaveOutputType.Jpeg;
                        switch (settings.FileTypeSelectedIndex)
                        {
                            case 0:
                                outputType = DPPMWare.JalletorSaveOutputType.Jpeg;
                                break;
                            case 1:
                                outputType = DPPMWare.JalletorSaveOutputType.Tiff;
                                break;
                            case 2:
                                outputType = DPPMWare.JalletorSaveOutputType.Psd;
                                break;
                            case 3:
                                outputType = DPPMWare.JalletorSaveOutputType.PngSave;
                                break;
                            case 4:
                                outputType = DPPMWare.JalletorSaveOutputType.Webp;
                                break;
                            default:
                                outputType = DPPMWare.JalletorSaveOutputType.Jpeg;
                                break;
                        }
                        errorCode = script.GetSaveOutputType(out outputType);
                        if (DPPMWare.IsError(errorCode))
                        {
                            return;
                        }

                        DPPMWare.JalletorSaveImageSizeUnit unit;
                        switch (settings.UnitSelectedIndex)
                        {
                            case 0:
                                unit = DPPMWare.JalletorSaveImageSizeUnit.Centimeter;
                                break;
                            case 1:
                                unit = DPPMWare.JalletorSaveImageSizeUnit.Inches;
                                break;
                            case 2:
                                unit = DPPMWare.JalletorSaveImageSizeUnit.Pixels;
                                break;
                            default:
                                unit = DPPMWare.JalletorSaveImageSizeUnit.Pixels;
                                break;
                        }
                        errorCode = script.GetSaveImageSizeUnit(out unit);
                        if (DPPMWare.IsError(errorCode))
                        {
                            return;
                        }

                        // Settings change only after every read has succeeded, so a failed read
                        // leaves the save dialog settings untouched.
                        settings.ImageQuality = quality;
                        settings.OutputDpi = res.ToString();
                        settings.UseICCProfile = useICCProfile;
                        settings.UseFixedAspectRatio = useFixedAspectRatio;
                        // Inverse of the earlier index mapping; an unrecognized type resets the
                        // list to index 0, Jpeg.
                        switch (outputType)
                        {
                            case DPPMWare.JalletorSaveOutputType.Jpeg:
                                settings.FileTypeSelectedIndex = 0;
                                break;
                            case DPPMWare.JalletorSaveOutputType.Tiff:
                                settings.FileTypeSelectedIndex = 1;
                                break;
                            case DPPMWare.JalletorSaveOutputType.Psd:
                                settings.FileTypeSelectedIndex = 2;
                                break;
                            case DPPMWare.JalletorSaveOutputType.PngSave:
                                settings.FileTypeSelectedIndex = 3;
                                break;
                            case DPPMWare.JalletorSaveOutputType.Webp:
                                settings.FileTypeSelectedIndex = 4;
                                break;
                            default:
                                settings.FileTypeSelectedIndex = 0;
                                break;
                        }
                        // This switch has no default, so an unrecognized unit leaves
                        // UnitSelectedIndex as it was.
                        switch (unit)
                        {
                            case DPPMWare.JalletorSaveImageSizeUnit.Centimeter:
                                settings.UnitSelectedIndex = 0;
                                break;
                            case DPPMWare.JalletorSaveImageSizeUnit.Inches:
                                settings.UnitSelectedIndex = 1;
                                break;
                            case DPPMWare.JalletorSaveImageSizeUnit.Pixels:
                                settings.UnitSelectedIndex = 2;
                                break;
                        }
                        // Persists the updated settings before recording one run of this tool in
                        // the survey counter.
                        DAPLayoutManager.Instance.SaveSaveDlgSettings();

                        DAPCameraSurveyProgram.Instance.SurveyExcecute(DAPCameraSurveyProgramKey.ExpComposite_ExecuteNum, null);
                    }
                    finally
                    {
                        // Disposes the reread script on every exit from the readback phase,
                        // including early returns.
                        if (script != null)
                        {
                            script.Dispose();
                            script = null;
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit after the batch dialog, including early returns and
                // exceptions, so deletion is attempted whenever a path was assigned.
                if (!JALLETORExtension.IsNullOrEmpty(scriptPath))
                {
                    JALLETORUtility.FileDelete(scriptPath);
                }
            }
        }
    }
}
