using System.Xml.Serialization;
using Selnevel.Jalletor.Common.DataType;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// DAPimpOrgSaveDlgPlugin settings
    /// </summary>
    [XmlRoot("DAPSaveDlgSettings")]
    public class DAPSaveDlgSettings
    {
        #region save
        /// <summary>
        /// whether use default folder
        /// </summary>
        [XmlElement("UseDefaultFolder")]
        public bool UseDefaultFolder;

        /// <summary>
        ///  whether create sub folder
        /// </summary>
        [XmlElement("IsCreateSubFolder")]
        public bool IsCreateSubFolder;

        /// <summary>
        /// conversion extension selected index
        /// </summary>
        [XmlElement("ExtensionSelectedIndex")]
        public int ExtensionSelectedIndex;

        /// <summary>
        /// JPEG sub folder name
        /// </summary>
        [XmlElement("ExifJpegSubFolderName")]
        public string ExifJpegSubFolderName;

        /// <summary>
        /// TIFF sub folder name(8 bit)
        /// </summary>
        [XmlElement("ExifTiffSubFolderName")]
        public string ExifTiffSubFolderName;

        /// <summary>
        /// TIFF sub folder name(16 bit)
        /// </summary>
        [XmlElement("TiffSubFolderName")]
        public string TiffSubFolderName;

        /// <summary>
        /// Heif sub folder name
        /// </summary>
        [XmlElement("HeifSubFolderName")]
        public string HeifSubFolderName;

        /// <summary>
        /// file type selected back index
        /// </summary>
        [XmlElement("FileTypeSelectedBackIndex")]
        public int FileTypeSelectedBackIndex;

        /// <summary>
        /// extension type selected back index
        /// </summary>
        [XmlElement("ExtensionSelectedBackIndex")]
        public int ExtensionSelectedBackIndex;

        #endregion

        #region flie format
        /// <summary>
        /// file type selected index
        /// </summary>
        [XmlElement("FileTypeSelectedIndex")]
        public int FileTypeSelectedIndex;
        #endregion

        #region quality
        /// <summary>
        /// image quality
        /// </summary>
        [XmlElement("ImageQuality")]
        public int ImageQuality;
        #endregion

        #region resolution
        /// <summary>
        /// resolution
        /// </summary>
        [XmlElement("OutputDpi")]
        public string OutputDpi;
        #endregion

        #region change image size
        /// <summary>
        /// whether chage image size or not
        /// </summary>
        [XmlElement("UseChangeImageSize")]
        public bool UseChangeImageSize;

        /// <summary>
        /// whether keep aspect ratio
        /// </summary>
        [XmlElement("UseFixedAspectRatio")]
        public bool UseFixedAspectRatio;

        /// <summary>
        /// size unit type selected index
        /// </summary>
        [XmlElement("UnitSelectedIndex")]
        public int UnitSelectedIndex;
        #endregion

        #region color space
        /// <summary>
        /// use ICC profile
        /// </summary>
        [XmlElement("UseICCProfile")]
        public bool UseICCProfile;
        #endregion

        #region save exif info
        /// <summary>
        /// Save EXIF information level
        /// </summary>
        [XmlElement("SaveExifInfoLevelIndex")]
        public int SaveExifInfoLevelIndex;
        #endregion

        #region use new file name
        /// <summary>
        /// 新しいファイル名を使用するかどうか
        /// </summary>
        [XmlElement("UseNewFileName")]
        public bool UseNewFileName;
        #endregion

        #region new file rename
        /// <summary>
        /// 最初の文字
        /// </summary>
        [XmlElement("FirstString")]
        public string FirstString;

        /// <summary>
        /// 追加文字列
        /// </summary>
        [XmlElement("AdditionalString")]
        public string AdditionalString;
        #endregion

        #region Rename
        /// <summary>
        /// 同じ名前の新しいファイル名の先頭部分
        /// </summary>
        [XmlElement("NewFirstString")]
        public string NewFirstString;

        /// <summary>
        /// 同じ名前の新しいファイル名の開始連続番号
        /// </summary>
        [XmlElement("NewSequenceNumberString")]
        public string NewSequenceNumberString;

        /// <summary>
        /// 同じ名前の新しいファイルで連続番号を保存するかどうか
        /// </summary>
        [XmlElement("NewSaveSequenceNumber")]
        public bool NewSaveSequenceNumber;

        /// <summary>
        /// 同じ名前の新しいファイル名の追加文字列
        /// </summary>
        [XmlElement("NewAdditionalString")]
        public string NewAdditionalString;
        #endregion

        #region software
        /// <summary>
        /// ソフトウェアメニューを使うかどうか
        /// </summary>
        [XmlElement("UseSoftware")]
        public bool UseSoftware;

        /// <summary>
        /// パス名
        /// </summary>
        [XmlElement("SoftwareFilePath")]
        public string SoftwareFilePath;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public DAPSaveDlgSettings()
        {
            // 保存
            this.UseDefaultFolder = false;
            // These defaults apply when the object is built directly, and also when an XML file
            // has no element for a field, because XmlSerializer runs this constructor before
            // reading elements.
            this.IsCreateSubFolder = false;
            this.ExtensionSelectedIndex = 0;
            // The four sub-folder names are kept apart per format, so switching the format does
            // not lose a name the user typed for another one.
            this.ExifJpegSubFolderName = "JPEG";
            this.ExifTiffSubFolderName = "TIFF8";
            this.TiffSubFolderName = "TIFF16";
            this.HeifSubFolderName = "HEIF";
            this.FileTypeSelectedBackIndex = 0;
            this.ExtensionSelectedBackIndex = 0;
            this.FileTypeSelectedIndex = 0;
            // The quality default is 10. The valid range is set by the dialog that uses this
            // value, not here.
            this.ImageQuality = 10;
            // This is stored as a string, because a text field edits it. Code that reads it must
            // parse it and deal with text that is not a number.
            this.OutputDpi = JALLETORConst.ResolutionDefault.ToString();
            this.UseChangeImageSize = false;
            this.UseFixedAspectRatio = true;
            // Enum values are stored as ints in the XML. Renumbering SizeUnitType or
            // SaveExifInfoLevel would change what saved files mean.
            this.UnitSelectedIndex = (int)SizeUnitType.Centimeter;
            this.UseICCProfile = true;
            this.SaveExifInfoLevelIndex = (int)SaveExifInfoLevel.EXIFInfo;
            this.UseNewFileName = false;
            // The renaming strings default to empty, not null, so code that reads them can
            // concatenate them without null checks unless the XML sets them.
            this.FirstString = string.Empty;
            this.AdditionalString = string.Empty;
            this.NewFirstString = string.Empty;
            // Stored as text so the leading zeros stay. Eight digits here means numbering starts
            // at 1 with a width of eight.
            this.NewSequenceNumberString = "00000001";
            this.NewSaveSequenceNumber = true;
            this.NewAdditionalString = string.Empty;
            this.UseSoftware = false;
            // The software path is empty while UseSoftware is false. Code using the path should
            // check the flag and whether the path is empty.
            this.SoftwareFilePath = string.Empty;
        }
    }
}
