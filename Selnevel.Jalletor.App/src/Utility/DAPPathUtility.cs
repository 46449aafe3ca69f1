/*
 * Resolves folder paths for dialogs and helper programs. Four methods each return a known folder
 * (Pictures, Documents, the Colorsync profile folder, or a "pf" folder beside the executable) and
 * fall back to the desktop path when that folder does not exist; the desktop path itself is not
 * checked. The last method locates another executable near the app, trying the install folder and
 * then a subfolder, and returns an empty string when neither holds it.
 */
using Selnevel.Jalletor.Common.Utility;
using System;
using System.IO;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// JALLETOR path操作Utility Class
    /// </summary>
    public static class DAPPathUtility
    {
        /// <summary>
        /// 「ピクチャ」フォルダのパスを取得
        /// 無い場合は「デスクトップ」を返却
        /// </summary>
        /// <returns>string : フォルダパス</returns>
        public static string GetMyPicturesPath()
        {
            var path = JALLETORUtility.GetMyPicturesPath();
            var desktopPath = JALLETORUtility.GetDesktopPath();
            if (!JALLETORUtility.DirectoryExists(path))
            {
                return desktopPath;
            }

            return path;
        }

        /// <summary>
        /// 「ドキュメント」フォルダのパスを取得
        /// 無い場合は「デスクトップ」を返却
        /// </summary>
        /// <returns>string : フォルダパス</returns>
        public static string GetMyDocumentsPath()
        {
            var path = JALLETORUtility.GetMyDocumentsPath();
            var desktopPath = JALLETORUtility.GetDesktopPath();
            if (!JALLETORUtility.DirectoryExists(path))
            {
                return desktopPath;
            }

            return path;
        }

        /// <summary>
        /// 「プロファイルフォルダパス」フォルダのパスを取得
        /// 無い場合は「デスクトップ」を返却
        /// </summary>
        /// <returns>string : フォルダパス</returns>
        public static string GetPfFolderPath()
        {
            // Unlike the other lookups, this folder is relative to the running executable rather
            // than a user or system folder.
            var path = Path.Combine(Application.StartupPath, "pf");
            var desktopPath = JALLETORUtility.GetDesktopPath();
            if (!JALLETORUtility.DirectoryExists(path))
            {
                return desktopPath;
            }

            return path;
        }

        /// <summary>
        /// 「Colorsyncプロファイル」フォルダのパスを取得
        /// 無い場合は「デスクトップ」を返却
        /// </summary>
        /// <returns>string : フォルダパス</returns>
        public static string GetColorFolderPath()
        {
            var path = JALLETORUtility.GetColorFolderPath();
            var desktopPath = JALLETORUtility.GetDesktopPath();
            if (!JALLETORUtility.DirectoryExists(path))
            {
                return desktopPath;
            }

            return path;
        }

        /// <summary>
        /// 他のOSで使用できるEXEプログラム
        /// </summary>
        /// <param name="exeName">Executable file name of other OS</param>
        /// <returns>Executable file path of other OS</returns>
        public static string GetExternalExePath(string exeName)
        {
            // Appending the separator lets a startup path equal to Program Files itself pass the
            // prefix test, and makes the subfolder name added below land as a child folder.
            var startUpPath = Application.StartupPath + Path.DirectorySeparatorChar;

            // The separator after the Program Files prefix keeps a sibling such as "Program Files
            // Extra" from matching. For example, a startup path of the App folder under Program
            // Files becomes the same App folder under the ProgramFilesX86 folder; Replace rewrites
            // every occurrence of the prefix.
            if (Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Length > 0 && startUpPath.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar)) // Mono has no Program Files folder (empty: every path would match and Replace would throw)
            {
                startUpPath = startUpPath.Replace(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86));
            }

            // Lookup order is the possibly redirected startup folder first, then its
            // SubApplicationFolderName subfolder; an empty string signals that neither holds the
            // file.
            if (!JALLETORUtility.FileExists(Path.Combine(startUpPath, exeName)))
            {
                startUpPath += JALLETORConst.SubApplicationFolderName;

                if (!JALLETORUtility.FileExists(Path.Combine(startUpPath, exeName)))
                {
                    return string.Empty;
                }
            }

            return Path.Combine(startUpPath, exeName);
        }
    }
}
