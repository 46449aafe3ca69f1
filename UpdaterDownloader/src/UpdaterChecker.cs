/*
 * Decides whether an update exists for an application and where to fetch it. The constructor fixes
 * a component ID from the app name, the OS version and the win32 flag. SetConnectMode chooses
 * where the catalog XML lives, and getXmlData reads that XML from a web server or a local folder.
 * getUpdaterUrl scans it for the Component whose ID matches and returns its URL when that version
 * is newer than AppVersion or isForce is set. SetConnectMode must run before getXmlData, since it
 * is the only place connectPath is set.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;

namespace UpdaterDownloader
{
    class UpdaterChecker
    {
        public enum CONNECT_MODE
        {
            OFFICIAL_SERVER = 0,
            LOCAL_SERVER = 1,
            LOCAL_DIR = 2,
        };

        /// <summary>
        /// Selects the read path in getXmlData: both server modes download over HTTP, and LOCAL_DIR
        /// reads a file.
        /// </summary>
        private CONNECT_MODE connectMode = CONNECT_MODE.OFFICIAL_SERVER;
        public string AppName;
        public string AppVersion;
        public string ComponentID;
        public string OsVersion;
        public string GenVersion;
        public bool isForce = false;

        private string ServerXmlBase = "https://downloads.example/rmds/ic/autoupdate/common";
        private string connectPath;
        private bool isWin32 = false;

        /// <summary>
        /// Set in the constructor when AppName is "nnipt" in any letter case. In that mode a
        /// matching Component must also carry a GenVersion equal to GenVersion.
        /// </summary>
        public bool isDLTool = false;

        public UpdaterChecker(string name, string ver, string osVer = null, bool win32=false, string genVer=null)
        {
            AppName = name;
            AppVersion = ver;
            isWin32 = win32;
            GenVersion = genVer;
            if (AppName.ToLower().Equals("nnipt"))
            {
                isDLTool = true;
            }

            // With no osVer, the running system's version is used as "major_minor", for example
            // "10_0".
            if (osVer == null)
            {
                OsVersion = getWindowsName();
            }
            else
            {
                OsVersion = osVer;
            }
            // Computed once here, so changing AppName or OsVersion afterwards does not change the
            // ID used for matching.
            ComponentID = createComponentID();
        }

        /// <summary>
        /// For OFFICIAL_SERVER the url argument is ignored, and the built-in server base is used
        /// instead.
        /// </summary>
        public void SetConnectMode(CONNECT_MODE mode, string url)
        {
            connectMode = mode;
            connectPath = url;
            if (mode == CONNECT_MODE.OFFICIAL_SERVER)
            {
                connectPath = ServerXmlBase;
            }
        }

        /// <summary>
        /// Example: AppName "Viewer", OsVersion "10_0" and not win32 give
        /// "auid_component_viewer_win_10_0". Lowercasing with a fixed en-US culture keeps the ID
        /// the same whatever the user's locale.
        /// </summary>
        private string createComponentID()
        {
            if (isWin32)
            {
                return "auid_component_" + AppName.ToLower(new CultureInfo("en-US", false)) + "_win32_" + OsVersion;
            }
            else
            {

                return "auid_component_" + AppName.ToLower(new CultureInfo("en-US", false)) + "_win_" + OsVersion;
            }
        }
        /// <summary>
        /// Builds the same file name as createLocalServerXmlPath, but joins it with "/" for a URL
        /// instead of "\" for a folder path.
        /// </summary>
        private string createServerXmlPath()
        {
            return connectPath + "/tls_" + AppName.ToLower(new CultureInfo("en-US", false)) + "_updater_url.xml";
        }
        private string createLocalServerXmlPath()
        {
            return connectPath + @"\tls_" + AppName.ToLower(new CultureInfo("en-US", false)) + "_updater_url.xml";
        }

        public byte[] getXmlData()
        {
            byte[] data=null;

            if (connectMode == CONNECT_MODE.OFFICIAL_SERVER || connectMode == CONNECT_MODE.LOCAL_SERVER)
            {
                data = DownloadCommon.DownloadFileData(createServerXmlPath());
            }
            else
            {
                // Reads the whole local file into memory. If the file is missing, the FileStream
                // constructor throws FileNotFoundException.
                FileStream xmlFs = new FileStream(createLocalServerXmlPath(), FileMode.Open);
                data = new byte[xmlFs.Length];
                xmlFs.Read(data, 0, (int)xmlFs.Length);
                xmlFs.Close();
            }

            return data;
        }

        public string getUpdaterUrl(byte[] xmlData, out string updaterVer)
        {
            // Setting XmlResolver to null stops the reader from fetching external DTDs or entities
            // referenced by the XML.
            XmlTextReader textReader = new XmlTextReader(new MemoryStream(xmlData));
            textReader.XmlResolver = null;
            // These locals shadow the ComponentID field; the field is reached as this.ComponentID
            // when matching.
            string ComponentID = null, Version = null, currentAttribute = null, url = null;
            bool getURL = false;
            updaterVer = null;

            while (textReader.Read())
            {
                XmlNodeType nType = textReader.NodeType;

                // if node type is an element 
                if (nType == XmlNodeType.Element)
                {
                    currentAttribute = textReader.Name;
                    Console.Write("<" + currentAttribute);
                    // Every start element ends URL capture. Capture therefore covers only text
                    // right after a matching Component's start tag, before any child or end tag.
                    getURL = false;
                    // Loop throurh the attribute collection 
                    if (currentAttribute == "Component")
                    {
                        string id = null, version = null, gVer=null;
                        while (textReader.MoveToNextAttribute())
                        {
                            // Display attribute name and value. 
                            string attr = textReader.Name;
                            string val = textReader.Value;
                            Console.Write(" {0}='{1}'", attr, val);
                            
                            if (attr == "ID")
                            {
                                id = val;
                            }
                            else if (attr == "Version")
                            {
                                version = val;
                            }else if(attr=="GenVersion")
                            {
                                gVer = val;
                            }
                            
                        }
                        // A Component needs both ID and Version and must match this instance's ID.
                        // In download-tool mode, a Component without GenVersion never matches.
                        if (id != null && version != null && id == this.ComponentID )
                        {
                            if(isDLTool)
                            {
                                if(gVer!=null)
                                {
                                    getURL = gVer.Equals(this.GenVersion);
                                }
                            }else
                            {
                                getURL = true;
                            }
                        }
                        if (getURL)
                        {
                            ComponentID = id;
                            Version = version;
                        }
                    }
                    Console.WriteLine(">");

                    continue;
                }

                // if node type is a text element 
                if (nType == XmlNodeType.Text)
                {
                    // Each captured text node overwrites url, so when several Components match,
                    // the last one's text wins.
                    string readUrl = textReader.Value;
                    
                    if (getURL)
                    {
                        url = readUrl;
                    }
                    Console.WriteLine(readUrl);
                    continue;
                }

                // if node type is an end element 
                if (nType == XmlNodeType.EndElement)
                {
                    Console.Write("</{0}>", textReader.Name);
                    Console.WriteLine("ComponentID: {0}, Version: {1}, URL: {2}", ComponentID, Version, url);
                    // At the end of any element, if no URL has been found yet, the remembered ID
                    // and version are cleared. This keeps a matching Component with no text from
                    // leaving its version behind.
                    if (url == null)
                    {
                        Version = ComponentID = null;
                    }
                    getURL = false;
                    continue;
                }
            }
            if (url == null || url == "")
            {
                return null;
            }
            else
            {
                // Whitespace around the URL in the XML is trimmed. The URL is returned only if its
                // version is strictly newer than AppVersion, or if isForce skips that comparison;
                // otherwise updaterVer stays null.
                url = url.Trim();
                AppVersion3 appVersion3 = new AppVersion3(AppVersion);
                if (isForce || appVersion3.isNewer(Version))
                {
                    updaterVer = Version;
                    return url;
                }else{
                    return null;
                }
            }
        }

        static private string getWindowsName()
        {
            // Joins the major and minor parts of Environment.OSVersion with an underscore.
            System.OperatingSystem os = System.Environment.OSVersion;
            return os.Version.Major + "_" + os.Version.Minor;
        }
    }
}
