/*
 * Launches an external raw-movie tool for the focused thumbnail and carries its settings back into
 * the application. Request first checks that no batch process is running and that the image is a
 * playable raw movie, then runs a progress dialog over it. It then pauses thumbnail enumeration,
 * fills a DSFRawMovieToolScript from application and save-dialog settings, and saves it to a temp
 * file. The tool runs as a modal process that is given that file's path; afterwards the file is
 * reloaded to update sound and save settings and to pass its result to the image list. If the
 * script carries movie info, LaunchBatch starts a batch process; in that case the script file is
 * kept rather than deleted.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// Request handler that drives the whole tool session; it shares the controller's focused
    /// thumbnail, movie controller and the framework's image list manager.
    /// </summary>
    public class DAPEventExecuteRawMovieTool : IDAPRequest
    {
        /// <summary>
        /// Supplies the focused thumbnail, the movie controller and the collection-selection state.
        /// </summary>
        private DAPController _ctrl;
        /// <summary>
        /// Gives access to the image list manager, whose thumbnail enumeration is paused while the
        /// tool runs.
        /// </summary>
        private DAPJalletorServiceFramework _dsf;
        /// <summary>
        /// Fixed name, so each run overwrites the script left by the previous one in the temp
        /// folder.
        /// </summary>
        private const string ScriptFileName = "RawMovieToolScript.bin";
        /// <summary>
        /// Placeholders are the main window handle, the owner window handle supplied by the modal
        /// dialog, and the script path; the path is quoted so folders with spaces stay one
        /// argument.
        /// </summary>
        private const string ToolArgFormat = "/MAIN {0} /OWNERWND {1} /PATH \"{2}\"";
        /// <summary>
        /// Same as ToolArgFormat but without an owner window, used for the detached batch process.
        /// </summary>
        private const string BatchArgFormat = "/MAIN {0} /PATH \"{1}\"";

        /// <summary>
        /// Only stores the two collaborators; nothing runs until Request is called.
        /// </summary>
        public DAPEventExecuteRawMovieTool(DAPController ctrl, DAPJalletorServiceFramework dsf) 
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        /// <summary>
        /// Runs synchronously on the caller's thread; every failure ends in an early return, and
        /// the outer finally still resumes thumbnail enumeration and removes the script file when
        /// needed.
        /// </summary>
        public void Request()
        {
            // Refuses to start while a raw-movie batch process is already running, before any
            // state is touched.
            if (DAPProcessUtility.IsRawMovieBatchProcessRunning()) {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1592, MessageBoxIcon.Exclamation);
                return;
            }

            // The cast requires the focused image to be a DSFProcessObject; any other type throws
            // InvalidCastException here.
            DSFImage img = _ctrl.FocusThumbnail;
            if (!((DSFProcessObject)img).IsRawMovieFile) {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1540, MessageBoxIcon.Exclamation);
                return;
            }
            DAPMovieController movieCont = _ctrl.movieController;
            // Only movies the movie controller can play are passed on to the tool.
            if (!movieCont.CanPlayCrm(img)) {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1565, MessageBoxIcon.Exclamation);
                return;
            }

            // The progress dialog works on an array, so the single image is wrapped in a
            // one-element array; images[0] is reused later for its folder.
            DSFImage[] images = new DSFImage[] { img };
            using (DAPBatchTaskProgressDlg batchProgress = new DAPBatchTaskProgressDlg(_ctrl, 184549383u, images)) {
                batchProgress.ShowDialog();
                // Both a failed and a canceled run stop the request before enumeration is paused
                // or a script is written.
                if (!batchProgress.Succeeded || batchProgress.Canceled) {
                    return;
                }
            }

            // Stays false unless LaunchBatch succeeds; the outer finally deletes the script file
            // only while it is false.
            bool needDelete = false;
            // Non-zero starting value that is overwritten by the first Create call; the inner
            // finally tests it with IsError to decide whether to warn.
            uint jalletorResult = 2u;
            // Stays empty until the save path is built, so an early return before that point
            // leaves nothing for the outer finally to delete.
            string scriptPath = string.Empty;
            try {
                // Paired with ResumeEnumThumbnai in the outer finally, which runs on every path
                // after this call, including early returns and exceptions.
                _dsf.ImageListManager.StopEnumThumbnail();
                DSFRawMovieToolScript script = null;
                try {
                    // Checked again because the batch process could have started since the first
                    // check; cleanup runs only when none is running.
                    if(!DAPProcessUtility.IsRawMovieBatchProcessRunning()) {
                        // 起動中のRMBがなければ前回の終了時か起動直後不正終了で残ったファイルを削除
                        DAPProcessUtility.CleanupRawMovieBatchTempFolder();
                    }

                    // Creates the script from the image list manager; each following setter is
                    // checked and any error ends the setup.
                    jalletorResult = DSFRawMovieToolScript.Create(_dsf.ImageListManager, out script);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    script.IsSoundMuted = Settings.Default.MovieSoundMute;
                    // Volume is stored in tenths as an unsigned integer, e.g. 0.5 becomes 5; the
                    // cast truncates, so 0.55 gives 5 as well.
                    script.SoundVolume = (uint)(Settings.Default.MovieSoundVolume * 10f);
                    script.ViewingLUTStatus = (Settings.Default.MovieLUTEnabled);
                    script.ViewAssistMode = (uint)movieCont.ViewAssistMode;
                    script.IsHDRDisplayEnabled = (movieCont.IsHDRDisplayEnabled);
                    script.IsHDRIconRequired = (movieCont.IsHDRIconRequired);

                    DAPSaveDlgSettings saveDlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;
                    jalletorResult = script.SetSaveJpegQuality(saveDlgSettings.ImageQuality);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    int resolution = JALLETORConst.ResolutionDefault;
                    // A DPI string that does not parse ends the request; jalletorResult still
                    // holds the last success code, so the finally shows no warning.
                    if (!int.TryParse(saveDlgSettings.OutputDpi, out resolution)) {
                        return;
                    }
                    jalletorResult = script.SetSaveImageResolution(resolution);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    jalletorResult = script.SetSaveWithICCProfile(saveDlgSettings.UseICCProfile);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    jalletorResult = script.SetSaveWithFixedAspect(saveDlgSettings.UseFixedAspectRatio);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    string outputFolderPath = string.Empty;
                    // With a collection selected the general initial directory is used; otherwise
                    // the initial directory is derived from the parent folder of the focused
                    // image's file.
                    if (_ctrl.IsCollectionSelected) {
                        outputFolderPath = Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
                    }
                    else {
                        outputFolderPath = Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(JALLETORUtility.GetParentDirectoryPath(images[0].FullName));
                    }
                    jalletorResult = script.SetSaveOutputFolder(outputFolderPath);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }

                    JalletorSaveOutputType outputType = JalletorSaveOutputType.JalletorSo_OutputJPEG;
                    // Maps the save dialog's file-type index to an output type: 0 JPEG, 1 PSD, 2
                    // TIFF, 3 HEIF, 4 JXL; any other index falls back to JPEG.
                    switch (saveDlgSettings.FileTypeSelectedIndex) {
                        case 0: outputType = JalletorSaveOutputType.JalletorSo_OutputJPEG; break;
                        case 1: outputType = JalletorSaveOutputType.JalletorSo_OutputPSD; break;
                        case 2: outputType = JalletorSaveOutputType.JalletorSo_OutputTIFF; break;
                        case 3: outputType = JalletorSaveOutputType.JalletorSo_OutputHEIF; break;
                        case 4: outputType = JalletorSaveOutputType.JalletorSo_OutputJXL; break;
                        default: outputType = JalletorSaveOutputType.JalletorSo_OutputJPEG; break;
                    }
                    jalletorResult = script.SetSaveOutputType(outputType);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }

                    JalletorSaveImageSizeUnit unitType = JalletorSaveImageSizeUnit.JalletorSc_SizeUnitMillimeter;
                    // The unit index is compared with the enum's own numeric values, so it must
                    // equal one of them; any other value selects millimeters.
                    switch (saveDlgSettings.UnitSelectedIndex) {
                        case (int)JalletorSaveImageSizeUnit.JalletorSc_SizeUnitInch: unitType = JalletorSaveImageSizeUnit.JalletorSc_SizeUnitInch; break;
                        case (int)JalletorSaveImageSizeUnit.JalletorSc_SizeUnitMillimeter: unitType = JalletorSaveImageSizeUnit.JalletorSc_SizeUnitMillimeter; break;
                        case (int)JalletorSaveImageSizeUnit.JalletorSc_SizeUnitPixel: unitType = JalletorSaveImageSizeUnit.JalletorSc_SizeUnitPixel; break;
                        default: unitType = JalletorSaveImageSizeUnit.JalletorSc_SizeUnitMillimeter; break;
                    }
                    jalletorResult = script.SetSaveImageSizeUnit(unitType);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }

                    // The Exif index selects from three levels in order All, Real, None; an index
                    // other than 0, 1 or 2 throws IndexOutOfRangeException, which passes through
                    // both finally blocks.
                    JalletorSaveExifInfoLevel exifInctype = new JalletorSaveExifInfoLevel[] { JalletorSaveExifInfoLevel.JalletorSc_SaveExifInfoAll, JalletorSaveExifInfoLevel.JalletorSc_SaveExifInfoReal, JalletorSaveExifInfoLevel.JalletorSc_SaveExifInfoNone }[saveDlgSettings.SaveExifInfoLevelIndex];
                    jalletorResult = script.SetSaveExifInfoLevel(exifInctype);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }

                    jalletorResult = script.SetSelectedPrintProfilePath(Properties.Settings.Default.SettingDlgPrintProfileFile);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    jalletorResult = script.SetRenderingIntentOfPrintPrfile((JalletorRenderingIntent)Properties.Settings.Default.SettingDlgPrintIntent);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    jalletorResult = script.SetSelectedCMYKProfilePath(Properties.Settings.Default.SettingDlgCMYKProfileFile);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    jalletorResult = script.SetRenderingIntentOfCMYKPrfile((JalletorRenderingIntent)Properties.Settings.Default.SettingDlgCMYKIntent);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    jalletorResult = script.SetSelectedMonitorProfilePath(Properties.Settings.Default.SettingDlgSelectedMonitorProfilePath());
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    JalletorPrintProofMode proofMode = JalletorPrintProofMode.JALLETOR_PROOF_MODE_NONE;
                    // Soft proofing is sent only when enabled in settings; a disabled proof or an
                    // unknown mode both give the NONE mode.
                    if (Properties.Settings.Default.EnableSoftProof) {
                        switch (Properties.Settings.Default.SoftProofMode) {
                            case DAPSoftProofMode.PrinterProfile: {
                                    proofMode = JalletorPrintProofMode.JALLETOR_PROOF_MODE_PRINTER;
                                    break;
                                }
                            case DAPSoftProofMode.CMYKSimulationProfile: {
                                    proofMode = JalletorPrintProofMode.JALLETOR_PROOF_MODE_CMYK;
                                    break;
                                }
                            default: {
                                    proofMode = JalletorPrintProofMode.JALLETOR_PROOF_MODE_NONE;
                                    break;
                                }
                        }
                    }
                    jalletorResult = script.SetPrintProofMode(proofMode);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    jalletorResult = script.SetPreviewScaleSwitchingType(Properties.Settings.Default.SettingDlgChangeFitZoomOperationSingleClick);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                    jalletorResult = script.SetIsTooltipEnabled(Properties.Settings.Default.SettingDlgToolTip);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }

                    // The script is written into the application's temp folder; CreateAlways
                    // replaces any earlier file of the same name.
                    scriptPath = Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), ScriptFileName);
                    jalletorResult = script.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.JalletorFcd_CreateAlways);
                    if (DPPMWare.IsError(jalletorResult)) {
                        return;
                    }
                }
                finally {
                    // The setup script is released before the tool starts; the same variable then
                    // holds the script reloaded from the file.
                    if (script != null) {
                        script.Dispose();
                        script = null;
                    }
                    // Shown for every failing script call, including the initial Create, before
                    // the method returns.
                    if (DPPMWare.IsError(jalletorResult)) {
                        DAPMessageBox.ShowWarningRBMToolScript(jalletorResult);
                    }
                }

                // The dialog supplies its own window handle to the factory, and the tool receives
                // it as owner window along with the main window handle.
                using (DAPExecuteProcessAsModalDialog modalDlg = new DAPExecuteProcessAsModalDialog(_ctrl, DAPMainWindow.Instance.Bounds, (IntPtr parentWindowHandle) => {
                    return new ProcessStartInfo {
                        UseShellExecute = false,
                        Arguments = string.Format(ToolArgFormat, DAPMainWindow.Instance.Handle, parentWindowHandle, scriptPath),
                        FileName = JALLETORConst.RawMovieToolName
                    };
                })) {
                    // Once this call returns, the file at scriptPath is read back to pick up the
                    // changes made in the tool.
                    modalDlg.ExecuteProcessAsModal();

                    try {
                        // A failure to reload ends the request without warning and leaves all
                        // settings unchanged.
                        jalletorResult = DSFRawMovieToolScript.Create(scriptPath, out script);
                        if (DPPMWare.IsError(jalletorResult)) {
                            return;
                        }
                        Properties.Settings.Default.MovieSoundMute = script.IsSoundMuted;
                        // Reverses the tenths encoding used when saving, e.g. 5 becomes 0.5, and
                        // applies it both to the stored settings and to the live movie controller.
                        Properties.Settings.Default.MovieSoundVolume = (float)script.SoundVolume / 10f;
                        movieCont.IsMuted = script.IsSoundMuted;
                        movieCont.SoundVolume = ((float)script.SoundVolume / 10f);

                        DAPSaveDlgSettings saveDlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;
                        int imageQuality = saveDlgSettings.ImageQuality;
                        // The value written back later is the one returned by the script's out
                        // parameter, not the save dialog's current value.
                        jalletorResult = script.GetSaveJpegQuality(out imageQuality);
                        if (DPPMWare.IsError(jalletorResult)) {
                            return;
                        }
                        int resolution = JALLETORConst.ResolutionDefault;
                        // A stored DPI that does not parse stops the write-back here, before any
                        // save-dialog setting is changed.
                        if (!int.TryParse(saveDlgSettings.OutputDpi, out resolution)) {
                            return;
                        }
                        jalletorResult = script.GetSaveImageResolution(out resolution);
                        if (DPPMWare.IsError(jalletorResult)) {
                            return;
                        }
                        bool useICCProfile = saveDlgSettings.UseICCProfile;
                        jalletorResult = script.GetSaveWithICCProfile(out useICCProfile);
                        if (DPPMWare.IsError(jalletorResult)) {
                            return;
                        }
                        bool useFixedAspectRatio = saveDlgSettings.UseFixedAspectRatio;
                        jalletorResult = script.GetSaveWithFixedAspect(out useFixedAspectRatio);
                        if (DPPMWare.IsError(jalletorResult)) {
                            return;
                        }
                        JalletorSaveOutputType outputType = JalletorSaveOutputType.JalletorSo_OutputJPEG;
                        switch (saveDlgSettings.FileTypeSelectedIndex) {
                            case 0: outputType = JalletorSaveOutputType.JalletorSo_OutputJPEG; break;
                            case 1: outputType = JalletorSaveOutputType.JalletorSo_OutputPSD; break;
                            case 2: outputType = JalletorSaveOutputType.JalletorSo_OutputTIFF; break;
                            case 3: outputType = JalletorSaveOutputType.JalletorSo_OutputHEIF; break;
                            case 4: outputType = JalletorSaveOutputType.JalletorSo_OutputJXL; break;
                            default: outputType = JalletorSaveOutputType.JalletorSo_OutputJPEG; break;
                        }
                        jalletorResult = script.GetSaveOutputType(out outputType);
                        if (DPPMWare.IsError(jalletorResult)) {
                            return;
                        }
                        JalletorSaveImageSizeUnit unitType = JalletorSaveImageSizeUnit.JalletorSc_SizeUnitMillimeter;
                        switch (saveDlgSettings.UnitSelectedIndex) {
                            case (int)JalletorSaveImageSizeUnit.JalletorSc_SizeUnitInch: unitType = JalletorSaveImageSizeUnit.JalletorSc_SizeUnitInch; break;
                            case (int)JalletorSaveImageSizeUnit.JalletorSc_SizeUnitMillimeter: unitType = JalletorSaveImageSizeUnit.JalletorSc_SizeUnitMillimeter; break;
                            case (int)JalletorSaveImageSizeUnit.JalletorSc_SizeUnitPixel: unitType = JalletorSaveImageSizeUnit.JalletorSc_SizeUnitPixel; break;
                            default: unitType = JalletorSaveImageSizeUnit.JalletorSc_SizeUnitMillimeter; break;
                        }
                        jalletorResult = script.GetSaveImageSizeUnit(out unitType);
                        if (DPPMWare.IsError(jalletorResult)) {
                            return;
                        }
                        JalletorSaveExifInfoLevel exifInctype = JalletorSaveExifInfoLevel.JalletorSc_SaveExifInfoAll;
                        jalletorResult = script.GetSaveExifInfoLevel(out exifInctype);
                        if (DPPMWare.IsError(jalletorResult)) {
                            return;
                        }

                        // Settings are written only after every getter succeeded, so a failed read
                        // leaves the save dialog settings untouched.
                        saveDlgSettings.ImageQuality = imageQuality;
                        saveDlgSettings.OutputDpi = resolution.ToString();
                        saveDlgSettings.UseICCProfile = useICCProfile;
                        saveDlgSettings.UseFixedAspectRatio = useFixedAspectRatio;

                        // Reverse of the earlier index mapping: JPEG 0, PSD 1, TIFF 2, HEIF 3, JXL
                        // 4, anything else 0.
                        switch (outputType) {
                            case JalletorSaveOutputType.JalletorSo_OutputJPEG: saveDlgSettings.FileTypeSelectedIndex = 0; break;
                            case JalletorSaveOutputType.JalletorSo_OutputPSD: saveDlgSettings.FileTypeSelectedIndex = 1; break;
                            case JalletorSaveOutputType.JalletorSo_OutputTIFF: saveDlgSettings.FileTypeSelectedIndex = 2; break;
                            case JalletorSaveOutputType.JalletorSo_OutputHEIF: saveDlgSettings.FileTypeSelectedIndex = 3; break;
                            case JalletorSaveOutputType.JalletorSo_OutputJXL: saveDlgSettings.FileTypeSelectedIndex = 4; break;
                            default: saveDlgSettings.FileTypeSelectedIndex = 0; break;
                        }
                        // No default case, so a unit outside the three known values keeps the
                        // current UnitSelectedIndex.
                        switch (unitType) {
                            case JalletorSaveImageSizeUnit.JalletorSc_SizeUnitInch: saveDlgSettings.UnitSelectedIndex = (int)JalletorSaveImageSizeUnit.JalletorSc_SizeUnitInch; break;
                            case JalletorSaveImageSizeUnit.JalletorSc_SizeUnitMillimeter: saveDlgSettings.UnitSelectedIndex = (int)JalletorSaveImageSizeUnit.JalletorSc_SizeUnitMillimeter; break;
                            case JalletorSaveImageSizeUnit.JalletorSc_SizeUnitPixel: saveDlgSettings.UnitSelectedIndex = (int)JalletorSaveImageSizeUnit.JalletorSc_SizeUnitPixel; break;
                        }
                        // An unmatched Exif level likewise keeps the current index.
                        switch (exifInctype) {
                            case JalletorSaveExifInfoLevel.JalletorSc_SaveExifInfoAll: saveDlgSettings.SaveExifInfoLevelIndex = 0; break;
                            case JalletorSaveExifInfoLevel.JalletorSc_SaveExifInfoReal: saveDlgSettings.SaveExifInfoLevelIndex = 1; break;
                            case JalletorSaveExifInfoLevel.JalletorSc_SaveExifInfoNone: saveDlgSettings.SaveExifInfoLevelIndex = 2; break;
                            default: break;
                        }
                        // Persists the updated save-dialog settings once all fields are assigned.
                        DAPLayoutManager.Instance.SaveSaveDlgSettings();

                        // The result is passed to the image list only if the tool left the script
                        // file in place.
                        if (JALLETORUtility.FileExists(scriptPath)) {
                            // The argument is cast to Action and invoked in finally, so it runs
                            // whether or not SetRawMovieToolResult throws; exceptions from the
                            // call are swallowed.
                            Action<object> resultTask = (object action) => {
                                Action a = action as Action;
                                try {
                                    _dsf.ImageListManager.SetRawMovieToolResult(scriptPath);
                                }
                                catch {
                                }
                                finally {
                                    a();
                                }
                            };
                            // The wait dialog is given a delay constant before it appears, so
                            // short operations may show no message.
                            using (DAPWaitMessageDlgThread dlgThread = new DAPWaitMessageDlgThread(_ctrl, resultTask, JALLETORConst.AppearDelayMilliSec)) {
                                dlgThread.Execute();
                            }
                        }
                        // Movie info in the script is what triggers the batch process; the
                        // returned flag stops the outer finally from deleting the file whose path
                        // the batch was given.
                        if (script.RawMovieInfo.HasValue) {
                            needDelete = LaunchBatch(scriptPath);
                        }
                        // Counted only when every reload step above completed without an early
                        // return.
                        DAPCameraSurveyProgram.Instance.SurveyExcecute(DAPCameraSurveyProgramKey.RawMovieTool_ExecuteNum, null);
                    }
                    finally {
                        if (script != null) {
                            script.Dispose();
                            script = null;
                        }
                    }
                }
            }
            finally {
                // The file is removed unless the batch process was started with it; an empty path
                // means it was never saved.
                if (!needDelete && !scriptPath.IsNullOrEmpty()) {
                    JALLETORUtility.FileDelete(scriptPath);
                }
                _dsf.ImageListManager.ResumeEnumThumbnai();
            }
        }

        /// <summary>
        /// Starts the batch program from the application's base directory with the main window
        /// handle and the script path, returning true once it is started and idle for input.
        /// </summary>
        private bool LaunchBatch(string scriptPath)
        {
            using (Process proc = new Process()) {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.UseShellExecute = false;
                startInfo.Arguments = string.Format(BatchArgFormat, DAPMainWindow.Instance.Handle, scriptPath);
                startInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, JALLETORConst.RawMovieBatchName);
                proc.StartInfo = startInfo;
                try {
                    proc.Start();
                    // Waits until the new process can take input; WaitForInputIdle throws for a
                    // process without a message loop, which here counts as failure.
                    proc.WaitForInputIdle();
                    return true;
                }
                catch {
                }
            }
            // Reached only after an exception; disposing the Process object does not end the
            // started program.
            return false;
        }
    }
}
