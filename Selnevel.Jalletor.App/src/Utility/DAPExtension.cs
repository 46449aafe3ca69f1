/*
 * Extension helpers for the application settings object, WinForms controls, menus and batch save
 * parameters. Most of the code remembers one start directory per group of open/save dialogs. The
 * getters try the stored directory first and fall back to a per-group default, and the setters
 * store it and persist Settings.Default. Group X is the exception: it lives only in a static field
 * for the life of the process. The remaining helpers run actions on the UI thread, wire data
 * bindings, resolve the monitor colour profile, check the selected print ID and pick batch
 * sub-folder names.
 */
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.Layout.ContextMenu;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Batch;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Dsf = Selnevel.Jalletor.Dsf;
using View = Selnevel.Jalletor.App.View;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// Static holder for extension methods; every member is static, so the only shared state is the
    /// group X field and the persisted settings.
    /// </summary>
    internal static class DAPExtension
    {
        /// <summary>
        /// Selects which OpenSaveFileDialogInitialDirectory setting a call reads or writes. The
        /// member order is also used as an index into FileSystemTypeList, so inserting or
        /// reordering members must be mirrored there.
        /// </summary>
        private enum SaveSettingsGroup
        {
            GroupA,
            GroupB,
            GroupC,
            GroupD,
            GroupE,
            GroupF,
            GroupG,
            GroupH,
            GroupJ
        }

        /// <summary>
        /// Tells the setter whether a remembered path names a file, whose containing directory is
        /// stored, or a directory, which is stored as given.
        /// </summary>
        private enum FileSystemType
        {
            File,
            Directory
        }

        /// <summary>
        /// Group X start directory, held in memory only. It is never written to Settings, so it
        /// resets to empty on each launch.
        /// </summary>
        private static string OpenSaveFileDialogInitialDirectoryX = string.Empty;

        /// <summary>
        /// Indexed by (int)SaveSettingsGroup. It has nine entries for the nine groups, and an index
        /// past the end would throw IndexOutOfRangeException in the setter.
        /// </summary>
        private static readonly FileSystemType[] FileSystemTypeList =
        {
            FileSystemType.File, // A(RAWADJUST)
            FileSystemType.File, // B(EXIFMODIFY)
            FileSystemType.Directory, // C(ATTACH)
            FileSystemType.File, // D(LUT)
            FileSystemType.File, // E(2BINARYFILE)
            FileSystemType.File, // F(DLL)
            FileSystemType.Directory, // G(PROCESS/Cnd/BASIC)
            FileSystemType.Directory, // H(NHCSD)
            FileSystemType.File // J(IMAGEMERGE)
        };

        /// <summary>
        /// Resolves a dialog start directory in two stages. First it picks a fallback: the caller's
        /// initDirPath if non-empty, otherwise a group default. Then it returns the stored
        /// directory only when it is set and still exists. Example: GroupD has a stored folder that
        /// was since deleted and no initDirPath is passed, so the result is the My Documents path.
        /// </summary>
        private static string GetOpenSaveFileDialogInitialDirectory(Settings settings, SaveSettingsGroup group,
            string initDirPath = null)
        {
            // A non-empty caller default overrides the group default, so the switch below only
            // runs when none was supplied.
            if (initDirPath.IsNullOrEmpty())
            {
                // GroupJ has no case here, so its fallback stays whatever the caller passed,
                // possibly null or empty.
                switch (group)
                {
                    case SaveSettingsGroup.GroupA:
                    case SaveSettingsGroup.GroupB:
                    case SaveSettingsGroup.GroupC:
                    case SaveSettingsGroup.GroupG:
                    case SaveSettingsGroup.GroupH:
                        {
                            initDirPath = DAPPathUtility.GetMyPicturesPath();
                            break;
                        }
                    case SaveSettingsGroup.GroupD:
                    case SaveSettingsGroup.GroupE:
                        {
                            initDirPath = DAPPathUtility.GetMyDocumentsPath();
                            break;
                        }
                    case SaveSettingsGroup.GroupF:
                        {
                            initDirPath = DAPPathUtility.GetPfFolderPath();
                            break;
                        }
                }
            }

            // Starts empty, so an unmatched group would skip the stored-directory branch and
            // return the fallback.
            string lastDirPath = string.Empty;
            switch (group)
            {
                case SaveSettingsGroup.GroupA:
                    lastDirPath = settings.OpenSaveFileDialogInitialDirectoryA;
                    break;
                case SaveSettingsGroup.GroupB:
                    lastDirPath = settings.OpenSaveFileDialogInitialDirectoryB;
                    break;
                case SaveSettingsGroup.GroupC:
                    lastDirPath = settings.OpenSaveFileDialogInitialDirectoryC;
                    break;
                case SaveSettingsGroup.GroupD:
                    lastDirPath = settings.OpenSaveFileDialogInitialDirectoryD;
                    break;
                case SaveSettingsGroup.GroupE:
                    lastDirPath = settings.OpenSaveFileDialogInitialDirectoryE;
                    break;
                case SaveSettingsGroup.GroupF:
                    lastDirPath = settings.OpenSaveFileDialogInitialDirectoryF;
                    break;
                case SaveSettingsGroup.GroupG:
                    lastDirPath = settings.OpenSaveFileDialogInitialDirectoryG;
                    break;
                case SaveSettingsGroup.GroupH:
                    lastDirPath = settings.OpenSaveFileDialogInitialDirectoryH;
                    break;
                case SaveSettingsGroup.GroupJ:
                    lastDirPath = settings.OpenSaveFileDialogInitialDirectoryJ;
                    break;
            }

            // The existence check stops a dialog from opening on a drive or folder removed since
            // the path was saved.
            if (!lastDirPath.IsNullOrEmpty() && JALLETORUtility.DirectoryExists(lastDirPath))
            {
                return lastDirPath;
            }

            return initDirPath;
        }

        /// <summary>
        /// Stores the directory a dialog should reopen in next time and saves the settings
        /// immediately, so the value survives a crash or forced exit.
        /// </summary>
        private static void SetOpenSaveFileDialogInitialDirectory(Settings settings, SaveSettingsGroup group,
            string path)
        {
            // A cancelled dialog or empty result leaves the previously remembered directory
            // untouched and skips the save.
            if (path.IsNullOrEmpty())
            {
                return;
            }

            // File groups store the value from JALLETORUtility.GetParentDirectoryPath(path),
            // because the dialog returned a file. Directory groups (C, G, H) store the chosen path
            // unchanged.
            var saveDirPath = FileSystemTypeList[(int) group] == FileSystemType.File
                ? JALLETORUtility.GetParentDirectoryPath(path)
                : path;
            switch (group)
            {
                case SaveSettingsGroup.GroupA:
                    settings.OpenSaveFileDialogInitialDirectoryA = saveDirPath;
                    break;
                case SaveSettingsGroup.GroupB:
                    settings.OpenSaveFileDialogInitialDirectoryB = saveDirPath;
                    break;
                case SaveSettingsGroup.GroupC:
                    settings.OpenSaveFileDialogInitialDirectoryC = saveDirPath;
                    break;
                case SaveSettingsGroup.GroupD:
                    settings.OpenSaveFileDialogInitialDirectoryD = saveDirPath;
                    break;
                case SaveSettingsGroup.GroupE:
                    settings.OpenSaveFileDialogInitialDirectoryE = saveDirPath;
                    break;
                case SaveSettingsGroup.GroupF:
                    settings.OpenSaveFileDialogInitialDirectoryF = saveDirPath;
                    break;
                case SaveSettingsGroup.GroupG:
                    settings.OpenSaveFileDialogInitialDirectoryG = saveDirPath;
                    break;
                case SaveSettingsGroup.GroupH:
                    settings.OpenSaveFileDialogInitialDirectoryH = saveDirPath;
                    break;
                case SaveSettingsGroup.GroupJ:
                    settings.OpenSaveFileDialogInitialDirectoryJ = saveDirPath;
                    break;
            }

            // Persists Settings.Default, the instance the application-wide getters read through.
            Settings.Default.Save();
        }


        /// <summary>
        /// Groups A to H pass no default, so the per-group fallback in the private getter applies.
        /// </summary>
        internal static string GetOpenSaveFileDialogInitialDirectoryA(this Settings settings)
        {
            return GetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupA);
        }

        internal static void SetOpenSaveFileDialogInitialDirectoryA(this Settings settings, string path)
        {
            SetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupA, path);
        }

        internal static string GetOpenSaveFileDialogInitialDirectoryB(this Settings settings)
        {
            return GetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupB);
        }

        internal static void SetOpenSaveFileDialogInitialDirectoryB(this Settings settings, string path)
        {
            SetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupB, path);
        }

        internal static string GetOpenSaveFileDialogInitialDirectoryC(this Settings settings)
        {
            return GetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupC);
        }

        internal static void SetOpenSaveFileDialogInitialDirectoryC(this Settings settings, string path)
        {
            SetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupC, path);
        }

        internal static string GetOpenSaveFileDialogInitialDirectoryD(this Settings settings)
        {
            return GetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupD);
        }

        internal static void SetOpenSaveFileDialogInitialDirectoryD(this Settings settings, string path)
        {
            SetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupD, path);
        }

        internal static string GetOpenSaveFileDialogInitialDirectoryE(this Settings settings)
        {
            return GetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupE);
        }

        internal static void SetOpenSaveFileDialogInitialDirectoryE(this Settings settings, string path)
        {
            SetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupE, path);
        }

        internal static string GetOpenSaveFileDialogInitialDirectoryF(this Settings settings)
        {
            return GetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupF);
        }

        internal static void SetOpenSaveFileDialogInitialDirectoryF(this Settings settings, string path)
        {
            SetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupF, path);
        }

        internal static string GetOpenSaveFileDialogInitialDirectoryG(this Settings settings)
        {
            return GetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupG);
        }

        internal static void SetOpenSaveFileDialogInitialDirectoryG(this Settings settings, string path)
        {
            SetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupG, path);
        }

        internal static string GetOpenSaveFileDialogInitialDirectoryH(this Settings settings)
        {
            return GetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupH);
        }

        internal static void SetOpenSaveFileDialogInitialDirectoryH(this Settings settings, string path)
        {
            SetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupH, path);
        }

        /// <summary>
        /// GroupJ has no built-in fallback, so the caller's defaultPath is what is returned when
        /// nothing valid is stored.
        /// </summary>
        internal static string GetOpenSaveFileDialogInitialDirectoryJ(this Settings settings, string defaultPath)
        {
            return GetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupJ, defaultPath);
        }

        internal static void SetOpenSaveFileDialogInitialDirectoryJ(this Settings settings, string path)
        {
            SetOpenSaveFileDialogInitialDirectory(settings, SaveSettingsGroup.GroupJ, path);
        }

        /// <summary>
        /// Uses Directory.Exists directly. When the field is empty or the folder has vanished, it
        /// returns defaultPath, which may itself be null.
        /// </summary>
        internal static string GetOpenSaveFileDialogInitialDirectoryX(this Settings settings, string defaultPath)
        {
            if (OpenSaveFileDialogInitialDirectoryX.IsNullOrEmpty() ||
                !Directory.Exists(OpenSaveFileDialogInitialDirectoryX))
            {
                return defaultPath;
            }

            return OpenSaveFileDialogInitialDirectoryX;
        }

        /// <summary>
        /// An empty path clears the remembered X directory. Otherwise the value from
        /// GetParentDirectoryPath is kept in the static field and nothing is saved to disk.
        /// </summary>
        internal static void SetOpenSaveFileDialogInitialDirectoryX(this Settings settings, string path)
        {
            if (path.IsNullOrEmpty())
            {
                OpenSaveFileDialogInitialDirectoryX = string.Empty;
            }
            else
            {
                OpenSaveFileDialogInitialDirectoryX = JALLETORUtility.GetParentDirectoryPath(path);
            }
        }

        /// <summary>
        /// エリア／画面の明示を再塗り直す．
        /// </summary>
        /// <param name="src">対象の DAPImageViewController のインスタンス</param>
        internal static void ApplyWarningHighlightShadowInfo(this DAPImageViewController src)
        {
            // Redraws only while the highlight/shadow is visible. When hidden, the call does
            // nothing at all.
            if (src.GetWarningHighlightShadowVisible())
            {
                // 可視性を変更せずに描画のみ更新する．(false, false)
                src.SetWarningHighlightShadowInfo(src.WarningHighlightShadowInfo, false, false);
            }
        }

        /// <summary>
        /// Doubles each ampersand so WinForms text shows it literally instead of treating it as a
        /// mnemonic underline. Example: "R&amp;D" becomes "R&amp;&amp;D", displayed as R&amp;D.
        /// </summary>
        public static string ReplaceAmpersandForText(this string s)
        {
            // アンパサンド(&)は特殊だから文字列を置換する
            if (!string.IsNullOrEmpty(s))
            {
                // Null and empty input are returned unchanged, so callers can pass possibly-null
                // text.
                return s.Replace("&", "&&");
            }
            return s;
        }

        /// <summary>
        /// Runs action on the control's UI thread while holding each DSFProcessObject. Each Retain
        /// here is paired with exactly one Release in the finally block, after the action has run,
        /// so the objects stay held across the asynchronous hop.
        /// </summary>
        public static void ExecuteProcessAction<T>(this T f, Action action, params DSFProcessObject[] dsfProcessObjects)
            where T : Control
        {
            // Retaining before dispatch matters: with BeginInvoke the caller returns at once, and
            // the action may run later.
            Array.ForEach(dsfProcessObjects, p => p.Retain());
            Action processAction = () =>
            {
                try
                {
                    // Any exception from the action is caught and discarded here, so it never
                    // reaches the caller or the message loop.
                    action.Invoke();
                }
                catch
                {
                }
                finally
                {
                    Array.ForEach(dsfProcessObjects, p => p.Release());
                }
            };
            // From a worker thread the action is queued with BeginInvoke and this method does not
            // wait for it. On the UI thread it runs synchronously before returning.
            if (f.InvokeRequired)
            {
                f.BeginInvoke(processAction);
            }
            else
            {
                processAction.Invoke();
            }
        }

        #region NHCSD

        /// <summary>
        /// NHCSDの画像を
        /// それぞれのボタンに設定する
        /// </summary>
        /// <param name="nhcsdImage"></param>
        public static void SetNHCSDImage(this DAPBitmapButton src,
            Tuple<Bitmap, Bitmap, Bitmap, Bitmap, Bitmap> nhcsdImage)
        {
            // Tuple order is normal, normal-hover, down, selected, disabled. Item3 serves both
            // down states, and Item4 serves both the selected and selected-hover images.
            src.NormalImage = nhcsdImage.Item1;
            src.NormalHoverImage = nhcsdImage.Item2;
            src.SelectHoverImage = nhcsdImage.Item4;
            src.NormalDownImage = nhcsdImage.Item3;
            src.SelectDownImage = nhcsdImage.Item3;
            src.SelectImage = nhcsdImage.Item4;
            src.NormalDisableImage = nhcsdImage.Item5;
        }

        #endregion

        #region DataBinding

        /// <summary>
        /// Casting to IBindableComponent lets menu items and context menus share the private
        /// binding helpers below.
        /// </summary>
        public static void SetBinding(this DAPToolStripMenuItem menuItem, string propertyName, object dataSource,
            string dataMember)
        {
            SetBinding((IBindableComponent)menuItem, propertyName, dataSource, dataMember);
        }

        public static void ClearBindings(this DAPToolStripMenuItem menuItem)
        {
            ClearBindings((IBindableComponent)menuItem);
        }

        public static void OnBinding(this DAPToolStripMenuItem menuItem, string propertyName)
        {
            OnBinding((IBindableComponent)menuItem, propertyName);
        }

        public static void SetBinding(this DAPContextMenu menu, string propertyName, object dataSource, string dataMember)
        {
            SetBinding((IBindableComponent)menu, propertyName, dataSource, dataMember);
        }

        public static void ClearBindings(this DAPContextMenu menu)
        {
            ClearBindings((IBindableComponent)menu);
        }

        public static void OnBinding(this DAPContextMenu menu, string propertyName)
        {
            OnBinding((IBindableComponent)menu, propertyName);
        }

        /// <summary>
        /// A property that already has a binding keeps it. A second call with a different source or
        /// member is ignored rather than replacing or duplicating it.
        /// </summary>
        private static void SetBinding(IBindableComponent component, string propertyName, object dataSource,
            string dataMember)
        {
            // The DataBindings indexer returns null when no binding exists for that property name,
            // which is what allows the add.
            if (component.DataBindings[propertyName] == null)
            {
                component.DataBindings.Add(propertyName, dataSource, dataMember);
            }
        }

        private static void ClearBindings(IBindableComponent component)
        {
            // Removes every binding on the component, not just one property.
            component.DataBindings.Clear();
        }

        /// <summary>
        /// Pushes the component's current property value into the bound data source. With no
        /// binding for that property it does nothing.
        /// </summary>
        private static void OnBinding(IBindableComponent component, string propertyName)
        {
            Binding binding = component.DataBindings[propertyName];
            binding?.WriteValue();
        }

        #endregion

        /// <summary>
        /// 現在の表示確認に使用中のモニタプロファイル名
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static string SettingDlgSelectedMonitorProfilePath(this Settings settings)
        {
            // For the OS colour-matching setting, the profile comes from the monitor showing the
            // main window. Every other setting is resolved by SettingDlgMonitorProfilePath. Both
            // branches read Settings.Default rather than the settings argument.
            return Settings.Default.SettingDlgColorMatching == DAPColorMatchingType.OSSetting
                ? DAPScreenUtility.GetSystemMonitorProfilePath(DAPMainWindow.Instance, false)
                : SettingDlgMonitorProfilePath(Settings.Default);
        }

        /// <summary>
        /// 現在の表示確認に使用中のモニタプロファイル名
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static string SettingDlgMonitorProfilePath(this Settings settings)
        {
            // Stays empty for any colour-matching type not handled below, including OSSetting.
            string result = string.Empty;
            try
            {
                switch (Settings.Default.SettingDlgColorMatching)
                {
                    // Built from the application startup folder plus the bundled colour profile
                    // folder and file names.
                    case DAPColorMatchingType.sRGB:
                        result = Path.Combine(
                            Application.StartupPath,
                            Selnevel.Jalletor.Common.Utility.DAPConst.ColorProfileFolderNamesRGB,
                            Selnevel.Jalletor.Common.Utility.DAPConst.ColorProfileFileNamesRGB);
                        break;

                    case DAPColorMatchingType.UserSpecified:
                        result = Settings.Default.SettingDlgMonitorProfileFileName;
                        break;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }


        /// <summary>
        /// 印刷処理IDの値を取得する
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="plugInPrintIDNameList">プラグインの印刷処理IDリスト</param>
        /// <returns>印刷処理ID</returns>
        public static uint SelectPrintTypeEx(this Settings settings, Tuple<uint, string>[] plugInPrintIDNameList)
        {
            // The three built-in IDs are returned as stored. Any other value must be one of the
            // plug-in IDs supplied, otherwise NONE is returned. Example: stored value 100 with a
            // list lacking 100 gives ID_PRINT_STAT_NONE. The list is only consulted for
            // non-built-in IDs.
            if ((Settings.Default.SelectPrintType == (uint)DAPConst.PrintID.ID_PRINT_STAT_NONE) ||
                (Settings.Default.SelectPrintType == (uint)DAPConst.PrintID.ID_PRINT_STAT_ONE) ||
                (Settings.Default.SelectPrintType == (uint)DAPConst.PrintID.ID_PRINT_STAT_FAVORITE))
            {
                // 印刷実施有無／簡易印刷／お気に入り印刷の場合
            }
            else
            {
                // プラグインで定義された印刷処理IDの場合
                // プラグインで定義された印刷処理IDが存在するかチェック
                if (!Array.Exists(plugInPrintIDNameList, idName =>
                    idName.Item1 == Settings.Default.SelectPrintType))
                {
                    // 見つからなかった場合
                    return (uint)DAPConst.PrintID.ID_PRINT_STAT_NONE;
                }
            }

            // Reached for built-in IDs or plug-in IDs confirmed in the list.
            return settings.SelectPrintType;
        }

        /// <summary>
        /// ファイルの種類に対してフォルダー名を取得する
        /// </summary>
        /// <param name="param">バッチ保存設定情報</param>
        /// <returns>フォルダー名</returns>
        public static string ImageTypeFolderName(this DSFBatchSaveParameter param)
        {
            // With sub-folder creation off, the name is empty, so output goes straight into the
            // target folder.
            if (!param.CreateSubFolder)
            {
                return string.Empty;
            }

            // Only EXIF JPEG, EXIF TIFF, TIFF and EXIF HEIF have their own sub-folder names; any
            // other image type falls through to an empty name.
            switch (param.ImageType)
            {
                case JalletorImageType.JalletorImageType_EXIFJPEG:
                    return param.ExifJpegSubFolderName;
                case JalletorImageType.JalletorImageType_EXIFTIFF:
                    return param.ExifTiffSubFolderName;
                case JalletorImageType.JalletorImageType_TIFF:
                    return param.TiffSubFolderName;
                case JalletorImageType.JalletorImageType_EXIFHEIF:
                    return param.HeifSubFolderName;
            }

            return string.Empty;
        }

        /// <summary>
        /// ファイルの種類に対してフォルダー名を取得する
        /// </summary>
        /// <param name="param">バッチ保存設定情報</param>
        /// <returns>フォルダー名</returns>
        public static string ImageTypeSubFolderName(this DSFBatchSaveParameter param)
        {
            // Same rules as ImageTypeFolderName, but keyed on ImageTypeSub, so both of a batch's
            // output types can get separate folders.
            if (!param.CreateSubFolder)
            {
                return string.Empty;
            }

            switch (param.ImageTypeSub)
            {
                case JalletorImageType.JalletorImageType_EXIFJPEG:
                    return param.ExifJpegSubFolderName;
                case JalletorImageType.JalletorImageType_EXIFTIFF:
                    return param.ExifTiffSubFolderName;
                case JalletorImageType.JalletorImageType_TIFF:
                    return param.TiffSubFolderName;
                case JalletorImageType.JalletorImageType_EXIFHEIF:
                    return param.HeifSubFolderName;
            }

            return string.Empty;
        }
    }
}
