/*
 * Groups file-level helpers: putting file lists on the clipboard with a cut or copy marker and
 * reading them back for a paste, clearing leftovers from the app's temporary folder, and creating
 * a tethered-shooting session folder after validating its name. The clipboard writers store the
 * list in the FileDrop format plus a four-byte "Preferred DropEffect" stream whose first byte
 * holds the effect, and the paste reader takes the effect from that first byte. The cleanup
 * swallows every error, and the folder creation turns each rejected name or failure into a warning
 * box and a false result.
 */
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.IO;
using System.Windows.Forms;


namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// JALLETOR File操作Utility Class
    /// </summary>
    public static class DAPFileUtility
    {
        #region Paste Related

        /// <summary>
        /// Clipboardに切り取り指定されたファイルを設定する
        /// </summary>
        /// <param name="moveFiles">moveファイル群</param>
        public static void SetMoveFileOnClipboard(params string[] moveFiles)
        {
            // Clipboardに"FileDrop"リストを出力形式で設定
            var dataObject = new DataObject(DataFormats.FileDrop, moveFiles);
            // The four bytes make a little-endian 32-bit value, so the Move flag sits in the first
            // byte with zeros above it; the paste side reads only that first byte.
            var dropEffect = new byte[] { (byte)DragDropEffects.Move, (byte)0, (byte)0, (byte)0 };
            var dropEffectStream = new MemoryStream(dropEffect);
            dataObject.SetData("Preferred DropEffect", dropEffectStream);
            // This overload leaves copy off, so unlike the copy variant the data is not kept on
            // the clipboard once the application exits.
            Clipboard.SetDataObject(dataObject);
        }

        /// <summary>
        /// Clipboardにコピー指定されたファイルを設定する
        /// </summary>
        /// <param name="copyFiles">copyファイル群</param>
        public static void SetCopyFileOnClipboard(params string[] copyFiles)
        {
            var dataObject = new DataObject(DataFormats.FileDrop, copyFiles);
            var dropEffect = new byte[] { (byte)DragDropEffects.Copy, (byte)0, (byte)0, (byte)0 };
            var dropEffectStream = new MemoryStream(dropEffect);
            dataObject.SetData("Preferred DropEffect", dropEffectStream);
            // Passing true makes the data stay on the clipboard after the application exits.
            // The stream is not disposed: Mono's clipboard keeps this very object for a paste in
            // the same process.
            Clipboard.SetDataObject(dataObject, true);
        }

        /// <summary>
        /// Clipboard格納されているファイルをPassteするために取得する
        /// </summary>
        /// <param name="pasteFiles">pasteファイル群</param>
        /// <param name="dragDropEffects">DragDropEffects</param>
        /// <returns>true:ClipboardからFileListを取得できた、false:できなかった</returns>
        public static bool GetPasteFileOrFolderFromClipboard(out string[] pasteFiles, out DragDropEffects dragDropEffects)
        {
            pasteFiles = null;
            dragDropEffects = DragDropEffects.None;

            var data = Clipboard.GetDataObject();
            // A clipboard without FileDrop data, including an empty one, returns false with
            // pasteFiles null and the effect None.
            if (data == null || !data.GetDataPresent(DataFormats.FileDrop))
            {
                return false;
            }

            pasteFiles = data.GetData(DataFormats.FileDrop) as string[];
            // An empty file list also returns false, though pasteFiles then holds the empty array
            // rather than null.
            if (pasteFiles == null || pasteFiles.Length == 0)
            {
                return false;
            }

            // The cast requires the stored value to be a MemoryStream; when no effect marker is
            // present the effect stays None while the call still returns true.
            var stream = (MemoryStream)data.GetData("Preferred DropEffect");
            if (stream != null)
            {
                // Reading the single low byte is enough for the Copy and Move values written
                // above, so a cut reads back as Move and a copy as Copy.
                dragDropEffects = (DragDropEffects)stream.ReadByte();
            }
            return true;
        }
        #endregion

        #region Cleanup Related
        /// <summary>
        /// DPPテンポラリフォルダ中のPhotoShop連携用フォルダをクリーンナップする
        /// </summary>
        public static void CleanupPhotoshopTempFolder()
        {
            // Clean Up Photoshop link folder
            try
            {
                // The two cleanup steps sit in separate try blocks, so a failure removing the
                // Photoshop folder does not skip the ICC cleanup.
                var dirPath = Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), JALLETORConst.PhotoshopTempFolderName);
                if (Directory.Exists(dirPath))
                {
                    Directory.Delete(dirPath, true);
                    Directory.Delete(dirPath);
                }
            }
            catch
            {
                // Do Nothing
            }

            // Clean Up ICC Profile file in error case
            try
            {
                // Only files directly inside each immediate subfolder of the temp folder are
                // matched by the ICC extension; files at the temp root or deeper levels are
                // untouched, and the first failed deletion stops the rest.
                Array.ForEach(Directory.GetDirectories(DSFUtility.GetJALLETOR4TempFolderPath()),
                dir => Array.ForEach(
                    Directory.GetFiles(dir, string.Format("*{0}", DSFUtility.GetFileExtension(JalletorImageType.DP_IMAGETYPE_ICC))),
                    file => File.Delete(file)));
            }
            catch
            {
                // Do Nothing
            }
        }
        #endregion

        #region Tether Image Save Related

        /// <summary>
        /// テザー撮影のセッションフォルダを作成する
        /// </summary>
        /// <param name="parentFolderPath">保存先のフォルダパス</param>
        /// <param name="subFolderName">作成する名前</param>
        /// <returns>true:成功、false:失敗</returns>
        public static bool CreateTetherSessionFolder(string parentFolderPath, string subFolderName)
        {
            // Name checks run before any path is built, so rejected names never reach the file
            // system.
            if (subFolderName.StartsWithDot() || subFolderName.StartsWithSpace())
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1048, MessageBoxIcon.Warning);
                //先頭には「.」もしくは半角スペースを置くことはできません
                return false;
            }
            if (subFolderName.IsReservedName())
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1046, MessageBoxIcon.Warning);
                //予約語のため使用出来ません。
                return false;
            }
            try
            {
                var dirPath = Path.Combine(parentFolderPath, subFolderName);

                // フォルダ名が255バイトを超えている場合
                if (dirPath.ExceededMaxDir())
                {
                    // Throwing here routes an over-limit name to the same warning as a path the
                    // framework itself rejects as too long.
                    throw new PathTooLongException();
                }

                JALLETORUtility.CreateDirectory(dirPath);
            }
            catch (PathTooLongException)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0875, MessageBoxIcon.Warning);
                //パスが長すぎます。別の名前を入力してください。
                return false;
            }
            catch
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0706, MessageBoxIcon.Warning);
                //指定された拡張子は存在しないか、
                //使用することができません。
                return false;
            }
            return true;
        }
        #endregion
    }
}
