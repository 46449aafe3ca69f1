/*
 * Builds two plug-in lists: system plug-ins found by scanning the subfolders of a folder for an
 * executable, and user plug-ins read from a text file of alternating title and path lines. Create
 * fills both lists and returns null if either load fails. Only a manager from Create has both
 * lists set. The user list can then be changed in memory with AddUserPlugIn and RemoveUserPlugIn
 * and written back with SaveUserPlugIns, in the same format the loader reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Selnevel.Jalletor.Dcf.Model.PlugIns
{
    /// <summary>
    /// Holds a title and an executable path. Instances come only from Create, because the
    /// constructor is private, and the setters are private, so values never change afterwards.
    /// </summary>
    public class DCFPlugIn
    {
        public string Title { get; private set; } = string.Empty;
        public string Path { get; private set; } = string.Empty;

        /// <summary>
        /// Returns null when either value is null or empty. A whitespace-only title or path still
        /// passes here, so the user-file loader trims the values before calling.
        /// </summary>
        public static DCFPlugIn Create(string title, string path)
        {
            if (string.IsNullOrEmpty(title))
            {
                return null;
            }

            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            DCFPlugIn plugIn = new DCFPlugIn();
            if (plugIn == null)
            {
                return null;
            }

            plugIn.Title = title;
            plugIn.Path = path;

            return plugIn;
        }

        private DCFPlugIn()
        {
        }
    }

    public class DCFPlugInManager
    {
        #region Properties

        public bool CanUseSystemPlugIns { get; private set; }

        /// <summary>
        /// Each call returns a new array, so changing the returned array leaves the manager's list
        /// untouched. The DCFPlugIn objects themselves are shared.
        /// </summary>
        public DCFPlugIn[] SystemPlugIns
        {
            get
            {
                if (this.systemPlugIns == null)
                {
                    return null;
                }
                return this.systemPlugIns.ToArray();
            }
        }

        public DCFPlugIn[] UserPlugIns
        {
            get
            {
                if (this.userPlugIns == null)
                {
                    return null;
                }
                return this.userPlugIns.ToArray();
            }
        }

        #endregion

        #region Find Path

        /// <summary>
        /// Returns null unless both lists load.
        /// </summary>
        public static DCFPlugInManager Create(string systemPlugInFolderPath, string userPlugInFilePath)
        {
            DCFPlugInManager manager = new DCFPlugInManager();
            if (manager == null)
            {
                return null;
            }

            // Get system plug ins
            if (!manager.InitializeSystemPlugIns(systemPlugInFolderPath))
            {
                return null;
            }

            // Get User plug ins
            if (!manager.InitializeUserPlugIns(userPlugInFilePath))
            {
                return null;
            }

            // Reaching this line means both lists are non-null. AddUserPlugIn, RemoveUserPlugIn
            // and SaveUserPlugIns dereference them without checking.
            return manager;
        }

        #endregion

        #region Initialize

        private DCFPlugInManager()
        {
        }

        /// <summary>
        /// Treats each immediate subfolder as one candidate plug-in. Returns false for an empty
        /// path or any exception, and true with an empty list when the folder does not exist.
        /// </summary>
        private bool InitializeSystemPlugIns(string systemPlugInFolderPath)
        {
            if (string.IsNullOrEmpty(systemPlugInFolderPath))
            {
                return false;
            }

            this.systemPlugIns = new List<DCFPlugIn>();
            if (this.systemPlugIns == null)
            {
                return false;
            }

            // A missing system folder is not an error, and CanUseSystemPlugIns stays false.
            if (!Directory.Exists(systemPlugInFolderPath))
            {
                // No plugins installed
                return true;
            }

            // Set as soon as the folder exists, even if no subfolder turns out to hold an
            // executable.
            this.CanUseSystemPlugIns = true;

            try
            {
                IEnumerable<string> directories = Directory.EnumerateDirectories(systemPlugInFolderPath);
                if (directories == null)
                {
                    return false;
                }

                foreach (string directoryPath in directories)
                {
                    // Get plugin path
                    string fileName = "plugin.exe";
                    // The fixed name plugin.exe is preferred. The scan below runs only when that
                    // file is absent.
                    string exePath = Path.Combine(directoryPath, fileName);
                    if (exePath != null)
                    {
                        if (!File.Exists(exePath))
                        {
                            exePath = null;
                        }
                    }

                    if (exePath == null)
                    {
                        // If plugin.exe does not exist, we check whether there is another .exe file
                        IEnumerable<string> filePaths = Directory.EnumerateFiles(directoryPath);
                        if (filePaths == null)
                        {
                            continue;
                        }

                        // Takes the first file whose extension is .exe in any letter case, in the
                        // order EnumerateFiles yields. A subfolder with no such file is skipped.
                        // For example, folder Tools holding run.EXE gives title Tools and that
                        // file's path.
                        foreach (string filePath in filePaths)
                        {
                            string extension = Path.GetExtension(filePath);
                            if (extension != null)
                            {
                                if (extension.Equals(".EXE", StringComparison.OrdinalIgnoreCase))
                                {
                                    exePath = filePath;
                                    break;
                                }
                            }
                        }
                    }

                    if (exePath != null)
                    {
                        // Use directory name as plugin name
                        DCFPlugIn plugIn = DCFPlugIn.Create(Path.GetFileName(directoryPath), exePath);
                        if (plugIn != null)
                        {
                            this.systemPlugIns.Add(plugIn);
                        }
                    }
                }

                return true;
            }
            catch
            {
                // An exception such as denied access on one subfolder fails the whole load, so
                // Create returns null.
                return false;
            }
        }

        /// <summary>
        /// Reads the file as UTF-8 text, with lines taken in pairs: title first, then path.
        /// </summary>
        private bool InitializeUserPlugIns(string userPlugInFilePath)
        {
            if (string.IsNullOrEmpty(userPlugInFilePath))
            {
                return false;
            }

            this.userPlugIns = new List<DCFPlugIn>();
            if (this.userPlugIns == null)
            {
                return false;
            }

            // A missing file gives an empty list and success, just like a missing system folder.
            if (!File.Exists(userPlugInFilePath))
            {
                // No plugins installed
                return true;
            }

            try
            {
                using (StreamReader reader = new StreamReader(userPlugInFilePath, Encoding.UTF8))
                {
                    string plugInList = reader.ReadToEnd();
                    if (plugInList == null)
                    {
                        return false;
                    }

                    // Splitting on '\n' alone leaves a trailing '\r' on CRLF lines, such as those
                    // WriteLine writes on Windows. The Trim calls below remove it.
                    string[] components = plugInList.Split('\n');
                    if (components == null)
                    {
                        return false;
                    }

                    // Integer division drops an unpaired last line. For example,
                    // "A\nC:\a.exe\nB\n" splits into four parts, giving two pairs: (A, C:\a.exe)
                    // and (B, "").
                    int numberOfPlugIns = components.Length / 2;
                    for (int index = 0; index < numberOfPlugIns; ++index)
                    {
                        int number = index * 2;

                        string title = components[number].Trim();
                        string path = components[number + 1].Trim();

                        // Create rejects pairs whose title or path is empty after trimming, so the
                        // pair (B, "") above is silently dropped.
                        DCFPlugIn plugIn = DCFPlugIn.Create(title, path);
                        if (plugIn != null)
                        {
                            this.userPlugIns.Add(plugIn);
                        }
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Changes only the in-memory list, which persists only after SaveUserPlugIns. No duplicate
        /// check is made.
        /// </summary>
        public DCFPlugIn AddUserPlugIn(string title, string path)
        {
            DCFPlugIn plugIn = DCFPlugIn.Create(title, path);
            if (plugIn == null)
            {
                return null;
            }

            this.userPlugIns.Add(plugIn);
            return plugIn;
        }

        public bool RemoveUserPlugIn(DCFPlugIn plugIn)
        {
            if (plugIn == null)
            {
                return false;
            }

            // Membership is by reference, because DCFPlugIn does not override Equals. Only objects
            // obtained from this manager can match.
            if (!this.userPlugIns.Contains(plugIn))
            {
                return false;
            }

            return this.userPlugIns.Remove(plugIn);
        }

        /// <summary>
        /// Overwrites the file rather than appending, writing each plug-in as a title line followed
        /// by a path line. This is the layout InitializeUserPlugIns reads back.
        /// </summary>
        public void SaveUserPlugIns(string userPlugInFilePath)
        {
            if (userPlugInFilePath == null)
            {
                return;
            }

            try
            {
                using (StreamWriter writer = new StreamWriter(userPlugInFilePath, false, Encoding.UTF8))
                {
                    // Iterates a copy of the list, taken from the UserPlugIns property.
                    foreach (DCFPlugIn plugIn in this.UserPlugIns)
                    {
                        string title = plugIn.Title;
                        if (title != null)
                        {
                            string path = plugIn.Path;
                            if (path != null)
                            {
                                writer.WriteLine(title);
                                writer.WriteLine(path);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Error is ignored
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Null until Create's initializers assign them.
        /// </summary>
        private List<DCFPlugIn> systemPlugIns;
        private List<DCFPlugIn> userPlugIns;

        #endregion
    }
}
