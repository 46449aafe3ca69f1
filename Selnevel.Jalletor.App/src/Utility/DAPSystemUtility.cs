/*
 * Reports whether the system is Windows 10 by reading the file version of kernel32.dll in the
 * system directory; if that file is missing, it reports false.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Selnevel.Jalletor.App.Utility
{
    public static class DAPSystemUtility
    {
        /// <summary>
        /// Check OS is windows 10 or not.
        /// 
        /// </summary>
        /// <returns></returns>
        public static bool IsWinOS10()
        {
            var fileName = Path.Combine(Environment.SystemDirectory, @"kernel32.dll");
            if (!File.Exists(fileName))
                return false;

            // The DLL's file version decides the result; a major part of 10, as in 10.0.x, counts
            // as Windows 10.
            var v = FileVersionInfo.GetVersionInfo(fileName);
            return (v.FileMajorPart == 10) && (v.FileMinorPart >= 0);
        }
    }
}
