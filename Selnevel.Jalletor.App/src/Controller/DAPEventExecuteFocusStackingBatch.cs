/*
 * Runs focus-bracket stacking as a separate batch process for the selected thumbnails. Request
 * first gathers candidate images, either the whole sorted list filtered by the focus image's
 * camera group or the selected images filtered by file type, after a progress dialog over them
 * succeeds. It then validates and sorts the candidates and asks the image list manager for the
 * files to stack along with default complex, bokeh, smooth and auto-brightness values. These
 * values and the save-dialog defaults seed a settings dialog, and on OK the result is written as a
 * script file into the batch temp folder and passed to the launched tool. The script file is
 * deleted unless the tool process started.
 */
using System;
using System.Collections.Generic;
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
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Resources = DAPStrings.Properties.Resources;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// 合焦ブラケット合成(バッチ)の実行要求クラス
    /// </summary>
    public class DAPEventExecuteFocusStackingBatch : IDAPRequest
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
        /// Name of the script file created in the batch temp folder; it is overwritten on every run
        /// because it is saved with the create-always disposition.
        /// </summary>
        private const string FocusStackingBatchScriptFileName = "FocusStackingBatchScript.bin";

        /// <summary>
        /// Command line for the batch tool: {0} takes the main window handle and {1} the quoted
        /// script path, giving for example /MAIN 1234 /PATH "folder\FocusStackingBatchScript.bin".
        /// </summary>
        private const string FocusStackingBatchArgFormat = @"/MAIN {0} /PATH ""{1}""";

        public DAPEventExecuteFocusStackingBatch(DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        /// <summary>
        /// 合焦ブラケット合成(バッチ)の実行要求
        /// </summary>
        public void Request()
        {
            // Only one batch process is allowed, so the request stops with a warning before any
            // image is collected.
            if (DAPProcessUtility.IsFocusStackingBatchProcessRunning())
            {
                DAPMessageBox.Show(Resources.LOCAL1481, MessageBoxIcon.Warning);
                return;
            }
            // An empty selection ends the request silently, with no message.
            DSFImage[] selectedImages = _ctrl.EventGetSelectedThumbnailList.Request();
            if (selectedImages.Length == 0)
            {
                return;
            }
            // The focus thumbnail is the representative image: its file type, camera group, name
            // and folder drive filtering, the stacking check and the default output name.
            DSFImage rep = _ctrl.FocusThumbnail;
            List<DSFImage> svItems = new List<DSFImage>();
            DSFFileType fileType = rep.FileType;
            // With a single selected image, candidates come from the whole sorted thumbnail list
            // instead of the selection.
            if (1 == selectedImages.Length)
            {
                List<DSFImage> targetImages = _ctrl.SortedTotalThumbnailList;
                using (DAPBatchTaskProgressDlg form = new DAPBatchTaskProgressDlg(
                    _ctrl, 0x0B000007u, targetImages.ToArray()))
                {
                    // Cancelling or failing the progress dialog ends the request before any
                    // filtering or warning.
                    form.ShowDialog();
                    if (!form.Succeeded || form.Canceled)
                    {
                        return;
                    }
                }
                // If the representative is not a focus bracket shot, or has no camera group ID,
                // svItems stays empty and the count check below shows the too-few-images warning.
                if (rep.IsFocusBracket)
                {
                    JalletorCameraGroupID? selectedId = rep.CameraGroupID;
                    if (selectedId != null)
                    {
                        foreach (DSFImage i in targetImages)
                        {
                            // A candidate is kept only if it has the same file type as the
                            // representative and a camera group ID equal in all eight values;
                            // images without an ID are skipped.
                            if (fileType != i.FileType)
                            {
                                continue;
                            }
                            JalletorCameraGroupID? id = i.CameraGroupID;
                            if (id == null)
                            {
                                continue;
                            }
                            if (IsSameCameraGroupID(id.Value, selectedId.Value))
                            {
                                svItems.Add(i);
                            }
                        }
                    }
                }
            }
            else
            {
                // With several selected images, the progress dialog runs over only the selection.
                using (DAPBatchTaskProgressDlg form = new DAPBatchTaskProgressDlg(
                    _ctrl, 0x0B000007u, selectedImages))
                {
                    form.ShowDialog();
                    if (!form.Succeeded || form.Canceled)
                    {
                        return;
                    }
                }
                // 代表画像と同じファイル形式の画像だけ対象にする
                foreach (DSFImage image in selectedImages)
                {
                    if (image.FileType != fileType)
                    {
                        continue;
                    }
                    svItems.Add(image);
                }
            }

            // Any nonzero result from CanFocusStacking means the representative cannot be stacked,
            // and this check runs only after the progress dialog has finished.
            if (rep.CanFocusStacking() != 0u)
            {
                DAPMessageBox.Show(Resources.LOCAL1499, MessageBoxIcon.Warning);
                return;
            }
            // At least two candidates are needed; zero or one shows the same warning used when the
            // manager returns too few files.
            if (svItems.Count <= 1)
            {
                DAPMessageBox.Show(Resources.LOCAL1494, MessageBoxIcon.Warning);
                return;
            }
            // The upper limit is exclusive: 999 candidates are accepted, 1000 or more are refused.
            if (1000 <= svItems.Count)
            {
                DAPMessageBox.Show(Resources.LOCAL1474, MessageBoxIcon.Warning);
                return;
            }
            // Candidates are ordered by capture time, with sub-second time breaking ties; two
            // shots with the same PhotoDate and SubSecTime 10 and 5 end up with the 5 first.
            svItems.Sort(((a, b) =>
            {
                if(a.PhotoDate == b.PhotoDate)
                {
                    return a.SubSecTime.CompareTo(b.SubSecTime);
                }
                return a.PhotoDate.CompareTo(b.PhotoDate);
            }));
            // 合成対象画像ファイルリストの取得
            int complex = 0;
            int bokeh = 0;
            int smooth = 0;
            bool isAutoBrightEnabled = true;
            // The manager may return fewer files than were passed in, so the count is checked
            // again below; the out values become the dialog defaults.
            DSFImage[] targetFiles = _dsf.ImageListManager.GetImagesForFocusStacking(
                svItems, out complex, out bokeh, out smooth, out isAutoBrightEnabled);
            if (targetFiles.Length <= 1)
            {
                // 合成できない場合は警告表示をして終了
                DAPMessageBox.Show(Resources.LOCAL1494, MessageBoxIcon.Warning);
                return;
            }
            // ダイアログの表示と、オプション値の取得
            bool isOkPushed = false;
            // The output format follows the index last chosen in the save dialog: 0 is JPEG, 1 is
            // TIFF, 2 is 16-bit TIFF, and any other index falls back to JPEG.
            var saveDlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;
            string saveFileExt = ".JPG";
            JalletorSaveOutputType saveOutputType = JalletorSaveOutputType.JALLETOR_OUTPUT_EXT_JPEG;
            switch (saveDlgSettings.FileTypeSelectedBackIndex)
            {
                case 0:
                    saveOutputType = JalletorSaveOutputType.JALLETOR_OUTPUT_EXT_JPEG;
                    saveFileExt = ".JPG";
                    break;
                case 1:
                    saveOutputType = JalletorSaveOutputType.JALLETOR_OUTPUT_EXT_TIFF;
                    saveFileExt = ".TIF";
                    break;
                case 2:
                    saveOutputType = JalletorSaveOutputType.JALLETOR_OUTPUT_16BIT_TIFF;
                    saveFileExt = ".TIF";
                    break;
                default:
                    saveOutputType = JalletorSaveOutputType.JALLETOR_OUTPUT_EXT_JPEG;
                    saveFileExt = ".JPG";
                    break;
            }
            // Default output name is DC_ plus the representative's name without extension, for
            // example shot.raw with TIFF output becomes DC_shot.TIF.
            string fileName = Path.GetFileNameWithoutExtension(rep.GetFileName());
            string saveFolderPath = string.Empty;
            // For a collection the general initial directory is used; otherwise the initial
            // directory is derived from the representative's parent folder.
            if (_ctrl.IsCollectionSelected)
            {
                saveFolderPath = Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
            }
            else
            {
                saveFolderPath = Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(
                    JALLETORUtility.GetParentDirectoryPath(rep.FullName));
            }
            string dstFilePath = saveFolderPath + "\\DC_" + fileName + saveFileExt;
            int quality = saveDlgSettings.ImageQuality;
            int resolution = JALLETORConst.ResolutionDefault;
            // If the saved DPI text is not an integer, the request ends silently, before the
            // settings dialog opens.
            if (!int.TryParse(saveDlgSettings.OutputDpi, out resolution))
            {
                return;
            }
            bool useICCProfile = saveDlgSettings.UseICCProfile;
            using (DAPFocusStackingSettingDlg form = new DAPFocusStackingSettingDlg(_ctrl))
            {
                form.NumberOfTargetFiles = targetFiles.Length;
                form.Complex = complex;
                form.Bokeh = bokeh;
                form.Smooth = smooth;
                form.IsAutoBrightEnabled = isAutoBrightEnabled;
                form.DstFilePath = dstFilePath;
                form.SaveOutputType = saveOutputType;
                form.Quality = quality;
                form.Resolution = resolution;
                form.IsSaveWithICCProfile = useICCProfile;
                form.ImageSize = rep.GetImageFullSize();
                // Values are copied back only on OK; any other result leaves isOkPushed false and
                // nothing is written or launched.
                if (form.ShowDialog(DAPMainWindow.Instance) == DialogResult.OK)
                {
                    // ダイアログからデータの取得
                    complex = form.Complex;
                    bokeh = form.Bokeh;
                    smooth = form.Smooth;
                    isAutoBrightEnabled = form.IsAutoBrightEnabled;
                    dstFilePath = form.DstFilePath;
                    saveOutputType = form.SaveOutputType;
                    quality = form.Quality;
                    resolution = form.Resolution;
                    useICCProfile = form.IsSaveWithICCProfile;
                    isOkPushed = true;
                }
            }

            if (isOkPushed)
            {
                // スクリプトファイル名
                String scriptFilePath = Path.Combine(
                    DSFUtility.GetJALLETOR4FocusStackingBatchTempFolderPath(), FocusStackingBatchScriptFileName);
                // プロセス起動が成功したかどうかのフラグ true:起動成功
                bool processStartFlg = false;
                // Holds the status of the last script call; the inner finally reads it to decide
                // whether to show the script warning.
                uint scriptResult = 2u;
                // The outer finally deletes the script whenever the process did not start,
                // including early returns on script errors.
                try
                {
                    // 合焦ブラケット合成(バッチ)が起動していない場合だけスクリプトファイル作成中一時フォルダを空にする
                    if (!DAPProcessUtility.IsFocusStackingBatchProcessRunning())
                    {
                        DAPProcessUtility.CleanupFocusStackingBatchTempFolder();
                    }
                    // スクリプトファイルの作成
                    DSFFocusStackingBatchScript scriptObject = null;
                    // Each setter returns on error, which skips the launch; the finally below then
                    // disposes the script object and shows a warning with the failing status.
                    try
                    {
                        // ScriptObjectの初期化
                        scriptResult = DSFFocusStackingBatchScript.Create(_dsf.ImageListManager,
                            targetFiles, complex, bokeh, smooth, isAutoBrightEnabled, out scriptObject);
                        if (DPPMWare.IsError(scriptResult))
                        {
                            return;
                        }
                        // 保存先パスを設定
                        scriptResult = scriptObject.SetSavePath(dstFilePath);
                        if (DPPMWare.IsError(scriptResult))
                        {
                            return;
                        }
                        // JPEG品質を設定
                        scriptResult = scriptObject.SetSaveJpegQuality(quality);
                        if (DPPMWare.IsError(scriptResult))
                        {
                            return;
                        }
                        // 解像度を設定
                        scriptResult = scriptObject.SetSaveImageResolution(resolution);
                        if (DPPMWare.IsError(scriptResult))
                        {
                            return;
                        }
                        // ICCプロファイルを埋め込む
                        scriptResult = scriptObject.SetSaveWithICCProfile(useICCProfile);
                        if (DPPMWare.IsError(scriptResult))
                        {
                            return;
                        }
                        // 保存形式を設定
                        scriptResult = scriptObject.SetSaveOutputType(saveOutputType);
                        if (DPPMWare.IsError(scriptResult))
                        {
                            return;
                        }
                        // scriptをファイルに保存する
                        scriptResult = scriptObject.SaveScriptFile(
                            scriptFilePath, JalletorFileCreateDisposition.DPPFILE_CREATE_ALWAYS);
                        if (DPPMWare.IsError(scriptResult))
                        {
                            return;
                        }
                    }
                    finally
                    {
                        // Dispose runs on success too, after the file has been saved, so the
                        // in-memory script is no longer needed for the launch.
                        if (scriptObject != null)
                        {
                            // Script開放
                            scriptObject.Dispose();
                            scriptObject = null;
                        }

                        if (DPPMWare.IsError(scriptResult))
                        {
                            DAPMessageBox.ShowWarningDPRAWScript(scriptResult);
                        }
                    }
                    // プロセスを起動
                    using (Process process = new Process())
                    {
                        // プロセスの起動情報
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        // The tool is taken from the application's base directory and started
                        // directly, without the shell.
                        startInfo.UseShellExecute = false;
                        startInfo.Arguments = string.Format(FocusStackingBatchArgFormat,
                            DAPMainWindow.Instance.Handle, scriptFilePath);
                        startInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, JALLETORConst.FocusStackingBatchName);
                        // 起動情報をセットする
                        process.StartInfo = startInfo;
                        try
                        {
                            // プロセス起動
                            process.Start();
                            // The process counts as started only after Start and WaitForInputIdle
                            // both return; any exception is swallowed, so the flag stays false and
                            // the finally deletes the script.
                            process.WaitForInputIdle();
                            // プロセスの起動に成功
                            processStartFlg = true;
                        }
                        catch
                        {
                        }
                    }
                    // 集計
                    DAPCameraSurveyProgram.Instance.SurveyExcecute(
                        DAPCameraSurveyProgramKey.FocusStackingSaveNum_All, targetFiles);
                }
                finally
                {
                    // 合成ツールが起動しなかった場合だけスクリプトファイルを消す
                    if (!processStartFlg && !string.IsNullOrEmpty(scriptFilePath))
                    {
                        // When the tool has started, the script file is left in place for it to
                        // read.
                        JALLETORUtility.FileDelete(scriptFilePath);
                    }
                }
            }
        }

        /// <summary>
        /// カメラグループIDが一致するかどうか
        /// </summary>
        private static bool IsSameCameraGroupID(JalletorCameraGroupID a, JalletorCameraGroupID b)
        {
            // The IDs match only if all eight entries of values are equal; the loop returns false
            // at the first difference.
            for (int index = 0; index < 8; index++)
            {
                if (a.values[index] != b.values[index])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
