/*
 * Reads drag-and-drop data for the app's drop handlers. One method checks a caller-named boolean
 * flag carried alongside a file drop. Another splits the dropped paths into existing directories
 * and existing files. A third asks the Windows shell whether a dropped file's parent folder is the
 * Recycle Bin, creating a Shell.Application COM object through its ProgID for each folder lookup
 * and comparing the folder titles it returns; on Mono it answers false without touching the shell.
 * The methods share no state and can be called in any order.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using System.Linq;
using System;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// DragDrop 操作Utility Class
    /// </summary>
    public static class DAPDragDropUtility
    {
        /// <summary>
        /// ドロップフォーマットフラグを取得する
        /// </summary>
        /// <param name="e">DragEventArgs</param>
        /// <param name="cantDropFlagFormatString">ドロップさせない指定の時にドロップフォーマットに設定する文字列</param>
        /// <returns>ドロップフォーマットフラグ</returns>
        public static bool GetDropFormatFlag(DragEventArgs e, string cantDropFlagFormatString)
        {
            // Both formats must be present: a drop carrying only the flag format, or only files,
            // yields false.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && e.Data.GetDataPresent(cantDropFlagFormatString))
            {
                // The 'as bool?' conversion gives null for any stored value that is not a boolean,
                // for example the string "true", so such a flag reads as false instead of
                // throwing.
                var cantDropFlag = e.Data.GetData(cantDropFlagFormatString, false) as bool?;
                if (!cantDropFlag.HasValue)
                {
                    return false;
                }
                return cantDropFlag.Value;
            }
            return false;
        }

        /// <summary>
        /// ドロップされたファイルのパスリスト、ディレクトリパスリストを取得する
        /// </summary>
        /// <param name="e">DragEventArgs</param>
        /// <param name="files">ドロップファイルパスリスト</param>
        /// <param name="dirs">ドロップディレクトリパスリスト</param>
        public static void GetDropFileDirectoryList(DragEventArgs e, out string[] files, out string[] dirs)
        {
            // Both outputs start as empty arrays, so callers get non-null arrays even when nothing
            // usable was dropped.
            files = new string[] { };
            dirs = new string[] { };
            var dropfile = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (dropfile == null || dropfile.Length == 0)
            {
                return;
            }
            var flist = new List<string>();
            var dlist = new List<string>();
            Array.ForEach(dropfile, f =>
            {
                // Directories are tested first, so a path that exists as a directory lands only in
                // dirs. A path that exists as neither, such as one deleted after the drag began,
                // is left out of both arrays.
                if (JALLETORUtility.DirectoryExists(f))
                {
                    dlist.Add(f);
                }
                else if(JALLETORUtility.FileExists(f))
                {
                    flist.Add(f);
                }
            });
            files = flist.ToArray();
            dirs = dlist.ToArray();
        }

        #region Drop Enable/Disable Check Related

        /// <summary>
        /// 指定したファイルがゴミ箱から取得されたかどうかを判定する
        /// </summary>
        /// <param name="dropFilePath">ドロップファイルのパス</param>
        /// <returns>true:ゴミ箱から取得されたファイルである, false:ゴミ箱から取得されたファイルでない</returns>
        public static bool IsDropFileFromRecycleBin(string dropFilePath)
        {
            // Mono: no Windows shell (Shell.Application can't be activated), so no file lies in its Recycle Bin
            if (Type.GetType("Mono.Runtime") != null) return false;
            // ゴミ箱の名前
            var binFolderName = GetShell32Folder(10).Title;

            // ドロップファイルの親フォルダ
            var parentPath = JALLETORUtility.GetParentDirectoryPath(dropFilePath);

            // 親フォルダのフォルダ名
            string parentDirName = System.IO.Path.GetFileName(parentPath);

            // ドロップフォルダの親フォルダ名
            var parentFolderName = GetShell32Folder(parentPath).Title;

            // ゴミ箱と同じ名前を持つ通常のフォルダは除外する
            return parentFolderName == binFolderName && parentFolderName != parentDirName;
        }

        /// <summary>
        /// 指定したファイルのShell32Folderを取得する
        /// </summary>
        /// <param name="folder">指定したファイル</param>
        /// <returns>Shell32Folder</returns>
        private static Shell32.Folder GetShell32Folder(object folder)
        {
            // The shell object is late bound via its ProgID and created anew on each call.
            // NameSpace is invoked by reflection so the argument can be either a special-folder
            // number or a path string; the Recycle Bin check passes both kinds.
            var shell32Type = Type.GetTypeFromProgID("Shell.Application");
            var shell32 = Activator.CreateInstance(shell32Type);

            return (Shell32.Folder)shell32Type.InvokeMember("NameSpace", System.Reflection.BindingFlags.InvokeMethod, null, shell32, new[] { folder });
        }
        #endregion
    }
}
