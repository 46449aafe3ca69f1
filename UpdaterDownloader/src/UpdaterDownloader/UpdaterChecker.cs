/*
 * Decides whether an updater package applies to the host application. The constructor fixes the
 * name, version bounds, tag and OS string and builds a component ID from the UI language.
 * SetConnectMode chooses where the XML comes from and sets connectPath, which the path builders
 * need, so it must be called before getXmlData. getXmlData returns the raw XML bytes, and
 * getUpdaterUrl scans them for the Component with the matching ID and takes its text as the URL.
 * It returns that URL only when the version lies strictly between the bounds or isForce is set.
 * AppVersion3 parses x.y.z strings and compares them part by part.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Forms;

namespace UpdaterDownloader
{
    class UpdaterChecker
    {
        //サーバの情報のURL
        string ServerXmlBase = "https://autoupdate.example/rmds/ic/autoupdate/common";

        //Updaterの接続モード
        public enum CONNECT_MODE
        {
            /// <summary>
            /// OFFICIAL_SERVER and LOCAL_SERVER both download through DownloadCommon with a
            /// slash-joined path, while LOCAL_DIR reads a file from a folder joined with a
            /// backslash.
            /// </summary>
            OFFICIAL_SERVER,
            LOCAL_SERVER,
            LOCAL_DIR,
        }
        /// <summary>
        /// Only SetConnectMode assigns connectPath, including the official base address, so the
        /// default mode alone leaves no base path.
        /// </summary>
        CONNECT_MODE connectMode = CONNECT_MODE.OFFICIAL_SERVER;

        //連携アプライケーションの名前(ErrorCancel.exe -> errorcancel)
        public string AppName;
        //連携アプリケーションの最小バージョン
        public string AppVersionMin;
        //連携アプリケーションの最大バージョン
        public string AppVersionMax;
        //カメラによって違うタグ
        public string CameraTag;
        //連携アプリケーションのコンポーネントID
        //lang=ja名->auid_component_errocancel_win_%tls_cameratag%_ja
        public string ComponentID;

        //Osのバージョン
        public string OsVersion;

        //ローカル接続時に使うディレクトリ
        string connectPath;

        //強制的にUpdateを促す為のフラグ
        public bool isForce = false;

        /// <summary>
        /// UpdaterCheckerの初期化
        /// </summary>
        /// <param name="name">校正するアプリケーションの名前</param>
        /// <param name="vermin">校正するアプリケーションの最小バージョン</param>
        /// <param name="verMax">校正するアプリケーションの最大バージョン</param>
        /// <param name="tag">カメラごとに違うタグ</param>
        /// <param name="osVer">使用しているWindowsのバージョン</param>
        public UpdaterChecker(string name, string vermin, string verMax, string tag, string osVer = null)
        {
            AppName = name;
            AppVersionMin = vermin;
            AppVersionMax = verMax;

            if (osVer == null)
            {
                // With no osVer given, the running system's version becomes "major_minor"; 6 and 1
                // give "6_1".
                OsVersion = getWindowsName();
            }
            else
            {
                OsVersion = osVer;
            }
            CameraTag = tag;

            //カルチャから言語の取得をする
            CultureInfo uiCulture = CultureInfo.CurrentUICulture;
            // A specific culture is reduced to its parent, for example "ja-JP" to "ja" and "zh-CN"
            // to "zh-Hans"; a neutral culture is used as is.
            string lang = uiCulture.IsNeutralCulture ? uiCulture.Name : uiCulture.Parent.Name;

            //　対応言語以外だったら英語にする
            if (lang != "de" && lang != "es" && lang != "fr" && lang != "it" && lang != "ja" && lang != "ko" && lang != "ru" && lang != "tr" && lang != "zh-Hans" && lang != "en")
            {
                // Any language outside the ten listed falls back to "en".
                lang = "en";
            }

            ComponentID = createComponentID(lang);
        }

        //ローカルコネクト情報をセットする（オフィシャルサーバ接続に初期化する機能も有る）
        public void SetConnectMode(CONNECT_MODE mode, string url)
        {
            this.connectMode = mode;
            this.connectPath = url;

            //オフィシャルサーバだった場合にローカルは見ないようにして初期化する
            if (mode == UpdaterChecker.CONNECT_MODE.OFFICIAL_SERVER)
            {
                // For the official server the url argument is ignored and the built-in base
                // address is used.
                connectPath = ServerXmlBase;
            }

        }

        private string createComponentID(string lang)
        {
            // Lowercasing with a fixed en-US culture keeps the ID stable, so "I" becomes "i" even
            // when the UI culture is Turkish. Name "ErrorCancel", tag "x1" and "ja" give
            // "auid_component_errorcancel_win_x1_ja".
            return "auid_component_" + AppName.ToLower(new CultureInfo("en-US", false)) + "_win_" + CameraTag + "_" + lang;
        }

        private string createServerXmlPath()
        {
            return this.connectPath + "/tls_" + this.AppName.ToLower(new CultureInfo("en-US", false)) + "_codec_url.xml";
        }
        private string createLocalServerXmlPath()
        {
            // The local-folder form has no "tls_" prefix: "C:\d" gives
            // "C:\d\errorcancel_codec_url.xml".
            return this.connectPath + @"\" + this.AppName.ToLower(new CultureInfo("en-US", false)) + "_codec_url.xml";
        }

        public byte[] getXmlData()
        {
            byte[] array = null;
            //DownloadStringや非同期の話が割りの話、本当はダウンロードを分離して変数に保存した方がいが時間が無いのでこのまま・・・
            if (connectMode == UpdaterChecker.CONNECT_MODE.OFFICIAL_SERVER || connectMode == UpdaterChecker.CONNECT_MODE.LOCAL_SERVER)
            {
                // Null when the download fails, since DownloadFileData catches every exception.
                array = DownloadCommon.DownloadFileData(createServerXmlPath());
            }
            else
            {
                // FileMode.Open throws if the file does not exist, so a missing local file
                // surfaces as an exception rather than null.
                FileStream fs = new FileStream(createLocalServerXmlPath(), FileMode.Open);
                array = new byte[fs.Length];
                fs.Read(array, 0, (int)fs.Length);
                fs.Close();
            }
            return array;
        }

        public string getUpdaterUrl(byte[] xmlData, out string updaterVer)
        {
            XmlTextReader reader = new XmlTextReader(new System.IO.MemoryStream(xmlData));
            // With no resolver, external references in the XML are not fetched.
            reader.XmlResolver = null;
            string curID = null;
            string curVersion = null;
            string curURL = null;
            bool isTargetAppComponent = false;

            //念のため-リスの追加
            updaterVer = null;

            while (reader.Read())
            {
                //ノードの種類
                XmlNodeType nType = reader.NodeType;

                if (nType == XmlNodeType.Element)
                {
                    string elementName = reader.Name;
                    Console.Write("<" + elementName);
                    // The flag is cleared at every element start, so only text directly inside the
                    // matching Component, before any child element, is taken as its URL.
                    isTargetAppComponent = false;
                    // IDの名前と一致して、バージョンがリモートの場合に抽出
                    if (elementName == "Component")
                    {
                        string tmpID = null;
                        string tmpVersion = null;
                        while (reader.MoveToNextAttribute())	// Read the attributes.
                        {
                            //属性の名前を取得
                            string attrName = reader.Name;
                            //属性の値を取得
                            string attrValue = reader.Value;
                            Console.Write(" {0}='{1}'", attrName, attrValue);
                            if (attrName == "ID")
                            {
                                tmpID = attrValue;
                            }
                            else if (attrName == "Version")
                            {
                                tmpVersion = attrValue;
                            }
                        }
                        // A Component lacking either ID or Version is skipped; if several match,
                        // the last one wins.
                        if (tmpID != null && tmpVersion != null)
                        {
                            if (tmpID == this.ComponentID)
                            {
                                // ComponentID、バージョンがありきの時のみ内容を保存する
                                isTargetAppComponent = true;
                                curID = tmpID;
                                curVersion = tmpVersion;
                            }
                        }
                    }
                    Console.WriteLine(">");
                }
                else if (nType == XmlNodeType.Text)
                {
                    string val = reader.Value;
                    //最後の要素だけ記録する
                    if (isTargetAppComponent)
                    {
                        curURL = val;
                    }
                    Console.WriteLine(val);
                }
                else if (nType == XmlNodeType.EndElement)
                {
                    Console.Write("</{0}>", reader.Name);
                    Console.WriteLine("ComponentID: {0}, Version: {1}, URL: {2}", curID, curVersion, curURL);


                    //おかしい場合は全て空に戻す（本当は不要だけど・・・）
                    if (curURL == null)
                    {
                        // A matching Component that closed without text is dropped, so its ID and
                        // version are not reported without a URL.
                        curVersion = null;
                        curID = null;
                    }
                    isTargetAppComponent = false;
                }
            }

            //おかしい場合は空で返す
            if (curURL == null || curURL == "")
            {
                // No matching Component with text, or only empty text, gives null and leaves
                // updaterVer null.
                return null;
            }

            //余分な空白を削除する
            curURL = curURL.Trim();

            // Both bounds must contain an x.y.z pattern; otherwise parsing throws a
            // FormatException here.
            AppVersion3 currentAppMin = new AppVersion3(AppVersionMin);
            AppVersion3 currentAppMax = new AppVersion3(AppVersionMax);

            // Bounds are exclusive. With min "1.0.0" and max "2.0.0", "1.5.0" passes but "1.0.0"
            // and "2.0.0" do not; isForce skips the check.
            if (isForce || (currentAppMin.isNewer(curVersion) && currentAppMax.isOlder(curVersion)))
            {
                updaterVer = curVersion;
                return curURL;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 現在使用しているWindowsのバージョン名を返す
        /// </summary>
        /// <returns></returns>
        private static string getWindowsName()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Version.Major + "_" + os.Version.Minor;
        }
    }

    /// <summary>
    /// バージョンを衝突するための、x.y.zみたいなバージョンクラス
    /// </summary>
    class AppVersion3
    {
        //主バージョン
        private int major;
        //副バージョン
        private int minor;
        //最小バージョン
        private int build;

        //バージョン文字列をintで保存する
        private string verStr {
            set {
                // Write-only property whose setter splits the string into the three fields.
                parseVersion(value, out this.major, out this.minor, out this.build);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="v"></param>
        public AppVersion3(string v)
        {
            this.verStr = v;
        }

        /// <summary>
        /// バージョン解析を行う
        /// </summary>
        /// <param name="versionString">バージョン文字列</param>
        /// <param name="version1">表示用バージョン . 固定用バージョン 変更用バージョン に対応しています</param>
        /// <param name="version2"></param>
        /// <param name="version3"></param>
        private static void parseVersion(string versionString, out int version1, out int version2, out int version3)
        {
            Regex regex = new Regex(@"(?<v1>\d+)\.(?<v2>\d+)\.(?<v3>\d+)");
            Match match = regex.Match(versionString);
            version1 = int.Parse(match.Groups["v1"].Value);
            version2 = int.Parse(match.Groups["v2"].Value);
            version3 = int.Parse(match.Groups["v3"].Value);

        }

        /// <summary>
        /// 指定した文字列が新しいか調べる
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool isNewer(string target)
        {
            int v1, v2, v3;
            parseVersion(target, out v1, out v2, out v3);

            // Compares major, then minor, then build, stopping at the first difference; with this
            // at 1.2.3, target "1.3.0" is newer at the minor part.
            if (v1 > this.major)
            {
                return true;
            }
            else if (v1 < this.major)
            {
                return false;
            }
            if (v2 > this.minor)
            {
                return true;
            }
            else if (v2 < this.minor)
            {
                return false;
            }
            if (v3 > this.build)
            {
                return true;
            }
            else if (v3 < this.build)
            {
                return false;
            }
            // Equal versions are not newer.
            return false;
        }

        /// <summary>
        /// 指定した文字列が古いか調べる
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool isOlder(string target)
        {
            int v1, v2, v3;
            parseVersion(target, out v1, out v2, out v3);

            // Mirror of isNewer: with this at 2.0.0, target "1.9.9" is older at the major part,
            // and equal versions give false.
            if (v1 < this.major)
            {
                return true;
            }
            else if (v1 > this.major)
            {
                return false;
            }
            if (v2 < this.minor)
            {
                return true;
            }
            else if (v2 > this.minor)
            {
                return false;
            }
            if (v3 < this.build)
            {
                return true;
            }
            else if (v3 > this.build)
            {
                return false;
            }
            return false;
        }

    }


}
