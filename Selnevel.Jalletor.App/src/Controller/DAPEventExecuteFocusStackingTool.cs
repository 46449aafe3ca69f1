/*
 * Runs the focus stacking round trip for the focused thumbnail. It checks that the image is a CR3
 * or CR3 CRM file and picks a JALLETOR_DC_n folder beside it, asking the user for one unless an
 * auto folder is found. It then writes a script file to a temp path, holding that folder and the
 * current save, color-management and preference settings, and launches the external focus stacking
 * tool as a modal child process pointed at that script. Afterwards the same file is reopened, and
 * the save settings it holds are copied back into the shared save-dialog settings and persisted.
 * Any failing step ends the request early; script objects are disposed and, once its path is set,
 * the temp file is deleted on every exit.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Model;

using DAPStrings.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Center;
using Selnevel.Jalletor.Dsf.Common;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using MWResult = System.UInt32;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// Implements IDAPRequest so the controller can trigger focus stacking through Request().
    /// Beyond the controller and framework passed to the constructor, it keeps no state between
    /// calls.
    /// </summary>
    public class DAPEventExecuteFocusStackingTool : IDAPRequest
    {
        #region フィールド

        /// <summary>
        /// DAPコントローラ
        /// </summary>
        private DAPController _ctrl = null;

        /// <summary>
        /// DSFフレームワーク管理クラス
        /// </summary>
        private DAPJalletorServiceFramework _dsf = null;

        /// <summary>
        /// DSFCompositeScript.binの新たなファイル名
        /// </summary>
        private const string FocusStackingToolScriptFileName = "FocusStackingToolScript.bin";

        /// <summary>
        /// JALLETOR_FocusStackingTool.exe起動時の引数のフォーマット. <br/>
        /// /MAIN {0} /OWNERWND {1} /PATH \"{2}\" <br/>
        /// {0}: JALLETOR_Main の主ウィンドウハンドルの数値. <br/>
        /// {1}: 合焦画像作成中ウィンドウハンドルの数値. <br/>
        /// {2}: FocusStackingToolScript.bin のフルファイルパス.
        /// </summary>
        private const string FocusStackingToolArgFormat = "/MAIN {0} /OWNERWND {1} /PATH \"{2}\"";

        #endregion フィールド

        #region メソッド

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="ctrl">DAPController.</param>
        /// <param name="dsf">DAPJalletorServiceFramework</param>
        public DAPEventExecuteFocusStackingTool(DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            // Both references are stored without a null check, and Request reads FocusThumbnail,
            // IsCollectionSelected and ImageListManager through them, so they must be non-null
            // before Request is called.
            _ctrl = ctrl;
            _dsf = dsf;
        }

        /// <summary>
        /// 合焦画像作成を実行する。
        /// </summary>
        public void Request()
        {
            // 起点画像のチェック.
            DSFImage standardImage = this._ctrl.FocusThumbnail;
            // With no focused thumbnail the request ends silently; only a present image of another
            // file type gets the warning below.
            if (null != standardImage)
            {
                DSFFileType fileType = standardImage.FileType;
                // Only the two CR3 file types pass; any other file type shows the LOCAL0703
                // warning and stops before any folder is scanned.
                if (DSFFileType.DSTILL_IMAGE_CR3 != fileType && DSFFileType.DSTILL_IMAGE_CR3_CRM != fileType)
                {
                    DAPMessageBox.Show(Resources.LOCAL0703, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                return;
            }

            // 素材画像格納フォルダ取得
            int firstOkSemiAuto = -1;
            // Both markers are reassigned on every folder that qualifies, so after the scan each
            // holds the highest qualifying number, and -1 means none qualified.
            int firstOkAuto = -1;
            // The scan runs in the folder that holds the focused image, so candidates look like
            // <image folder>\JALLETOR_DC_1, built by plain string concatenation.
            string folderPath = JALLETORUtility.GetParentDirectoryPath(standardImage.FullName);
            string focusStackingImageResultFolderPath = string.Empty;

            int number = 1;
            string currentFullPath = folderPath + "\\JALLETOR_DC_" + number;
            // Folders are scanned as JALLETOR_DC_1, JALLETOR_DC_2 and so on, stopping at the first missing
            // number. If JALLETOR_DC_1 and JALLETOR_DC_3 exist but JALLETOR_DC_2 does not, JALLETOR_DC_3 is never
            // checked.
            while (JALLETORUtility.DirectoryExists(currentFullPath))
            {
                MWResult apiResult; // マルチウエア関数の戻り値格納用変数.

                bool isMaterialInfo = false;
                bool isResultImage = false;

                // Each folder is asked whether it holds material info and a result image for this
                // thumbnail's ID; a non-OK result only skips that folder, and the scan goes on.
                apiResult = this._dsf.ImageListManager.GetFocusStackingMaterialInfo(standardImage.ThumbnailID, currentFullPath, out isMaterialInfo, out isResultImage);
                if (DPPMWare.IsOK(apiResult))
                {
                    // A folder with both material info and a result image counts as auto, and any
                    // folder with a result image, including an auto one, also counts as semi-auto.
                    // Example: DC_1 has both and DC_2 only a result image, giving firstOkAuto 1
                    // and firstOkSemiAuto 2.
                    if (isMaterialInfo && isResultImage)
                    {
                        firstOkAuto = number;
                    }

                    if (isResultImage)
                    {
                        firstOkSemiAuto = number;
                    }
                }

                // After the loop this holds the highest consecutive JALLETOR_DC_n folder, whatever its
                // result. It is only a starting point for the folder dialog when no folder
                // qualified.
                focusStackingImageResultFolderPath = currentFullPath;

                number++;
                currentFullPath = folderPath + "\\JALLETOR_DC_" + number;
            }

            // An auto folder is used directly with no dialog, and the semi-auto marker is then
            // ignored.
            if (-1 != firstOkAuto)
            {
                focusStackingImageResultFolderPath = folderPath + "\\JALLETOR_DC_" + firstOkAuto;
            }
            else
            {
                // A semi-auto folder only preselects the folder dialog; the user must still
                // confirm a folder.
                if (-1 != firstOkSemiAuto)
                {
                    focusStackingImageResultFolderPath = folderPath + "\\JALLETOR_DC_" + firstOkSemiAuto;
                }

                // When no JALLETOR_DC_n folder exists at all, the dialog opens on the image's own
                // folder instead.
                if (focusStackingImageResultFolderPath.IsNullOrEmpty())
                {
                    focusStackingImageResultFolderPath = folderPath;
                }

                // This information message appears before the dialog in every non-auto case,
                // including when no JALLETOR_DC_n folder exists.
                DAPMessageBox.Show(Resources.LOCAL1495, MessageBoxIcon.Information);

                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.SelectedPath = focusStackingImageResultFolderPath;
                    // The user can only pick an existing folder, and that folder is then checked
                    // with the same query the scan used.
                    fbd.ShowNewFolderButton = false;

                    if (DialogResult.OK == fbd.ShowDialog())
                    {
                        MWResult apiResult; // マルチウエア関数の戻り値格納用変数.

                        bool isMaterialInfo = false;
                        bool isResultImage = false;

                        // Unlike the scan's auto rule, a user-chosen folder needs only a result
                        // image; material info is not required.
                        apiResult = this._dsf.ImageListManager.GetFocusStackingMaterialInfo(standardImage.ThumbnailID, fbd.SelectedPath, out isMaterialInfo, out isResultImage);

                        if (DPPMWare.IsOK(apiResult) && isResultImage)
                        {
                            focusStackingImageResultFolderPath = fbd.SelectedPath;
                        }
                        else
                        {
                            // A failing query or a folder without a result image shows LOCAL1496
                            // and ends the request, while cancelling the dialog below ends it
                            // silently.
                            DAPMessageBox.Show(Resources.LOCAL1496, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }


            // DSFCompositeScript.binを生成.
            MWResult mwResult = 2;
            // scriptPath stays empty until just before the save, so a return before that point
            // leaves the outer finally nothing to delete.
            string scriptPath = string.Empty;
            DSFFocusStackingToolScript scriptObject = null;
            try
            {
                // A return in this block runs the inner finally, which disposes the script object
                // and warns about a failing result, and then the outer finally; the tool is never
                // launched.
                try
                {
                    // スクリプトファイル作成.
                    mwResult = DSFFocusStackingToolScript.Create(this._dsf.ImageListManager, focusStackingImageResultFolderPath, out scriptObject);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    // 出力設定（Saveダイアログからの引継ぎ）.
                    DAPSaveDlgSettings saveDlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;

                    mwResult = scriptObject.SetSaveJpegQuality(saveDlgSettings.ImageQuality);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    int outputDpi = JALLETORConst.ResolutionDefault;
                    // If OutputDpi is not a whole number the request stops. mwResult then still
                    // holds the successful quality result, so no warning is shown.
                    if (!int.TryParse(saveDlgSettings.OutputDpi, out outputDpi))
                    {
                        return;
                    }
                    mwResult = scriptObject.SetSaveImageResolution(outputDpi);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    mwResult = scriptObject.SetSaveWithICCProfile(saveDlgSettings.UseICCProfile);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    mwResult = scriptObject.SetSaveWithFixedAspect(saveDlgSettings.UseFixedAspectRatio);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    string initialDirectory = string.Empty;

                    // When a collection is selected, the output folder comes from the getter that
                    // takes no path; otherwise the image's parent folder is passed to the other
                    // getter.
                    if (this._ctrl.IsCollectionSelected)
                    {
                        initialDirectory = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
                    }
                    else
                    {
                        initialDirectory = Properties.Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(JALLETORUtility.GetParentDirectoryPath(standardImage.FullName));
                    }

                    mwResult = scriptObject.SetSaveOutputFolder(initialDirectory);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    JalletorSaveOutputType jalletorSaveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_JPEG;
                    // The back index maps 0 to JPEG, 1 to HEIF and 2 to TIFF; any other value,
                    // such as 3 or -1, falls back to JPEG.
                    switch (saveDlgSettings.FileTypeSelectedBackIndex)
                    {
                        case 0: jalletorSaveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_JPEG; break;
                        case 1: jalletorSaveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_HEIF; break;
                        case 2: jalletorSaveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_TIFF; break;
                        default: jalletorSaveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_JPEG; break;
                    }
                    mwResult = scriptObject.SetSaveOutputType(jalletorSaveOutputType);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    JalletorSaveImageSizeUnit imageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_INCH;
                    // Index 0 is pixels, 1 centimetres and 2 inches; any other value falls back to
                    // inches, as does the starting value.
                    switch (saveDlgSettings.UnitSelectedIndex)
                    {
                        case 0: imageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_PIXEL; break;
                        case 1: imageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_CENTIMETER; break;
                        case 2: imageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_INCH; break;
                        default: imageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_INCH; break;
                    }
                    mwResult = scriptObject.SetSaveImageSizeUnit(imageSizeUnit);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    
                    // Soft Proof に関する情報、カラーマネージメント情報を取得.
                    mwResult = scriptObject.SetSelectedPrintProfilePath(Properties.Settings.Default.SettingDlgPrintProfileFile);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    // The stored integer setting is cast straight to JalletorRenderingIntent, so the
                    // two numberings must agree.
                    mwResult = scriptObject.SetRenderingIntentOfPrintPrfile((JalletorRenderingIntent)Properties.Settings.Default.SettingDlgPrintIntent);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    mwResult = scriptObject.SetSelectedCMYKProfilePath(Properties.Settings.Default.SettingDlgCMYKProfileFile);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    mwResult = scriptObject.SetRenderingIntentOfCMYKPrfile((JalletorRenderingIntent)Properties.Settings.Default.SettingDlgCMYKIntent);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    mwResult = scriptObject.SetSelectedMonitorProfilePath(Properties.Settings.Default.SettingDlgSelectedMonitorProfilePath());
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    JalletorPrintProofMode printProofMode = JalletorPrintProofMode.DPRINT_PROOF_MODE_NOPROOF;
                    // Proofing is sent as NOPROOF unless soft proof is enabled. When it is, the
                    // printer-profile mode becomes COLOR, the CMYK simulation mode becomes
                    // SEPARATE and any other mode stays NOPROOF.
                    if (Properties.Settings.Default.EnableSoftProof)
                    {
                        switch (Properties.Settings.Default.SoftProofMode)
                        {
                            case DAPSoftProofMode.PrinterProfile:
                                printProofMode = JalletorPrintProofMode.DPRINT_PROOF_MODE_COLOR;
                                break;
                            case DAPSoftProofMode.CMYKSimulationProfile:
                                printProofMode = JalletorPrintProofMode.DPRINT_PROOF_MODE_SEPARATE;
                                break;
                            default:
                                printProofMode = JalletorPrintProofMode.DPRINT_PROOF_MODE_NOPROOF;
                                break;
                        }
                    }

                    mwResult = scriptObject.SetPrintProofMode(printProofMode);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    // Preferences の情報を取得.
                    mwResult = scriptObject.SetPreviewScaleSwitchingType(Properties.Settings.Default.SettingDlgChangeFitZoomOperationSingleClick);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    mwResult = scriptObject.SetIsTooltipEnabled(Properties.Settings.Default.SettingDlgToolTip);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }

                    // スクリプトファイルを保存
                    scriptPath = System.IO.Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), FocusStackingToolScriptFileName);
                    mwResult = scriptObject.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.DFILE_CREATE_NEW);
                    if (DPPMWare.IsError(mwResult))
                    {
                        return;
                    }
                }
                finally
                {
                    // Disposing here, before the launch, releases the object that wrote the file;
                    // the same variable is reused when the file is read back.
                    if (null != scriptObject)
                    {
                        scriptObject.Dispose();
                        scriptObject = null;
                    }

                    // This warning covers failures while building and saving the script only;
                    // failures in the read-back below return silently.
                    if (DPPMWare.IsError(mwResult))
                    {
                        DAPMessageBox.ShowWarningDPRAWScript(mwResult);
                    }
                }

                // Focus Stacking Toolの起動.
                using (DAPExecuteProcessAsModalDialog dlg = new DAPExecuteProcessAsModalDialog(this._ctrl,
                                                                                            DAPMainWindow.Instance.Bounds,
                                                                                            (IntPtr parentWindowHandle) => new ProcessStartInfo
                                                                                            {
                                                                                                UseShellExecute = false,
                                                                                                Arguments = string.Format(FocusStackingToolArgFormat, DAPMainWindow.Instance.Handle, parentWindowHandle, scriptPath),
                                                                                                FileName = JALLETORConst.FocusStackingToolName
                                                                                            }))
                {
                    // The dialog hands its own window handle to the start-info factory, so the
                    // tool gets something like /MAIN 1234 /OWNERWND 5678 /PATH "<temp
                    // folder>\FocusStackingToolScript.bin". With shell execute off, FileName is
                    // started directly. The script is reopened right after this call returns, so
                    // the values read back are what the tool left in the file.
                    dlg.ExecuteProcessAsModal();

                    // Focus Stacking Toolにて行われた操作結果をダイアログの初期位置情報含めて反映する。
                    try
                    {
                        // The file is reopened by path through the other Create overload; a
                        // failure returns without a warning and leaves the settings untouched.
                        mwResult = DSFFocusStackingToolScript.Create(scriptPath, out scriptObject);
                        if (DPPMWare.IsError(mwResult))
                        {
                            return;
                        }

                        // Every value is read into a local first and copied into the settings only
                        // after all reads succeed, so a failed read never leaves the settings half
                        // updated.
                        DAPSaveDlgSettings saveDlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;

                        // 合焦画像作成ではわからない保存時の設定値を保持しておく
                        int focusStackingTool_JpegQuality = saveDlgSettings.ImageQuality;
                        mwResult = scriptObject.GetSaveJpegQuality(out focusStackingTool_JpegQuality);
                        if (DPPMWare.IsError(mwResult))
                        {
                            return;
                        }

                        int focusStackingTool_JpegResolution = JALLETORConst.ResolutionDefault;
                        // A non-numeric OutputDpi ends the read-back here as well, so none of the
                        // tool's values are stored.
                        if (!int.TryParse(saveDlgSettings.OutputDpi, out focusStackingTool_JpegResolution))
                        {
                            return;
                        }
                        mwResult = scriptObject.GetSaveImageResolution(out focusStackingTool_JpegResolution);
                        if (DPPMWare.IsError(mwResult))
                        {
                            return;
                        }

                        bool focusStackingTool_UseICCProfile = saveDlgSettings.UseICCProfile;
                        mwResult = scriptObject.GetSaveWithICCProfile(out focusStackingTool_UseICCProfile);
                        if (DPPMWare.IsError(mwResult))
                        {
                            return;
                        }

                        bool focusStackingTool_UseFixedAspect = saveDlgSettings.UseFixedAspectRatio;
                        mwResult = scriptObject.GetSaveWithFixedAspect(out focusStackingTool_UseFixedAspect);
                        if (DPPMWare.IsError(mwResult))
                        {
                            return;
                        }

                        JalletorSaveOutputType focusStackingTool_JalletorSaveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_JPEG;
                        switch (saveDlgSettings.FileTypeSelectedBackIndex)
                        {
                            case 0: focusStackingTool_JalletorSaveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_JPEG; break;
                            case 1: focusStackingTool_JalletorSaveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_HEIF; break;
                            case 2: focusStackingTool_JalletorSaveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_TIFF; break;
                            default: focusStackingTool_JalletorSaveOutputType = JalletorSaveOutputType.DSAVE_OUTPUT_JPEG; break;
                        }
                        mwResult = scriptObject.GetSaveOutputType(out focusStackingTool_JalletorSaveOutputType);
                        if (DPPMWare.IsError(mwResult))
                        {
                            return;
                        }


                        JalletorSaveImageSizeUnit focusStackingTool_ImageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_INCH;
                        switch (saveDlgSettings.UnitSelectedIndex)
                        {
                            case 0: focusStackingTool_ImageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_PIXEL; break;
                            case 1: focusStackingTool_ImageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_CENTIMETER; break;
                            case 2: focusStackingTool_ImageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_INCH; break;
                            default: focusStackingTool_ImageSizeUnit = JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_INCH; break;
                        }
                        mwResult = scriptObject.GetSaveImageSizeUnit(out focusStackingTool_ImageSizeUnit);
                        if (DPPMWare.IsError(mwResult))
                        {
                            return;
                        }

                        // 保持しておいた値を設定値に反映する
                        saveDlgSettings.ImageQuality = focusStackingTool_JpegQuality;
                        saveDlgSettings.OutputDpi = focusStackingTool_JpegResolution.ToString();
                        saveDlgSettings.UseICCProfile = focusStackingTool_UseICCProfile;
                        saveDlgSettings.UseFixedAspectRatio = focusStackingTool_UseFixedAspect;

                        // Output types map back to FileTypeSelectedIndex, not to the back index
                        // read when writing the script: JPEG 0, HEIF 1, TIFF 2 and any other type
                        // 0.
                        switch (focusStackingTool_JalletorSaveOutputType)
                        {
                            case JalletorSaveOutputType.DSAVE_OUTPUT_JPEG: saveDlgSettings.FileTypeSelectedIndex = 0; break;
                            case JalletorSaveOutputType.DSAVE_OUTPUT_HEIF: saveDlgSettings.FileTypeSelectedIndex = 1; break;
                            case JalletorSaveOutputType.DSAVE_OUTPUT_TIFF: saveDlgSettings.FileTypeSelectedIndex = 2; break;
                            default: saveDlgSettings.FileTypeSelectedIndex = 0; break;
                        }

                        // This switch has no default, so a unit other than the three known ones
                        // leaves UnitSelectedIndex as it was.
                        switch (focusStackingTool_ImageSizeUnit)
                        {
                            case JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_PIXEL: saveDlgSettings.UnitSelectedIndex = 0; break;
                            case JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_CENTIMETER: saveDlgSettings.UnitSelectedIndex = 1; break;
                            case JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_INCH: saveDlgSettings.UnitSelectedIndex = 2; break;
                        }

                        // The settings are persisted only after the whole round trip has
                        // succeeded.
                        DAPLayoutManager.Instance.SaveSaveDlgSettings();

                        // The FocusStackingTool_ExecuteNum survey entry is recorded only on this
                        // success path, after the settings are saved.
                        DAPCameraSurveyProgram.Instance.SurveyExcecute(DAPCameraSurveyProgramKey.FocusStackingTool_ExecuteNum, null);
                    }
                    finally
                    {
                        // The read-back object is disposed whether reading succeeded or failed.
                        if (null != scriptObject)
                        {
                            scriptObject.Dispose();
                            scriptObject = null;
                        }
                    }
                }
            }
            finally 
            {
                // Focus Stacking Toolに渡したファイルを削除する。
                if (!string.IsNullOrEmpty(scriptPath))
                {
                    // Deletion runs on every exit after scriptPath was set, including a failed
                    // save, a failed read-back and a normal finish.
                    JALLETORUtility.FileDelete(scriptPath);
                }
            }

        }

        #endregion メソッド

    }
}
