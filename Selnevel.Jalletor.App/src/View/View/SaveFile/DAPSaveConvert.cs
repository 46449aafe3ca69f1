/*
 * Wraps one save-file image size control in a view for converting and saving an image. The
 * constructor hands that control the source image size, and most public properties read from or
 * forward to it. On load, the inner control first restores its saved dialog settings and then
 * receives the offered file types and the preselected one, so both must be set before the view
 * loads. SaveDlgOutputSettings writes the settings back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DAP = Selnevel.Jalletor.App;
using Selnevel.Jalletor.App.Utility;
using DSFDef = Selnevel.Jalletor.Dsf.Defaults;

namespace Selnevel.Jalletor.App.View.View.SaveFile
{
    public partial class DAPSaveConvert : DAPView
    {
        /// <summary>
        /// The image size is assigned after InitializeComponent so that it replaces the designer's
        /// default size, and UpdateControlSize then recomputes the size fields from it.
        /// </summary>
        public DAPSaveConvert(Size imageSize) : base(null, "SaveConvert")
        {
            InitializeComponent();
            SetText();
            this.saveFileImageSizeControl.OriginalSize = imageSize;
            this.saveFileImageSizeControl.UpdateControlSize();

            // Settings loading and file-type setup wait until Load, so values a caller sets on
            // SelectedFileType and SelectableFileTypes after construction are still used.
            this.Load += DAPSaveConvert_Load;
        }

        //TIFFの解像度
        public int Resolution { get { return this.saveFileImageSizeControl.ConvertResolution; } }
        //ICCプロファイル保存を有効にするか
        public bool CheckICCProfile { get { return this.saveFileImageSizeControl.CheckICCProfile; } }
        //拡大/縮小をするかどうか
        public bool ChangeImageSize { get { return this.saveFileImageSizeControl.ChangeImageSize; } }
        /// <summary>
        /// アスペクト比を固定するかどうか
        /// </summary>
        public bool CheckFixSize { get { return this.saveFileImageSizeControl.CheckFixSize; } }
        //ピクセル数
        public Size ConvertSize { get { return this.saveFileImageSizeControl.ConvertSize; } }

        //変倍オプションの有効/無効
        public bool VisibleChangeImageSize
        {
            get
            {
                return this.saveFileImageSizeControl.VisibleChangeImageSize;
            }
            set
            {
                this.saveFileImageSizeControl.VisibleChangeImageSize = value;
            }
        }
        public int Quality
        {
            get
            {
                return saveFileImageSizeControl.Quality;
            }
        }
        public DAPSaveExifInfoLevel SaveExifInfoLevel
        {
            get
            {
                return saveFileImageSizeControl.SaveExifInfoLevel;
            }
        }
        public bool VisibleSaveExifInfoLevel
        {
            get
            {
                return saveFileImageSizeControl.VisibleSaveExifInfoLevel;
            }
            set
            {
                saveFileImageSizeControl.VisibleSaveExifInfoLevel = value;
            }
        }
        /// <summary>
        /// Only the Load handler reads this, so setting it after the view has loaded does not reach
        /// the inner control.
        /// </summary>
        public DAPSaveFileType SelectedFileType { get; set; }

        public string SelectableFileFilter
        {
            get
            {
                // Each entry is a description, then \0, a wildcard pattern and \0. Entries are
                // picked by the enum's numeric value, so their order must follow DAPSaveFileType.
                string[] FilterPattern =
                {
                    DAPStrings.Properties.Resources.LOCAL0471 + "\0*.JPG;*.JPEG\0",
                    DAPStrings.Properties.Resources.LOCAL0472 + "\0*.TIF\0",
                    DAPStrings.Properties.Resources.LOCAL0473 + "\0*.TIF\0",
                    DAPStrings.Properties.Resources.LOCAL0476 + "\0*.TIF;*.JPG;*.JPEG\0",
                    DAPStrings.Properties.Resources.LOCAL0477 + "\0*.TIF;*.JPG;*.JPEG\0",
                    DAPStrings.Properties.Resources.LOCAL1567 + "\0*.HIF\0",
                };
                string filter = string.Empty;
                foreach (DAPSaveFileType fileType in SelectableFileTypes)
                {
                    filter += FilterPattern[(int)fileType];
                }
                // The extra \0 ends the list, which gives a double-null-terminated filter string.
                // With two selectable types the result is entry A, entry B, then one more \0; with
                // none, it is just \0.
                filter += "\0";
                return filter;
            }
        }

        public CustomControl.DAPSaveFileImageSizeControl.UpscalingDispState VisibleUpscaling
        {
            get
            {
                return this.saveFileImageSizeControl.VisibleUpscaling;
            }
            set
            {
                this.saveFileImageSizeControl.VisibleUpscaling = value;
            }
        }
        public bool CheckedUpscaling
        {
            get
            {
                return this.saveFileImageSizeControl.CheckedUpscaling;
            }

        }
        /// <summary>
        /// SelectableFileFilter reads this on every call, but the inner control receives it only at
        /// Load, so replacing it afterwards changes the filter and not the control.
        /// </summary>
        public DAPSaveFileType[] SelectableFileTypes = new DAPSaveFileType[]
        {
            DAPSaveFileType.ExifJPEG,
            DAPSaveFileType.ExifTIFF8,
            DAPSaveFileType.TIFF16,
            DAPSaveFileType.ExifTIFF8AndExifJPEG,
            DAPSaveFileType.TIFF16AndExifJPEG
        };

        private void DAPSaveConvert_Load(object sender, EventArgs e)
        {
            this.saveFileImageSizeControl.LoadSaveDlgSettings();
            this.saveFileImageSizeControl.SetSelectableFileTypes(SelectableFileTypes, SelectedFileType);
        }

        #region SaveDlgOutputSettings

        public void SaveDlgOutputSettings()
        {
            this.saveFileImageSizeControl.SaveDlgSettings();
        }

        /// <summary>
        /// The index is cast straight to DAPSaveFileType, so it must equal the enum's numeric
        /// value.
        /// </summary>
        public void ChangeSaveFileType(int selectedIndex)
        {
            this.saveFileImageSizeControl.FileType = (DAPSaveFileType)selectedIndex;
        }

        #endregion

        #region SetText

        /// <summary>
        /// The localized title is stored in Tag, not in Text.
        /// </summary>
        private void SetText()
        {
            // タイトル設定
            Tag = DAPStrings.Properties.Resources.LOCAL0234;
        }
        #endregion
    }
}
