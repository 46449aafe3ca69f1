using System;
using System.Xml.Serialization;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using System.Windows.Forms;
using System.IO;
using Selnevel.Jalletor.App.Properties;

namespace Selnevel.Jalletor.App.App
{
    /// <summary>
    /// xmlをデシリアライズしRaw読み込み高速化で使用するサムネイルキャッシュ数を参照します
    /// </summary>
    [Serializable()]
    public sealed class DAPXmlSettings
    {
        /// <summary>
        /// Both cache counts are 0 unless the file supplies a value.
        /// </summary>
        [XmlElement("ThumbnailCacheCountBackward")]
        public Int32 ThumbnailCacheCountBackward { get; set; }

        [XmlElement("ThumbnailCacheCountForward")]
        public Int32 ThumbnailCacheCountForward { get; set; }

        /// <summary>
        /// Serialized as a UIFonts element wrapping one UIFont element per entry.
        /// </summary>
        [XmlArray("UIFonts")]
        [XmlArrayItem("UIFont")]
        public JALLETORFont[] UIFonts { get; set; }

        /// <summary>
        /// 現在のアプリケーションバージョン
        /// </summary>
        [XmlElement("ApplicationVersion")]
        public string ApplicationVersion { get; set; }

        /// <summary>
        /// 現在の権利情報
        /// </summary>
        [XmlElement("ApplicationCopyright")]
        public string ApplicationCopyright { get; set; }

        static readonly string SettingsFileName = @"DapSettings.xml";

        /// <summary>
        /// Replaced by the static constructor before any Load or Save can use it.
        /// </summary>
        static readonly string SettingsFilePath = string.Empty;

        /// <summary>
        /// staticコンストラクタ
        /// </summary>
        static DAPXmlSettings()
        {
            // Application.StartupPath is the executable's folder, so the file sits beside the
            // application.
            DAPXmlSettings.SettingsFilePath = Path.Combine(Application.StartupPath, SettingsFileName);
        }

        /// <summary>
        /// プロパティ初期化メソッドを呼びます
        /// </summary>
        public DAPXmlSettings()
        {
            // XmlSerializer runs this parameterless constructor before reading elements, so
            // elements missing from the file keep the defaults set here.
            Initialize();
        }

        /// <summary>
        /// プロパティを初期化します
        /// </summary>
        private void Initialize()
        {
            this.ThumbnailCacheCountBackward = 0;
            this.ThumbnailCacheCountForward = 0;
            // An empty array rather than null, so UIFonts can be enumerated even when the file
            // lists no fonts.
            this.UIFonts = new JALLETORFont[0];
        }
        /// <summary>
        /// XMLから設定情報を取得します
        /// </summary>
        /// <returns>設定情報</returns>
        public static DAPXmlSettings Load()
        {
            DAPXmlSettings settings = null;

            if (JALLETORUtility.FileExists(SettingsFilePath))
            {
                try
                {
                    // FromTypes returns one serializer per type in the array; index 0 is the one
                    // for DAPXmlSettings.
                    XmlSerializer xs = XmlSerializer.FromTypes(new Type[] { typeof(DAPXmlSettings) })[0];
                    using (StreamReader readStreamer = new StreamReader(SettingsFilePath))
                    {
                        settings = (DAPXmlSettings)xs.Deserialize(readStreamer);
                    }
                }
                catch
                {
                    // Any read or parse failure is swallowed and yields defaults, so Load returns
                    // a non-null object in every case.
                    settings = new DAPXmlSettings();
                }
            }
            else
            {
                settings = new DAPXmlSettings();
            }

            return settings;
        }

        /// <summary>
        /// Xmlに設定情報を書き出します
        /// </summary>
        public static void Save(ref DAPXmlSettings settings)
        {
            // Errors while writing are discarded; the caller gets no sign that the file was not
            // saved.
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DAPXmlSettings));

                // StreamWriter with a path replaces any existing file contents.
                using (StreamWriter writeStreamer = new StreamWriter(SettingsFilePath))
                {
                    serializer.Serialize(writeStreamer, settings);
                }
            }
            catch
            {
            }
        }
    }
}
