/*
 * Prints the images in scope by writing a print script, running a separate print executable on it,
 * and then copying the profile choices read back from that script into the saved settings. The
 * image list depends on whether select-edit mode is on. A progress dialog runs a pre-analysis
 * first, and either a cancel or a failure ends the request. The script is built from the color
 * settings, saved under a fixed name in the temp folder and handed to the executable by path and
 * parent window handle. After that process returns, the same file is reopened to read the chosen
 * profiles and intents, and an outer finally deletes the file on every path once a path has been
 * set.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.State;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Print;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using static DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// 印刷実行
    /// </summary>
    public class DAPEventExecutePrint : IDAPRequest<uint>
    {
        //--------------------------------------------------
        // フィールド
        //--------------------------------------------------
        // メインコントロール
        DAPController _ctrl;

        // dsf
        DAPJalletorServiceFramework _dsf;

        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ctrl">メインコントロール</param>
        public DAPEventExecutePrint(DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        //--------------------------------------------------
        // public メソッド
        //--------------------------------------------------
        /// <summary>
        /// DPP印刷実行
        /// </summary>
        /// <param name="printMode">印刷モード</param>
        public void Request(uint printMode)
        {
            // 印刷対象画像取得
            DSFImage[] thumbnails = null;
            // Select-edit mode takes the apply-target list as-is; otherwise the list request is
            // made with all three flags set.
            if (DAPLayoutManager.Instance.IsSelectEditMode)
            {
                // 選択編集モード
                thumbnails = _ctrl.EventGetApplyTargetImageList.Request();
            }
            else
            {
                // 表示範囲の全て
                thumbnails = _ctrl.EventGetApplyTargetImageList.Request(true, true, true);
            }

            // 印刷枚数チェック
            if (JALLETORUtility.Is32BitProcess()
            && thumbnails != null && thumbnails.Length > JALLETORConst.PrinterMaxCount)
            {
                // In a 32-bit process the print job is capped at JALLETORConst.PrinterMaxCount images
                // to keep memory use in bounds.
                DAPMessageBox.Show(LOCAL1049, MessageBoxIcon.Warning);
                return;
            }

            // 事前解析
            using (DAPBatchTaskProgressDlg dlg = new DAPBatchTaskProgressDlg(_ctrl, 184549382u, printMode, thumbnails))
            {
                dlg.ShowDialog();
                // Both a cancel and an unsuccessful analysis end the request before any script or
                // temp file is made.
                if (dlg.Canceled || (! dlg.Succeeded))
                {
                    return;
                }
            }

            // Shared by the build block and its finally, which shows one warning based on the last
            // failing step.
            uint result = 2u;
            string scriptPath = string.Empty;
            try
            {
                //PrintScriptの作成
                DSFPrintScript scriptFile = null;
                int jpgImageCount = 0;
                try
                {
                    DSFImage[] prinatbleImages;
                    // Only PrintAll filters out movies and, if nothing is left, fails with a code
                    // that the finally turns into a warning. The other modes keep every non-null
                    // image.
                    if (printMode == (uint)JalletorPrintMode.PrintAll)
                    {
                        // 一括印刷
                        prinatbleImages = Array.FindAll(thumbnails, img => (img != null) && (img.FileType != DSFFileType.MOVIE));
                        if (prinatbleImages.Length == 0)
                        {
                            result = 34u;
                            return;
                        }
                    }
                    else
                    {
                        // 選択編集,チャート印刷
                        prinatbleImages = Array.FindAll(thumbnails, img => (img != null));
                    }

                    // Counts the JPEG, JPEG2000, HEIF and PNG images; the count is used only to
                    // pick which warning to show for pattern printing.
                    jpgImageCount = Array.FindAll(prinatbleImages, img => (img.FileType == DSFFileType.JPEG) || (img.FileType == DSFFileType.JPEG2000) || (img.FileType == DSFFileType.HEIF) || (img.FileType == DSFFileType.PNG)).Length;

                    // With no focused image, FindIndex returns -1, and the cast turns it into
                    // 4294967295.
                    result = _dsf.ImageListManager.CreatePrintScript(
                        Array.ConvertAll<DSFImage, ulong>(prinatbleImages, img => img.ThumbnailID),
                        (UInt32)Array.FindIndex(prinatbleImages, img => img.Focused),
                        (JalletorPrintMode)printMode,
                        out scriptFile
                        );

                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    result = scriptFile.SetSelectedPrintProfilePath(
                        Settings.Default.SettingDlgPrintProfileFile
                    );
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    result = scriptFile.SetRenderingIntentOfPrintProfile(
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

                    result = scriptFile.SetRenderingIntentOfCMYKProfile(
                        (JalletorRenderingIntent)Settings.Default.SettingDlgCMYKIntent
                    );
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    // Soft proof off gives NOTUSE; on with PrinterProfile or CMYKSimulationProfile
                    // gives the matching mode; any other mode also falls back to NOTUSE.
                    result = scriptFile.SetPrintProofMode(
                                Settings.Default.EnableSoftProof == false ? JalletorPrintProofMode.JALLETOR_PRINT_PROOF_NOTUSE
                                : Settings.Default.SoftProofMode == DAPSoftProofMode.PrinterProfile ? JalletorPrintProofMode.JALLETOR_PRINT_PROOF_PRINTERPROFILE
                                    : Settings.Default.SoftProofMode == DAPSoftProofMode.CMYKSimulationProfile ? JalletorPrintProofMode.JALLETOR_PRINT_PROOF_CMYKSIMULATIONPROFILE
                                        : JalletorPrintProofMode.JALLETOR_PRINT_PROOF_NOTUSE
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

                    // The path is set before the save, so even a failed save leaves the outer
                    // finally to attempt the delete.
                    scriptPath = System.IO.Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), JALLETORConst.PrinterScriptFileName);
                    result = scriptFile.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.Always);

                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }
                    // The survey is recorded only after the script has been saved.
                    DAPCameraSurveyProgram.Instance.SurveyPrintWithMode(prinatbleImages, printMode);
                }
                finally
                {
                    // A return inside the try still comes here: the script is disposed, a warning
                    // may be shown, and then the outer finally deletes the temp file.
                    if (scriptFile != null)
                    {
                        scriptFile.Dispose();
                        scriptFile = null;
                    }

                    if (JalletorMWare.IsError(result))
                    {
                        // 動画一括印刷で印刷できるファイルがなかったらそのようにWarning表示
                        if ((printMode == (uint)JalletorPrintMode.PrintPattern) && jpgImageCount == 0)
                        {
                            DAPMessageBox.ShowWarningSaveFileOrScriptForPatternPrint(result);
                        }
                        else
                        {
                            DAPMessageBox.ShowWarningSaveFileOrScript(result);
                        }
                    }
                }

                // 実行するファイルを解決する
                string jalletorPrintExePath = System.IO.Path.Combine(JALLETORUtility.GetParentDirectoryPath(Application.ExecutablePath), JALLETORConst.PrinterExeName);
                if (jalletorPrintExePath.IsNullOrEmpty() || (! JALLETORUtility.FileExists(jalletorPrintExePath)))
                {
                    return;
                }

                // 実行ファイルを引数付きで実行する
                using (DAPExecuteProcessAsModalDialog printDlg = new DAPExecuteProcessAsModalDialog(
                    _ctrl,
                    DAPMainWindow.Instance.Bounds,
                    (parentWindowHandle) =>
                {
                    // The dialog supplies the parent window handle; PrinterArgFormat places it
                    // together with the script path in the command line, and UseShellExecute is
                    // false so the file is started directly.
                    return new ProcessStartInfo()
                    {
                        UseShellExecute = false,
                        Arguments = string.Format(JALLETORConst.PrinterArgFormat, parentWindowHandle, scriptPath),
                        FileName = jalletorPrintExePath
                    };
                }))
                {
                    // After this returns, the script at the same path is reopened to read the
                    // profile selections back.
                    printDlg.ExecuteProcessAsModal(DAPMainWindow.Instance);

                    // 色設定情報とプロファイルを更新する
                    try
                    {
                        // プリンタから設定を保存する
                        result = DSFPrintScript.Create(scriptPath, out scriptFile);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        string printProfilePath = string.Empty;
                        result = scriptFile.GetSelectedPrintProfilePath(out printProfilePath);
                        // Each check tests the result of the getter before it, so a failed getter
                        // stops its out value from reaching the saved settings.
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        JalletorRenderingIntent printIntent = 0;
                        result = scriptFile.GetSelectedRenderingIntentOfPrintProfile(out printIntent);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        string cmykProfilePath = string.Empty;
                        result = scriptFile.GetSelectedCMYKProfilePath(out cmykProfilePath);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        JalletorRenderingIntent cmykIntent = 0;
                        result = scriptFile.GetSelectedRenderingIntentOfCMYKProfile(out cmykIntent);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        // Setting保存
                        Settings.Default.SettingDlgPrintProfileFile = printProfilePath;
                        Settings.Default.SettingDlgPrintIntent = (uint)printIntent;
                        Settings.Default.SettingDlgCMYKProfileFile = cmykProfilePath;
                        Settings.Default.SettingDlgCMYKIntent = (uint)cmykIntent;
                        Settings.Default.Save();

                        // カラープロファイル情報を更新し反映する
                        _ctrl.EventSetColorProfileInfo.Request(
                            DAPColorProfileUtility.CreatePreviewColorProfileInfoFromCurrentSettings(),
                            Settings.Default.EnableSoftProof,
                            Settings.Default.SoftProofMode,
                            Settings.Default.SettingDlgPrintProfileFile,
                            Settings.Default.SettingDlgCMYKProfileFile
                        );
                    }
                    finally
                    {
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
                // This runs on every exit once scriptPath is set, including early returns and
                // exceptions, so the fixed-name temp script does not remain.
                if (!scriptPath.IsNullOrEmpty())
                {
                    JALLETORUtility.FileDelete(scriptPath);
                }
            }
        }
    }
}
