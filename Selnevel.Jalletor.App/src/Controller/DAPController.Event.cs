/*
 * Launches two external image tools from the current thumbnail selection. The HDR path builds a
 * composite script from the selected images and the stored save, color and soft-proof settings,
 * writes it to a fixed-name file in the temp folder, and runs the tool through a modal dialog. It
 * then reloads that script, copies the save settings it reports back into the layout manager's
 * save settings, and starts a separate batch process when a destination path was set. The
 * extension path writes a script holding every selected image and a save path built from the
 * focused thumbnail, then starts the external tool directly. In both paths the outer finally
 * deletes the script file unless a process was started and given its path.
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
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Resources = DAPStrings.Properties.Resources;

using DSFDPPMWare = Selnevel.Jalletor.Dsf.DPPMWare;
using JALLETORToolUtil = Selnevel.Jalletor.Common.Utility.JALLETORUtility;
using DSFToolUtil = Selnevel.Jalletor.Dsf.Utility.DSFUtility;
using U = Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// Runs the HDR composite tool on the selected thumbnails as a modal child process, then
    /// optionally hands its script to a batch process.
    /// </summary>
    public class DAPEventExecuteHDRPQTool : IDAPRequest
    {
        private DAPController _ctrl;
        private DAPJalletorServiceFramework _dsf;
        /// <summary>
        /// The script always lands under this fixed name in the temp folder, so each run overwrites
        /// the previous run's file.
        /// </summary>
        private const string HDRPQCompositeScriptFileName = "HDRPQCompositeScript.bin";
        /// <summary>
        /// {0} is the main window handle, {1} the handle passed in by the modal dialog, and {2} the
        /// script path, quoted so paths with spaces stay one argument.
        /// </summary>
        private const string HDRPQCompositeArgFormat = "/MAIN {0} /OWNERWND {1} /PATH \"{2}\"";
        /// <summary>
        /// Same main-window and quoted-path layout as the tool arguments, without the owner window.
        /// </summary>
        private const string BatchArgFormat = "/MAIN {0} /PATH \"{1}\"";

        public DAPEventExecuteHDRPQTool(DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
            _ctrl = ctrl;
        }

        public void Request()
        {
            // At most the first three selected images are used; selecting five passes only the
            // first three to the script.
            DSFImage[] images = _ctrl.EventGetSelectedThumbnailList.Request().Take(3).ToArray();

            // An empty selection ends the request before any script file is created.
            if (images.Length == 0)
            {
                return;
            }

            // A running batch was given the same fixed script path, and this run would overwrite
            // that file, so the request stops with a warning instead.
            if (DAPProcessUtility.IsHDRPQCompositeBatchProcessRunning())
            {
                DAPMessageBox.Show(Resources.LOCAL1674, MessageBoxIcon.Exclamation);
                return;
            }

            // Set only when the batch process starts; the outer finally reads it to decide whether
            // the script file is still needed.
            bool isLaunchedBatch = false;
            uint ret = 2u;

            // Stays empty until the script path is built, so an early return before that point
            // makes the outer finally skip deletion.
            string scriptPath = string.Empty;
            try
            {
                #region Create Primary Script
                // Declared outside the inner try so the inner finally can dispose it even when
                // Create or a setter fails partway.
                DSFHDRPQCompositeScript primaryDSFScript = null;
                try
                {
                    // Every setter below returns a status code, and the first error ends the
                    // request with no message, leaving the file unwritten.
                    ret = DSFHDRPQCompositeScript.Create(images, out primaryDSFScript);
                    if (DSFDPPMWare.IsError.Invoke(ret))
                    {
                        return;
                    }

                    var saveSetting = DAPLayoutManager.Instance.SaveDlgSettings;
                    ret = primaryDSFScript.SetSaveJpegQuality(saveSetting.ImageQuality);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    // A stored DPI string that is not an integer ends the request; "300" parses to
                    // 300 and is written as the save resolution.
                    var outputDpiDefault = JALLETORConst.ResolutionDefault;
                    if (!int.TryParse(saveSetting.OutputDpi, out outputDpiDefault))
                    {
                        return;
                    }
                    ret = primaryDSFScript.SetSaveImageResolution(outputDpiDefault);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    ret = primaryDSFScript.SetSaveWithICCProfile(saveSetting.UseICCProfile);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    ret = primaryDSFScript.SetSaveWithFixedAspect(saveSetting.UseFixedAspectRatio);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    // For a collection the generic initial folder is used; otherwise the folder is
                    // derived from the parent directory of the first selected image.
                    string openSaveFileDlgDir = string.Empty;
                    if (_ctrl.IsCollectionSelected)
                    {
                        openSaveFileDlgDir = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
                    }
                    else
                    {
                        openSaveFileDlgDir = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(JALLETORToolUtil.GetParentDirectoryPath(images[0].FullName));
                    }

                    ret = primaryDSFScript.SetSaveOutputFolder(openSaveFileDlgDir);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    JalletorSaveOutputType fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_JPEG;
                    // Maps the save dialog's file type index: 0 JPEG, 1 TIFF 8, 2 TIFF 16, 3 TIFF
                    // S 256, 4 TIFF A 1, 5 PNG; any other index falls back to JPEG.
                    switch (saveSetting.FileTypeSelectedIndex)
                    {
                        case 0:
                            fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_JPEG;
                            break;
                        case 1:
                            fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_8;
                            break;
                        case 2:
                            fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_16;
                            break;
                        case 3:
                            fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_S_256;
                            break;
                        case 4:
                            fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_A_1;
                            break;
                        case 5:
                            fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_PNG;
                            break;
                        default:
                            fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_JPEG;
                            break;
                    }
                    ret = primaryDSFScript.SetSaveOutputType(fileType);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    JalletorSaveImageSizeUnit unit = JalletorSaveImageSizeUnit.JALLETOR_SAVE_IMAGESIZEUNIT_RATIO;
                    // Maps the unit index: 0 pixel, 1 millimeter, 2 ratio; any other index also
                    // gives ratio.
                    switch (saveSetting.UnitSelectedIndex)
                    {
                        case 0:
                            unit = JalletorSaveImageSizeUnit.JALLETOR_SAVE_IMAGESIZEUNIT_PIXEL;
                            break;
                        case 1:
                            unit = JalletorSaveImageSizeUnit.JALLETOR_SAVE_IMAGESIZEUNIT_MILLIMETER;
                            break;
                        case 2:
                            unit = JalletorSaveImageSizeUnit.JALLETOR_SAVE_IMAGESIZEUNIT_RATIO;
                            break;
                        default:                        
                            unit = JalletorSaveImageSizeUnit.JALLETOR_SAVE_IMAGESIZEUNIT_RATIO;
                            break;
                    }
                    ret = primaryDSFScript.SetSaveImageSizeUnit(unit);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    ret = primaryDSFScript.SetSelectedPrintProfilePath(Settings.Default.SettingDlgPrintProfileFile);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    // The stored integer intent is cast straight to the enum without a range
                    // check.
                    ret = primaryDSFScript.SetRenderingIntentOfPrintPrfile((JalletorRenderingIntent)Settings.Default.SettingDlgPrintIntent);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }
                

                    ret = primaryDSFScript.SetSelectedCMYKProfilePath(Settings.Default.SettingDlgCMYKProfileFile);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    ret = primaryDSFScript.SetRenderingIntentOfCMYKPrfile((JalletorRenderingIntent)Settings.Default.SettingDlgCMYKIntent);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    ret = primaryDSFScript.SetSelectedMonitorProfilePath(Settings.Default.SettingDlgSelectedMonitorProfilePath());
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    // Soft proofing stays off unless it is enabled and the mode is the printer
                    // profile or CMYK simulation; any other mode also yields none.
                    JalletorPrintProofMode proofMode = JalletorPrintProofMode.JALLETOR_SP_NONE;

                    if (Settings.Default.EnableSoftProof)
                    {
                        switch (Settings.Default.SoftProofMode)
                        {
                            case DAPSoftProofMode.PrinterProfile:
                                proofMode = JalletorPrintProofMode.JALLETOR_SP_PRINTERCOLORS;
                                break;
                            case DAPSoftProofMode.CMYKSimulationProfile:
                                proofMode = JalletorPrintProofMode.JALLETOR_SP_CMYK;
                                break;
                            default:
                                proofMode = JalletorPrintProofMode.JALLETOR_SP_NONE;
                                break;
                        }
                    }
                    ret = primaryDSFScript.SetPrintProofMode(proofMode);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    // Auto-align is always written as off from here.
                    bool isAutoAlign = false;
                    ret = primaryDSFScript.SetbAutoAlign(isAutoAlign);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    // The destination is cleared before the tool runs, so a non-empty destination
                    // read back later can only have come from the tool.
                    ret = primaryDSFScript.SetDstFilePath(string.Empty);
                    if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                    // save to script file.
                    scriptPath = Path.Combine(DSFToolUtil.GetJALLETOR4TempFolderPath(), HDRPQCompositeScriptFileName);
                    // Always overwrites any file left at the fixed path by an earlier run.
                    ret = primaryDSFScript.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.Always);
                    if (DSFDPPMWare.IsError.Invoke(ret))
                    {
                        // Only result code 96 shows a warning; every other save failure returns
                        // silently.
                        if (ret == 96u)
                        {
                            DAPMessageBox.Show(Resources.LOCAL0703, MessageBoxIcon.Exclamation);
                        }
                        return;
                    }
                }
                finally
                {
                    // Disposes the first script object before the tool runs; the variable is
                    // reused for the reloaded script further down.
                    primaryDSFScript?.Dispose();
                }
                #endregion

                #region Run process modal
                // The dialog uses the main window's bounds, and its factory receives the dialog's
                // own window handle so the tool can be launched with it as owner.
                using (var execDlg = new DAPExecuteProcessAsModalDialog(_ctrl, DAPMainWindow.Instance.Bounds, parentWindowHandle =>
                {
                    return new ProcessStartInfo
                    {
                        UseShellExecute = false,
                        Arguments = string.Format(HDRPQCompositeArgFormat, DAPMainWindow.Instance.Handle, parentWindowHandle, scriptPath),
                        FileName = JALLETORConst.HDRPQCompositeToolName,
                    };
                }))
                {
                    // The steps after this call reload the script from the same path to read what
                    // the tool left in it.
                    execDlg.ExecuteProcessAsModal();
                #endregion

                    try
                    {
                        #region Update settings from other tools
                        // Reloads the script file from the same path; a failed load returns, and
                        // the outer finally then deletes the file.
                        ret = DSFHDRPQCompositeScript.Create(scriptPath, out primaryDSFScript);
                        if (DSFDPPMWare.IsError.Invoke(ret))
                        {
                            return;
                        }

                        // Created by other tool, so settings shall be inherited.
                        var saveSetting = DAPLayoutManager.Instance.SaveDlgSettings;
                        var imageQuality = saveSetting.ImageQuality;
                        ret = primaryDSFScript.GetSaveJpegQuality(out imageQuality);
                        if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                        var outputDpiDefault = JALLETORConst.ResolutionDefault;
                        // As in the first pass, a non-integer stored DPI string ends the request
                        // here, before any read-back value is applied.
                        if (!int.TryParse(saveSetting.OutputDpi, out outputDpiDefault))
                        {
                            return;
                        }
                        ret = primaryDSFScript.GetSaveImageResolution(out outputDpiDefault);
                        if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                        var useICCProfile = saveSetting.UseICCProfile;
                        ret = primaryDSFScript.GetSaveWithICCProfile(out useICCProfile);
                        if (DSFDPPMWare.IsError.Invoke(ret)) { return; }
                        var useFixedAspectRatio = saveSetting.UseFixedAspectRatio;
                        ret = primaryDSFScript.GetSaveWithFixedAspect(out useFixedAspectRatio);
                        if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                        JalletorSaveOutputType fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_JPEG;
                        switch (saveSetting.FileTypeSelectedIndex)
                        {
                            case 0:
                                fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_JPEG;
                                break;
                            case 1:
                                fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_8;
                                break;
                            case 2:
                                fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_16;
                                break;
                            case 3:
                                fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_S_256;
                                break;
                            case 4:
                                fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_A_1;
                                break;
                            case 5:
                                fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_PNG;
                                break;
                            default:
                                fileType = JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_JPEG;
                                break;
                        }
                        ret = primaryDSFScript.GetSaveOutputType(out fileType);
                        if (DSFDPPMWare.IsError.Invoke(ret)) { return; }

                        // Values are written to the save settings only after every read succeeded,
                        // so one failed read leaves all of them unchanged.
                        saveSetting.ImageQuality = imageQuality;
                        saveSetting.OutputDpi = outputDpiDefault.ToString();
                        saveSetting.UseICCProfile = useICCProfile;
                        saveSetting.UseFixedAspectRatio = useFixedAspectRatio;
                        // Reverse of the earlier index mapping: a reported TIFF 16 type stores
                        // index 2, and an unknown type stores index 0 for JPEG.
                        switch (fileType)
                        {
                            case JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_JPEG:
                                saveSetting.FileTypeSelectedIndex = 0;
                                break;
                            case JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_8:
                                saveSetting.FileTypeSelectedIndex = 1;
                                break;
                            case JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_16:
                                saveSetting.FileTypeSelectedIndex = 2;
                                break;
                            case JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_S_256:
                                saveSetting.FileTypeSelectedIndex = 3;
                                break;
                            case JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_TIFF_A_1:
                                saveSetting.FileTypeSelectedIndex = 4;
                                break;
                            case JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_PNG:
                                saveSetting.FileTypeSelectedIndex = 5;
                                break;
                            default:
                                saveSetting.FileTypeSelectedIndex = 0;
                                break;
                        }
                        // Persists the updated save settings before the destination check, so they
                        // are kept even when no batch is launched.
                        DAPLayoutManager.Instance.SaveSaveDlgSettings();

                        string dstFilePath = string.Empty;

                        ret = primaryDSFScript.GetDstFilePath(out dstFilePath);
                        if (DSFDPPMWare.IsError.Invoke(ret))
                        {
                            return;
                        }

                        // Compares against the empty string set before the tool ran; an unchanged
                        // empty destination means no batch is started and the script is deleted.
                        var isEdited = dstFilePath != string.Empty;
                        #endregion

                        #region Launch batch
                        if (isEdited)
                        {
                            isLaunchedBatch = LaunchBatch(scriptPath);
                        }
                        #endregion

                        // Counted whenever the reload and all reads succeed, whether or not a
                        // batch was launched.
                        DAPCameraSurveyProgram.Instance.SurveyExcecute(DAPCameraSurveyProgramKey.HDRPQTool_ExecuteNum, null);
                    }
                    finally
                    {
                        // Disposes the reloaded script whether the batch launch path ran or an
                        // earlier return was taken.
                        primaryDSFScript?.Dispose();
                    }
                }
            }
            finally
            {
                // Deletes the script unless the batch process was started with its path; returning
                // anywhere above, including through an exception, ends here.
                if (!isLaunchedBatch && !scriptPath.IsNullOrEmpty())
                {
                    JALLETORToolUtil.FileDelete(scriptPath);
                }
            }
        }

        /// <summary>
        /// Starts the batch executable from the application's base directory with the main window
        /// handle and script path, returning false if starting or waiting throws.
        /// </summary>
        private bool LaunchBatch(string scriptPath)
        {
            using (Process launchBatch = new Process())
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.UseShellExecute = false;
                info.Arguments = string.Format(BatchArgFormat, DAPMainWindow.Instance.Handle, scriptPath);
                info.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, JALLETORConst.HDRPQCompositeBatchName);

                launchBatch.StartInfo = info;

                try
                {
                    launchBatch.Start();
                    // Waits until the new process is ready for input before reporting success to
                    // the caller.
                    launchBatch.WaitForInputIdle();
                    // Disposing the Process object at the end of the using block releases only the
                    // handle; the started program keeps running.
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// Writes a script for the selected images and starts the external tool directly, without a
    /// modal dialog or read-back.
    /// </summary>
    public class DAPEventExecuteExtensionDLTool : IDAPRequest
    {
        private DAPController _ctrl;
        private DAPJalletorServiceFramework _dsf;
        /// <summary>
        /// Fixed script name in the temp folder, overwritten on each run.
        /// </summary>
        private const string ExecuteExtensionDLToolFileName = "NeuralIPTool.bin";
        private const string BatchArgFormat = "/MAIN {0} /PATH \"{1}\"";

        public DAPEventExecuteExtensionDLTool(DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            // Unlike the HDR path, the full selection is passed with no limit on the count.
            DSFImage[] images = _ctrl.EventGetSelectedThumbnailList.Request();
            if (images.Length == 0)
            {
                return;
            }

            string supportDLToolGenVer = JALLETORToolUtil.GetSupportedDLToolGenVersion();
            string instalDLToolGenVer = JALLETORToolUtil.GetInstalledDLToolGenVersion();

            // The supported and installed generation strings must match exactly, or a warning is
            // shown and nothing is written.
            if (!supportDLToolGenVer.Equals(instalDLToolGenVer))
            {
                DAPMessageBox.Show(string.Format(Resources.LOCAL1701, Resources.LOCAL1691, Resources.LOCAL1691), MessageBoxIcon.Exclamation);
                return;
            }

            //フォーカスされているサムネイル画像の拡張子なしのファイル名を取得
            var thumbnail = _ctrl.FocusThumbnail;
            // The save name comes from the focused thumbnail, which is used separately from the
            // selection list passed to the script.
            string fileName = Path.GetFileNameWithoutExtension(thumbnail.GetFileName());

            // Same initial-folder rule as the HDR path, but based on the focused thumbnail's
            // parent folder.
            string openSaveFileDlgDir = string.Empty;
            if (_ctrl.IsCollectionSelected)
            {
                openSaveFileDlgDir = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
            }
            else
            {
                openSaveFileDlgDir = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(JALLETORToolUtil.GetParentDirectoryPath(thumbnail.FullName));
            }

            // The folder "D:\out" and the name "IMG_1" give "D:\out\IMG_1.CRN".
            string savePath = Path.Combine(openSaveFileDlgDir, fileName + ".CRN");

            string scriptPath = Path.Combine(DSFToolUtil.GetJALLETOR4TempFolderPath(), ExecuteExtensionDLToolFileName);

            bool isLaunchedBatch = false;
            // Read by the inner finally to decide whether to show the script warning.
            uint ret = 2u;

            try
            {
                DSFExtensionDLToolScript primaryDSFScript = null;
                try
                {
                    ret = DSFExtensionDLToolScript.Create(_dsf.ImageListManager, images, out primaryDSFScript);
                    if (DSFDPPMWare.IsError.Invoke(ret))
                    {
                        // When Create fails, the count is read only if a script object was
                        // produced; otherwise it stays 0, so the "no files" message is shown.
                        int count = 0;
                        if (primaryDSFScript != null)
                        {
                            primaryDSFScript.GetSelectFileCount(out count);
                        }

                        if (count == 0)
                        {
                            DAPMessageBox.Show(Resources.LOCAL0703, MessageBoxIcon.Exclamation);
                        }

                        // This return still runs the inner finally, so a failed Create also shows
                        // the script warning after any message above.
                        return;
                    }

                    ret = primaryDSFScript.SetSavePath(savePath);
                    if (DSFDPPMWare.IsError.Invoke(ret))
                    {
                        return;
                    }

                    // save to script file.
                    ret = primaryDSFScript.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.Always);
                    if (DSFDPPMWare.IsError.Invoke(ret))
                    {
                        return;
                    }
                }
                finally
                {
                    // After disposal, any error status left by Create, SetSavePath or
                    // SaveScriptFile shows one warning before the early return continues.
                    primaryDSFScript?.Dispose();

                    if (DSFDPPMWare.IsError.Invoke(ret))
                    {
                        DAPMessageBox.ShowWarningDPRAWScript(ret);
                    }
                }

                #region Validation selected image. 
                DSFExtensionDLToolScript extensionDLToolScript = null;
                DSFExtensionDLToolScript.Create(scriptPath, out extensionDLToolScript);
                string instanceSavePath = string.Empty;
                extensionDLToolScript.GetSavePath(out instanceSavePath);
                int selectionFileCount = 0;
                extensionDLToolScript.GetSelectFileCount(out selectionFileCount);

                if (_ctrl.EventGetSelectedThumbnailList.Request() == null)
                {
                    return;
                }
                #endregion

                using (Process launchBatch = new Process())
                {
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.UseShellExecute = false;
                    // The "/APP JALLETOR " prefix goes in front of the shared main-window and path
                    // arguments.
                    info.Arguments = "/APP JALLETOR ";
                    // The result has the form /APP JALLETOR /MAIN <handle> /PATH "<script path>".
                    info.Arguments += string.Format(BatchArgFormat, DAPMainWindow.Instance.Handle, scriptPath);
                    info.FileName = JALLETORToolUtil.GetDLToolPath();

                    launchBatch.StartInfo = info;

                    try
                    {
                        launchBatch.Start();
                        launchBatch.WaitForInputIdle();
                        // Set only after Start and WaitForInputIdle both succeed; the empty catch
                        // leaves it false so the outer finally deletes the script.
                        isLaunchedBatch = true;
                    }
                    catch
                    {
                    }
                }

                // The launch count is recorded even when starting the tool failed.
                DAPCameraSurveyProgram.Instance.SurveyExcecute(DAPCameraSurveyProgramKey.ExtensionDLTool_ExecuteNum, images);
            }
            finally
            {
                // Same cleanup rule as the HDR path: the script file is removed unless the tool
                // was started with its path.
                if (!isLaunchedBatch && !scriptPath.IsNullOrEmpty())
                {
                    JALLETORToolUtil.FileDelete(scriptPath);
                }
            }
        }
    }
}
