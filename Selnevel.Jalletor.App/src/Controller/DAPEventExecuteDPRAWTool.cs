/*
 * Runs an external RAW tool over every thumbnail not flagged as filtered, then applies what it
 * hands back. A progress dialog first runs a pre-analysis on those images, and cancelling it or a
 * failure ends the request. A script is built from the saved colour, proofing and viewer settings
 * and saved under a fixed name in the temp folder. The tool is started under a modal host window
 * with that script path. Afterwards the script is reopened and its results are applied to the
 * image list behind a delayed wait dialog. The outer finally deletes the script file whichever way
 * the request ends.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Common.State;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Print;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using static DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// DPRAWToolの起動
    /// </summary>
    public class DAPEventExecuteDPRAWTool : IDAPRequest
    {

        //--------------------------------------------------
        // フィールド
        //--------------------------------------------------

        // メインコントロール
        DAPController _ctrl;

        // dsf
        DAPJalletorServiceFramework _dsf;


        // DPRAWToolのスクリプトファイル名
        private const string DPRAWToolScriptFileName = "expcompositescript.bin";
        // DPRAWToolの起動引数フォーマット
        private const string DPRAWToolArgFormat = "/MAIN {0} /OWNERWND {1} /PATH \"{2}\"";

        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ctrl">メインコントロール</param>
        public DAPEventExecuteDPRAWTool(DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            // The controller supplies the thumbnail list and the modal host context. The service
            // framework supplies the ImageListManager, which both creates the script and receives
            // the tool's results.
            _ctrl = ctrl;
            _dsf = dsf;
        }

        //--------------------------------------------------
        // public メソッド
        //--------------------------------------------------
        /// <summary>
        /// DPRAWToolの起動
        /// </summary>
        public void Request()
        {
            //作品画像以外の全画像
            DSFImage[] choiceImageArray = _ctrl.SortedTotalThumbnailList.FindAll(i => !i.Filtered).ToArray();

            // 事前解析
            using (DAPBatchTaskProgressDlg dlg = new DAPBatchTaskProgressDlg(_ctrl, 184549384u, choiceImageArray))
            {
                // Blocks until the pre-analysis of the chosen images ends or is cancelled.
                dlg.ShowDialog();
                // Leaving here happens before the outer try, so no script path exists yet and
                // nothing is written or deleted.
                if (dlg.Canceled || (!dlg.Succeeded))
                {
                    return;
                }
            }

            // Starts as an error so that a failure before any call succeeds still shows a warning
            // in the finally block.
            uint result = 2u;
            // Stays empty until the save path is assigned. The outer finally uses that to skip
            // deletion when no file was ever named.
            string scriptPath = string.Empty;
            try
            {
                //VppScriptの作成
                DSFDPRAWToolScript scriptFile = null;
                try
                {
                    // スクリプトファイル作成
                    result = DSFDPRAWToolScript.Create(
                        _dsf.ImageListManager,
                        out scriptFile
                    );

                    // Every step follows this pattern. A return keeps the error code in result,
                    // and the inner finally then disposes the script and shows the warning.
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    // The stored setting goes in unchanged. Whether an empty profile path is
                    // accepted is left to the script object.
                    result = scriptFile.SetSelectedPrintProfilePath(
                        Settings.Default.SettingDlgPrintProfileFile
                    );
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    result = scriptFile.SetRenderingIntentOfPrintPrfile(
                        (JalletorRenderingIntent)Settings.Default.SettingDlgPrintIntent
                    );
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    result = scriptFile.SetSelectedCMYKProfilePath(
                        Settings.Default.SettingDlgCMYKProfileFile
                    );
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    result = scriptFile.SetRenderingIntentOfCMYKPrfile(
                        (JalletorRenderingIntent)Settings.Default.SettingDlgCMYKIntent
                    );
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    result = scriptFile.SetSelectedMonitorProfilePath(
                        Settings.Default.SettingDlgSelectedMonitorProfilePath()
                    );
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    // Proofing defaults to off. It is set only when soft proof is enabled and the
                    // mode is one of the two known kinds.
                    JalletorPrintProofMode mode = JalletorPrintProofMode.JALLETOR_PRINT_PROOF_NOTUSE;
                    // With soft proof disabled the mode stays NOTUSE whatever SoftProofMode holds.
                    if (Settings.Default.EnableSoftProof)
                    {
                        switch (Settings.Default.SoftProofMode)
                        {
                            case DAPSoftProofMode.PrinterProfile:
                                mode = JalletorPrintProofMode.JALLETOR_PRINT_PROOF_PRINTERPROFILE;
                                break;

                            case DAPSoftProofMode.CMYKSimulationProfile:
                                mode = JalletorPrintProofMode.JALLETOR_PRINT_PROOF_CMYKSIMULATIONPROFILE;
                                break;

                            // A mode value outside the two known kinds falls back to no proofing
                            // rather than failing.
                            default:
                                mode = JalletorPrintProofMode.JALLETOR_PRINT_PROOF_NOTUSE;
                                break;
                        }
                    }
                    // The mode is always written, even when it is NOTUSE, so the script never
                    // carries an unset proof mode.
                    result = scriptFile.SetPrintProofMode(mode);
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    // Passes viewer preferences along, so the external tool behaves like the main
                    // window for zoom clicks and tooltips.
                    result = scriptFile.SetPreviewScaleSwitchingType(Settings.Default.SettingDlgChangeFitZoomOperationSingleClick);
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    result = scriptFile.SetIsTooltipEnabled(Settings.Default.SettingDlgToolTip);
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    // スクリプトファイル保存
                    scriptPath = System.IO.Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), DPRAWToolScriptFileName);
                    // Always overwrites any script left from a previous run, because the file name
                    // is the same every time.
                    result = scriptFile.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.Always);
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }
                }
                finally
                {
                    // The script object is released before the tool starts, so it holds nothing
                    // open on the saved file.
                    if (scriptFile != null)
                    {
                        scriptFile.Dispose();
                        scriptFile = null;
                    }

                    // A failure to build the script only shows a warning. Execution still
                    // continues to launch the tool with whatever script path has been set.
                    if (JalletorMWare.IsError(result))
                    {
                        // A return in the try above exits Request entirely after this block and
                        // the outer finally run, so the tool is launched only when every script
                        // step returned success.
                        DAPMessageBox.ShowWarningDPRAWScript(result);
                    }
                }

                // DPRAWToolを呼び出す
                using (DAPExecuteProcessAsModalDialog dprawToolDialog = new DAPExecuteProcessAsModalDialog(
                    _ctrl,
                    DAPMainWindow.Instance.Bounds,
                    (parentWindowHandle) =>
                    {
                        // The tool is given both the main window handle and the modal host handle,
                        // plus the quoted script path, which may contain spaces.
                        return new ProcessStartInfo()
                        {
                            UseShellExecute = false,
                            Arguments = string.Format(
                                DPRAWToolArgFormat,
                                DAPMainWindow.Instance.Handle,
                                parentWindowHandle,
                                scriptPath),
                                FileName = JALLETORConst.DPRAWToolName
                        };
                    }))
                {
                    // The script at scriptPath is read back only after this call returns.
                    dprawToolDialog.ExecuteProcessAsModal();

                    try
                    {
                        // 高解像プレビューの表示をセットする
                        result = DSFDPRAWToolScript.Create(scriptPath, out scriptFile);
                        // A second script object is created from the saved file. If this fails,
                        // the method returns without applying results or counting the launch, and
                        // the file is still deleted.
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        // Results are applied only while the script file is still on disk.
                        if (JALLETORUtility.FileExists(scriptPath))
                        {
                            // Exceptions from applying results are swallowed so that closeAction
                            // always runs and the wait dialog closes.
                            Action<object> highResolutionImageSetAction = (action) =>
                            {
                                // The wait dialog thread passes its close callback in as the
                                // argument.
                                Action closeAction = action as Action;
                                try
                                {
                                    // The manager reads the tool's results from the script path
                                    // itself, not from the reopened script object.
                                    _dsf.ImageListManager.SetDPRAWToolResult(scriptPath);
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    // If this close were skipped, Execute below would not return,
                                    // because the wait dialog would stay open.
                                    closeAction();
                                }
                            };

                            // The wait dialog appears only after the configured delay, so a quick
                            // apply shows no dialog flash.
                            using (DAPWaitMessageDlgThread waitMessageThread = new DAPWaitMessageDlgThread(_ctrl, highResolutionImageSetAction, JALLETORConst.AppearDelayMilliSec))
                            {
                                // Runs the apply action on the wait dialog thread and returns once
                                // closeAction has closed the dialog.
                                waitMessageThread.Execute();
                            }
                        }

                        // The launch is counted whenever the reopen succeeded, whether or not the
                        // file existed for results to be applied.
                        DAPCameraSurveyProgram.Instance.SurveyExcecute(DAPCameraSurveyProgramKey.DPRAWTool_ExecuteNum, null);
                    }
                    finally
                    {
                        // This releases the reopened script. The first script object was already
                        // disposed and cleared in the earlier finally, so the variable now refers
                        // only to the second.
                        if (scriptFile != null)
                        {
                            scriptFile.Dispose();
                            scriptFile = null;
                        }
                    }
                }
            }
            // 一時ファイルを削除する
            finally
            {
                // Deletes the shared script file on every exit path once its path has been
                // assigned.
                if (!scriptPath.IsNullOrEmpty())
                {
                    // Removes the fixed-name script whether the tool ran or a step failed after
                    // the path was set.
                    JALLETORUtility.FileDelete(scriptPath);
                }
            }

        }
    }
}
