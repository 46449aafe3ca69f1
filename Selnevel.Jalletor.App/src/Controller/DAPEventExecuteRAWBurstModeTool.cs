/*
 * Launches the RAW burst mode tool as an external process and applies what it writes back. Request
 * runs a progress dialog over all unfiltered thumbnails, then pauses thumbnail enumeration for the
 * rest of the call. It then builds a script from the application settings (save folder, print,
 * CMYK and monitor profiles, soft-proof mode, preview and tooltip options) and saves it to the
 * temp folder. The tool is run modally with that script path, after which the script is reloaded
 * from the same path and, if the file still exists, its result is applied to the image list behind
 * a wait dialog. Whatever happens after the progress dialog, the script file is deleted and
 * enumeration resumed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// RAWバーストモードツールの実行要求クラス
    /// </summary>
    public class DAPEventExecuteRAWBurstModeTool : IDAPRequest
    {
        /// <summary>
        /// メインコントローラ
        /// </summary>
        DAPController _ctrl;

        /// <summary>
        /// JALLETORServiceFramework
        /// </summary>
        DAPJalletorServiceFramework _dsf;

        /// <summary>
        /// File name of the script handed to the tool and read back afterwards; it lives in the
        /// general temp folder and is overwritten each run.
        /// </summary>
        private const string RBMToolScriptFileName = "RBMToolScript.bin";

        /// <summary>
        /// Command line: {0} takes the main window handle, {1} the owner handle supplied by the
        /// modal runner and {2} the quoted script path.
        /// </summary>
        private const string RAWBurstModeToolArgFormat = @"/MAIN {0} /OWNERWND {1} /PATH ""{2}""";

        public DAPEventExecuteRAWBurstModeTool(DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        /// <summary>
        /// RAWバーストモードツールの実行要求
        /// </summary>
        public void Request()
        {
            // Only thumbnails not hidden by a filter are processed; the first of them also
            // supplies the default save folder below.
            DSFImage[] targetImages = _ctrl.SortedTotalThumbnailList.FindAll(i => !i.Filtered).ToArray();
            using (DAPBatchTaskProgressDlg form = new DAPBatchTaskProgressDlg(_ctrl, 0x0B000007u, targetImages))
            {
                form.ShowDialog();
                // Cancel or failure here returns before enumeration is stopped, so there is
                // nothing to resume.
                if (!form.Succeeded || form.Canceled)
                {
                    return;
                }
            }
            uint result = 2u;
            string scriptPath = string.Empty;
            try
            {
                // Enumeration stays stopped for the rest of the call; the outer finally resumes it
                // on every path, including early returns and exceptions.
                _dsf.ImageListManager.StopEnumThumbnail();
                DSFRBMToolScript script = null;
                try
                {
                    // As in the setters below, an error status returns early; the inner finally
                    // then disposes the script and shows the warning for the failing status.
                    result = DSFRBMToolScript.Create(_dsf.ImageListManager, out script);
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                    // 保存先フォルダ
                    string saveFolderPath = string.Empty;
                    if (_ctrl.IsCollectionSelected)
                    {
                        saveFolderPath = Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
                    }
                    else
                    {
                        saveFolderPath = Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(
                            JALLETORUtility.GetParentDirectoryPath(targetImages[0].FullName));
                    }
                    result = script.SetSaveOutputFolder(saveFolderPath);
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                    // プリントプロファイルのファイルパス
                    result = script.SetSelectedPrintProfilePath(Settings.Default.SettingDlgPrintProfileFile);
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                    // プリントプロファイルのレンダリングインテント
                    result = script.SetRenderingIntentOfPrintPrfile(
                        (DPPMWare.JalletorRenderingIntent)Settings.Default.SettingDlgPrintIntent);
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                    // CMYKプロファイルのファイルパス
                    result = script.SetSelectedCMYKProfilePath(Settings.Default.SettingDlgCMYKProfileFile);
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                    // CMYKプロファイルのレンダリングインテント
                    result = script.SetRenderingIntentOfCMYKPrfile(
                        (DPPMWare.JalletorRenderingIntent)Settings.Default.SettingDlgCMYKIntent);
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                    // モニタプロファイル
                    result = script.SetSelectedMonitorProfilePath(Settings.Default.SettingDlgSelectedMonitorProfilePath());
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                    //　印刷シミュレーション
                    var proofMode = DPPMWare.JalletorPrintProofMode.DPPPRINTPROOF_OFF;
                    // Proof mode stays off unless soft proof is enabled and the mode is CMYK
                    // simulation or printer profile; any other mode also leaves it off.
                    if (Settings.Default.EnableSoftProof)
                    {
                        switch (Settings.Default.SoftProofMode)
                        {
                            case DAPSoftProofMode.CMYKSimulationProfile:
                                proofMode = DPPMWare.JalletorPrintProofMode.DPPPRINTPROOF_CMYK;
                                break;
                            case DAPSoftProofMode.PrinterProfile:
                                proofMode = DPPMWare.JalletorPrintProofMode.DPPPRINTPROOF_PRINTER;
                                break;
                        }
                    }
                    result = script.SetPrintProofMode(proofMode);
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                    // 画像エリアをクリックしたとき[表示倍率]
                    result = script.SetPreviewScaleSwitchingType(Settings.Default.SettingDlgChangeFitZoomOperationSingleClick);
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                    // ツールチップの表示
                    result = script.SetIsTooltipEnabled(Settings.Default.SettingDlgToolTip);
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                    // scriptPath is assigned only here, so a failure in any earlier setter leaves
                    // it empty and the outer finally deletes nothing.
                    scriptPath = Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), RBMToolScriptFileName);
                    result = script.SaveScriptFile(scriptPath, DPPMWare.JalletorFileCreateDisposition.DPPFILE_CREATE_ALWAYS);
                    if (DPPMWare.IsError(result))
                    {
                        return;
                    }
                }
                finally
                {
                    if (script != null)
                    {
                        script.Dispose();
                        script = null;
                    }
                    if (DPPMWare.IsError(result))
                    {
                        DAPMessageBox.ShowWarningRBMToolScript(result);
                    }
                }
                // プロセスを起動し終了を待つ
                using (DAPExecuteProcessAsModalDialog dlg = new DAPExecuteProcessAsModalDialog(_ctrl,
                    DAPMainWindow.Instance.Bounds,
                    parentWindowHandle =>
                    {
                        var info = new ProcessStartInfo()
                        {
                            UseShellExecute = false,
                            Arguments = string.Format(RAWBurstModeToolArgFormat,
                                DAPMainWindow.Instance.Handle, parentWindowHandle, scriptPath),
                            FileName = JALLETORConst.RAWBurstModeToolName
                        };
                        return info;
                    }))
                {
                    // Blocks until the tool ends; the script is then read back from the same path,
                    // into the variable set to null by the first finally.
                    dlg.ExecuteProcessAsModal();
                    try
                    {
                        result = DSFRBMToolScript.Create(scriptPath, out script);
                        // A failed reload returns without a warning; the outer finally still
                        // deletes the file and resumes enumeration.
                        if (DPPMWare.IsError(result))
                        {
                            return;
                        }
                        if (JALLETORUtility.FileExists(scriptPath))
                        {
                            // The result is applied through the wait dialog's worker; exceptions
                            // are swallowed, and done is called in finally so the wait dialog is
                            // always released.
                            Action<object> work = action =>
                            {
                                Action done = action as Action;
                                try
                                {
                                    _dsf.ImageListManager.SetRAWBurstModeToolResult(scriptPath);
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    done();
                                }
                            };
                            using (DAPWaitMessageDlgThread waitDlg = new DAPWaitMessageDlgThread(_ctrl, work, JALLETORConst.AppearDelayMilliSec))
                            {
                                waitDlg.Execute();
                            }
                        }
                        // The execution count is recorded only when the reload succeeded.
                        DAPCameraSurveyProgram.Instance.SurveyExcecute(DAPCameraSurveyProgramKey.RAWBurstModeTool_ExecuteNum, null);
                    }
                    finally
                    {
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
                // The script is removed after the tool has finished and its result has been
                // applied.
                if (!string.IsNullOrEmpty(scriptPath))
                {
                    JALLETORUtility.FileDelete(scriptPath);
                }
                _dsf.ImageListManager.ResumeEnumThumbnai();
            }
        }
    }
}
