/*
 * Converts the focused movie thumbnail into a still image by building a batch script, saving it to
 * a temporary file and running a batch process on it, with the caller's RGB and Exif memory as
 * input. Request stops with a warning when there is no usable thumbnail; otherwise a wait-message
 * dialog thread runs the work lambda. The lambda and Request share the result code and the batch
 * process through closure variables, so Request can dispose the process and show a single warning
 * after the thread ends. A private helper finds the newest install path under a registry key,
 * reading both registry views.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.SaveFile;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Print;
using Selnevel.Jalletor.Dsf.Utility;
using Microsoft.Win32;
using static DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventExecuteMovieConvert : IDAPRequest<IntPtr, IntPtr, string, JalletorImageType, DAPSaveConvert>
    {
        //--------------------------------------------------
        // フィールド
        //--------------------------------------------------
        // メインコントロール
        DAPController _ctrl;

        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ctrl">メインコントロール</param>
        public DAPEventExecuteMovieConvert(DAPController ctrl)
        {
            _ctrl = ctrl;
        }

        //--------------------------------------------------
        // public メソッド
        //--------------------------------------------------
        /// <summary>
        /// ムービー変換実行
        /// </summary>
        public void Request(IntPtr vppRGBData, IntPtr vppExifData, string filePath, JalletorImageType imageType, DAPSaveConvert saveConvert)
        {
            // The source for the conversion is the focused thumbnail, not filePath; filePath is
            // only the output path.
            DSFImage image = _ctrl.FocusThumbnail;

            // In a 32-bit process an image flagged IsExceededImage is treated as no image, so the
            // user gets the same warning as for an empty selection.
            if ((JALLETORUtility.Is32BitProcess()) && (image != null) && (image.IsExceededImage))
            {
                image = null;
            }

            // サムネイルのnullチェック
            if (image == null)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703, MessageBoxIcon.Warning);
                return;
            }

            // Shared with the lambda through closure; after the wait thread ends, Request reads
            // the final value to decide whether to show a warning.
            uint result = 2u;
            string forwardImageFilePath = string.Empty;
            // Declared outside the lambda so that it outlives it: the completion handler reads its
            // Error, and Request disposes it only after the wait thread has finished.
            DSFBatchProcess batchProcesser = null;

            Action<object> waitMessage = (action) =>
            {
                // The dialog thread passes its callback as an object, so it is cast back here; it
                // is called once the batch completes, or from the finally block when a step fails.
                Action closeAction = action as Action;
                try
                {
                    //処理対象ファイル
                    string processTargetFilePath = image.FullName;
                    // Only the name of the new system temp file is kept; the script itself is
                    // written under the application's temp folder.
                    string processScriptFilePath = Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), Path.GetFileName(Path.GetTempFileName()));
                    forwardImageFilePath = filePath;

                    DSFBatchScript batchScript = null;
                    try
                    {
                        result = DSFBatchScript.Create(out batchScript);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        DSFRecipe memoryReceipe = null;
                        result = image.GetMemoryRecipe(out memoryReceipe);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        // The recipe comes from the image's memory state, so edits held in memory
                        // are applied to the output.
                        result = batchScript.AddFile(processTargetFilePath, forwardImageFilePath, imageType, memoryReceipe);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        result = batchScript.SetJpegQuality((uint)saveConvert.Quality);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        if (saveConvert.ChangeImageSize)
                        {
                            // Resizing needs both dimensions positive; for example 1920 x 0 skips
                            // both the output size and the fixed-aspect setting, and the script
                            // keeps its defaults.
                            if (saveConvert.ConvertSize.Height > 0)
                            {
                                if (saveConvert.ConvertSize.Width > 0)
                                {
                                    //リサイズ
                                    JalletorSize size = new JalletorSize();
                                    size.height = saveConvert.ConvertSize.Height;
                                    size.width = saveConvert.ConvertSize.Width;

                                    result = batchScript.SetOutputImageSize(size);
                                    if (JalletorMWare.IsError(result))
                                    {
                                        return;
                                    }

                                    //フィットサイズ
                                    result = batchScript.SetFixedAspect(saveConvert.CheckFixSize ? 1 : 0);
                                    if (JalletorMWare.IsError(result))
                                    {
                                        return;
                                    }
                                }
                            }
                        }

                        //Exif情報埋め込みの設定
                        JalletorSaveExifInfoLevel level = (JalletorSaveExifInfoLevel)saveConvert.SaveExifInfoLevel;

                        // The cast assumes SaveExifInfoLevel holds values defined by
                        // JalletorSaveExifInfoLevel.
                        result = batchScript.SetExifInfoLevel(level);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        //解像度
                        uint outputDpi = 0;
                        // OutputDpi is stored as text; a value that uint cannot parse, such as ""
                        // or "72.5", leaves the resolution unset rather than failing.
                        if (uint.TryParse(DAPLayoutManager.Instance.SaveDlgSettings.OutputDpi, out outputDpi))
                        {
                            result = batchScript.SetImageResolution(outputDpi);
                            if (JalletorMWare.IsError(result))
                            {
                                return;
                            }
                        }

                        //ICCプロファイル
                        DAPSaveDlgSettings saveDlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;
                        result = batchScript.SetICCProfile(saveDlgSettings.UseICCProfile ? 1 : 0);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }

                        // Always overwrites any file already at the path; a failed save returns
                        // before a batch process is created.
                        result = batchScript.SaveScriptFile(processScriptFilePath, JalletorFileCreateDisposition.Always);
                        if (JalletorMWare.IsError(result))
                        {
                            return;
                        }
                    }
                    finally
                    {
                        // The script object is disposed before the batch process opens the saved
                        // file; the process works only from the file on disk.
                        if (batchScript != null)
                        {
                            batchScript.Dispose();
                            batchScript = null;
                        }
                    }


                    result = DSFBatchProcess.Create(processScriptFilePath, out batchProcesser);
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    // The RGB and Exif pointers come from the caller and are handed over without
                    // being read here.
                    result = batchProcesser.SetRgbData(vppRGBData);
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    result = batchProcesser.SetExifData(vppExifData);
                    if (JalletorMWare.IsError(result))
                    {
                        return;
                    }

                    // The handler is attached before Execute so that a completion during Execute
                    // is not missed. It can replace result with an error code but never clears
                    // one.
                    batchProcesser.NotifyBatchCompleted += () =>
                    {
                        try
                        {
                            if (JalletorMWare.IsError(batchProcesser.Error))
                            {
                                result = 34u;
                            }
                        }
                        catch (OutOfMemoryException)
                        {
                            result = 3u;
                        }

                        if (closeAction != null)
                        {
                            closeAction();
                        }
                    };

                    //実行
                    result = batchProcesser.Execute(false);

                    JalletorMWare.IsError(result);

                }
                finally
                {
                    // A failure before the handler was attached means the completion callback
                    // never runs, so closeAction is called here instead.
                    if (JalletorMWare.IsError(result))
                    {
                        if (closeAction != null)
                        {
                            closeAction();
                        }
                    }
                }
            };

            using (DAPWaitMessageDlgThread waitMessageThread = new DAPWaitMessageDlgThread(_ctrl, waitMessage))
            {
                waitMessageThread.Execute();

                // Disposed only after Execute on the wait thread has returned, because the
                // completion handler still reads this object.
                if (batchProcesser != null)
                {
                    batchProcesser.Dispose();
                    batchProcesser = null;
                }

                if (JalletorMWare.IsError(result))
                {
                    DAPMessageBox.ShowWarningSaveFileOrScript(result);
                }
            }
        }

        //--------------------------------------------------
        // privateメソッド
        //--------------------------------------------------
        private string GetPhotoShopExePath()
        {
            string friendlyName = string.Empty;

            try
            {
                string photoshopVersion = string.Empty;

                using (RegistryKey key = OpenLocalMachineSubKey(JALLETORConst.PhotoshopKeyName))
                {
                    foreach (string value in key.GetSubKeyNames())
                    {
                        // Version names are compared as invariant-culture doubles, so "10.0" beats
                        // "9.0" even though "9.0" sorts higher as text; a name that does not parse
                        // throws and ends in the catch.
                        if (photoshopVersion.IsNullOrEmpty() || Convert.ToDouble(value, CultureInfo.InvariantCulture) > Convert.ToDouble(photoshopVersion, CultureInfo.InvariantCulture))
                        {
                            photoshopVersion = value;
                        }
                    }
                }

                using (RegistryKey key = OpenLocalMachineSubKey(Path.Combine(JALLETORConst.PhotoshopKeyName, photoshopVersion)))
                {
                    // The version subkey is the highest one found; if the key was missing, key is
                    // null and the catch returns an empty string.
                    string installPath = (string)key.GetValue(JALLETORConst.PhotoshopValueInstallPathName);

                    if (installPath != null)
                    {
                        friendlyName = Path.Combine(installPath, JALLETORConst.PhotoshopExeName);
                    }
                }
            }
            catch
            {
                // Any failure, whether a missing key, a missing value or an unparsable version,
                // gives an empty path rather than an exception.
                friendlyName = string.Empty;
            }

            return friendlyName;
        }

        private RegistryKey OpenLocalMachineSubKey(string keyName)
        {
            // The default registry view is tried first, then the 32-bit view; null is returned
            // when neither has the key.
            RegistryKey returnKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default).OpenSubKey(keyName);
            if (returnKey == null)
            {
                returnKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(keyName);
            }

            return returnKey;
        }
    }
}
