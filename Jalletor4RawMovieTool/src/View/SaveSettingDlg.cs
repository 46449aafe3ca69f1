/*
 * Shows the export dialog for a RAW movie clip and turns its settings into a batch save parameter
 * that writes one image per frame of the clip's in/out range. The constructor keeps only the first
 * image, builds the controls and fills their text; on Load the output settings control is filled
 * in and its file-type list is limited. The execute button builds a DSFBatchSaveParameter, checks
 * paths, names, recipe and free disk space, and sets DialogResult to OK only if every check
 * passes. The parameter carries AddFileToBatchScript as its delegate, which adds one script entry
 * per frame. GetFrameRange is the single source of the frame range used by the example text, file
 * numbering, size estimate and script entries.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Batch;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using System.Collections.Generic;
using System.IO;

namespace Jalletor4RawMovieTool.View
{
    public class SaveSettingDlg : DAPDialog
    {
        /// <summary>
        /// 出力解像度を取得または設定する
        /// </summary>
		public int SaveImageResolution
		{
            // Like the properties below, the getter reads the live output settings control while
            // the setter only writes the shared DAPLayoutManager save settings, so a value set
            // here is not visible through the getter until the control loads those settings.
            get { return this.outputSettingsControl.ConvertResolution; }
            set
            {
                DAPLayoutManager.Instance.SaveDlgSettings.OutputDpi = value.ToString();
            }
		}

        /// <summary>
        /// 長さの単位を取得または設定する
        /// </summary>
		public JalletorSaveImageSizeUnit SaveImageSizeUnit
		{
            get { return (JalletorSaveImageSizeUnit)this.outputSettingsControl.SelectedUnitType; }
            set { DAPLayoutManager.Instance.SaveDlgSettings.UnitSelectedIndex = (int)value; }
		}

        /// <summary>
        /// JPEG画質を取得または設定する
        /// </summary>
		public int SaveJpegQuality
		{
            get { return this.outputSettingsControl.Quality; }
            set { DAPLayoutManager.Instance.SaveDlgSettings.ImageQuality = value; }
		}

        /// <summary>
        /// 出力先フォルダを取得または設定する
        /// </summary>
		public string SaveOutputFolder
		{
            get { return this.outputFolderPathTextBox.Text; }
            set { this.outputFolderPathTextBox.Text = value; }
		}

        /// <summary>
        /// 出力ファイル形式を取得または設定する
        /// </summary>
		public JalletorSaveOutputType SaveOutputType
		{
            get { return (JalletorSaveOutputType)this.outputSettingsControl.FileType; }
            set { DAPLayoutManager.Instance.SaveDlgSettings.FileTypeSelectedIndex = (int)value; }
		}

        /// <summary>
        /// アスペクト比固定出力の有無を取得または設定する
        /// </summary>
		public bool IsSaveWithFixedAspect
		{
            get { return this.outputSettingsControl.CheckFixSize; }
            set { DAPLayoutManager.Instance.SaveDlgSettings.UseFixedAspectRatio = value; }
		}

        /// <summary>
        /// ICCプロファイルの使用有無を取得または設定する
        /// </summary>
		public bool IsSaveWithICCProfile
		{
            get { return this.outputSettingsControl.CheckICCProfile; }
            set { DAPLayoutManager.Instance.SaveDlgSettings.UseICCProfile = value; }
		}

        /// <summary>
        /// 保存時のExif情報出力レベルを取得または設定する
        /// </summary>
        public JalletorSaveExifInfoLevel SaveExifInfoLevel
		{
            get { return (JalletorSaveExifInfoLevel)this.outputSettingsControl.SaveExifInfoLevel; }
            set { DAPLayoutManager.Instance.SaveDlgSettings.SaveExifInfoLevelIndex = (int)value; }
		}

        /// <summary>
        /// 画像サイズ変更チェックの有無を取得する
        /// </summary>
        public bool IsChangeImageSize
        {
            // Read-only: these two come straight from the control and have no stored setting
            // behind them.
            get { return outputSettingsControl.ChangeImageSize; }
        }
        /// <summary>
        /// 現在の画像サイズを取得する
        /// </summary>
        public Size NewImageSize
        {
            get { return outputSettingsControl.ConvertSize; }
        }

        /// <summary>
        /// WAVファイル推計サイズを取得または設定する
        /// </summary>
        public ulong EstimatedWavFileSize { get; set; }

        /// <summary>
        /// Property IDs for GetPropertyDataWithID: the first gets or sets the JalletorRawMovieInfo
        /// holding the in/out points, frame count and current frame, and the second reads the
        /// trim-valid rectangle used as the original image size.
        /// </summary>
        private const uint MoviePropertyId = 134210u;
        private const uint TrimValidRectPropertyId = 196864u;

        /// <summary>
        /// Starts as an empty array so Length checks work before the constructor fills it; when
        /// filled it holds exactly one image paired with a save description for the same path.
        /// </summary>
        private Tuple<DSFImage, DSFSaveImage>[] saveImageInfos = new Tuple<DSFImage, DSFSaveImage>[0];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveSettingDlg(DAPController ctrl, DSFImage[] arg)
        {
            this.mainController = ctrl;
            // With a null or empty array construction stops after storing the controller, leaving
            // saveImageInfos empty and no controls created.
            if (arg == null || arg.Length < 1) { return; }

            DSFImage image = arg[0];
            saveImageInfos = new Tuple<DSFImage, DSFSaveImage>[] { Tuple.Create(image, new DSFSaveImage(image.FullName, image.FileType)) };

            // InitializeComponent must run before SetText, which writes into the controls and
            // reads saveImageInfos[0] set just above.
            this.InitializeComponent();

            this.SetText();
            this.SetLabelSize();

            // Settings are initialised before Load subscribes, so the Load handler and the
            // property setters both work on the initialised DAPLayoutManager settings.
            DAPLayoutManager.Instance.InitializeSaveDlgSettings();
            this.Load += this.SaveSettingDlg_Load;
        }

        /// <summary>
        /// 表示直前: プロパティで設定された保存設定をコントロールへ読み込む
        /// </summary>
        private void SaveSettingDlg_Load(object sender, EventArgs e)
        {
            this.LoadSaveDlgSettings();
            // Subscribing after this dialog's own LoadSaveDlgSettings means the example text is
            // rebuilt whenever the control reports a file-type change.
            this.outputSettingsControl.NotifyFileTypeComboBoxSelectedIndexChanged += this.UpdateExample;
            this.outputSettingsControl.LoadSaveDlgSettings();
            var types = new DAPSaveFileType[]
            {
                DAPSaveFileType.ExifJPEG,
                DAPSaveFileType.ExifTIFF8,
                DAPSaveFileType.TIFF16,
                DAPSaveFileType.ExifTIFF8AndExifJPEG,
                DAPSaveFileType.TIFF16AndExifJPEG,
                DAPSaveFileType.HEIF,
                DAPSaveFileType.DPX,
            };
            // Only the listed types are offered, and the stored index is cast to DAPSaveFileType
            // to pick the preselected one.
            this.outputSettingsControl.SetSelectableFileTypes(types, (DAPSaveFileType)DAPLayoutManager.Instance.SaveDlgSettings.FileTypeSelectedIndex);
        }

        private void selectFolderButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The browser opens at the current folder; on cancel the text box keeps its old
                // path.
                dialog.SelectedPath = this.outputFolderPathTextBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.outputFolderPathTextBox.Text = dialog.SelectedPath;
                }
            }
        }

        private void executeButton_Click(object sender, EventArgs e)
        {
            // Checks run in order: path and recipe first, then disk space. Each failing check
            // shows its own message, and returning without setting DialogResult leaves the dialog
            // open.
            var param = this.CreateBatchParameter();
            if (!this.ValidateBatchSaveSettings(param)) { return; }

            if (!this.ValidateDiskSpace(param)) { return; }

            this.DialogResult = DialogResult.OK;
        }

        private void UpdateExample()
            => this.exampleTextBox.Text = this.CreateExample();

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region -Internal-

        private void SetText()
        {
			this.Text = Resources.LOCAL1596; // RAW現像（RAW動画）
			var image = saveImageInfos[0].Item1;
			this.outputFolderGroupBox.Text = Resources.LOCAL1534; // 出力先
			this.outputFolderLabel.Text = Resources.LOCAL1535_C; // フォルダー(&F):

			// The default output folder is the folder that holds the source clip.
			this.outputFolderPathTextBox.Text = Path.GetDirectoryName(image.FullName);
        	this.selectFolderButton.Text = Resources.LOCAL0303_E; // 参照(&R)...
			this.exampleTitleLabel.Text = Resources.LOCAL0485_C; // 例(&P):
			this.exampleTextBox.Text = string.Empty;
			this.executeButton.Text = Resources.LOCAL0013; // 実行
			this.cancelButton.Text = Resources.LOCAL0003;  // キャンセル
        }

        /// <summary>
        /// ラベルの幅を調整する
        /// </summary>
        public void SetLabelSize()
        {
            this.exampleTitleLabel.UpdateRightAdjustSize();
            this.outputSettingsControl.UpdateControlSize();
        }

        /// <summary>
        /// Builds the preview text showing the file names of the first one or two outputs, using
        /// the same naming rule as the real output.
        /// </summary>
        private string CreateExample()
		{
            var example = string.Empty;
            try
			{
				var start = 0;
				var count = 0;
				var total = 0;
        		this.GetFrameRange(out start, out count, out total);
				var filename = Path.GetFileNameWithoutExtension(saveImageInfos[0].Item1.FullName);
				// The number is zero-padded to the digit count of the total frame count; for
				// example total 100 gives "{0:D3}", so start frame 10 becomes "010". If the movie
				// property cannot be read, total is 0 and the format is "{0:D1}".
				var format = "{0:D" + total.ToString().Length + "}";

                DAPSaveFileType fileType = this.outputSettingsControl.FileType;
                // The combined types write two files per frame, so the example shows the JPEG and
                // TIFF names of the same first frame instead of two frames.
                if (fileType == DAPSaveFileType.Jpeg_Tiff8 || fileType == DAPSaveFileType.Jpeg_Tiff16)
                {
                    var ext = JALLETORConst.JpgExtension;
                    example = CreateExampleFileName(filename, format, start, ext);
                    ext = fileType == DAPSaveFileType.Jpeg_Tiff8 ? JALLETORConst.Tiff8Extension : JALLETORConst.Tiff16Extension;
                    example += ", ";
                    example += CreateExampleFileName(filename, format, start, ext);
                }
			    else
			    {
				    // Indexed by the integer value of fileType, so the entries must stay in
				    // DAPSaveFileType's order; the two combined types are handled above and never
				    // index this array.
				    string[] extensions = { JALLETORConst.JpgExtension, JALLETORConst.Tiff8Extension, JALLETORConst.Tiff16Extension, JALLETORConst.JpgExtension, JALLETORConst.JpgExtension, JALLETORConst.HEIFExtension, JALLETORConst.DpxExtension };
                    string extension = extensions[(int)fileType];
                    example = CreateExampleFileName(filename, format, start, extension);
                    // A second name for the next frame is shown only when the range has more than
                    // one frame.
                    if (1 < count)
                    {
                        example += ", ";
                        example += CreateExampleFileName(filename, format, start+1, extension);
                    }
                }
                return example;
            }
            finally
			{
				// Runs even when building the example throws; example is then still empty and the
				// example label is cleared along with it.
				this.exampleTitleLabel.Text = !example.IsNullOrEmpty() ? Resources.LOCAL0485_C : string.Empty; // 例(&P):
			}
        }

        private string CreateExampleFileName(string originalFileName, string format, int number, string extension)
        {
            // For example "clip", "{0:D3}", 10 and the JPEG extension give "clip_010" followed by
            // that extension.
            return originalFileName + "_" + string.Format(format, number) + extension;
        }

        /// <summary>
        /// Collects the control's current values into a new DSFBatchSaveParameter; it is rebuilt on
        /// each execute click, so a new output folder name is chosen each time.
        /// </summary>
        private DSFBatchSaveParameter CreateBatchParameter()
        {
            var param = new DSFBatchSaveParameter();

            //--- 保存設定全般
            //  一般画像保存処理の一部として実行されるため、RAW画像のみ出力にはしない
            param.SaveOnlyRAW = false;

            //  画像情報
            param.SaveImageInfos = this.saveImageInfos;
            //  保存先のフォルダ
            param.SelectOutputFolder = true;

            //  出力先パスの指定
            var folderPath = this.outputFolderPathTextBox.Text;
            // Each export goes into its own subfolder named after the clip; if "clip" already
            // exists the loop tries "clip_2", "clip_3" and so on until a name is free.
            var filename = Path.GetFileNameWithoutExtension(saveImageInfos[0].Item1.FullName);
            var i = 1;
            var newFolderPath = Path.Combine(folderPath, filename);
            while (Directory.Exists(newFolderPath))
            {
                i++;
                newFolderPath = Path.Combine(folderPath, filename + "_" + i);
            }
            param.OutputFolderPath = newFolderPath;
            // No extra subfolder is requested because the unique folder above already separates
            // this export.
            param.CreateSubFolder = false;

            //  画像タイプ
            switch (this.outputSettingsControl.FileType)
            {
                // File types not listed here leave ImageType and ImageTypeSub at the parameter's
                // defaults; only the combined types set a sub type.
                case DAPSaveFileType.Jpeg:
                    param.ImageType = JalletorImageType.Jpeg;
                    break;
                case DAPSaveFileType.Tiff8:
                    param.ImageType = JalletorImageType.Tiff8;
                    break;
                case DAPSaveFileType.Tiff16:
                    param.ImageType = JalletorImageType.Tiff16;
                    break;
                case DAPSaveFileType.Jpeg_Tiff8:
                    param.ImageType = JalletorImageType.Jpeg;
                    param.ImageTypeSub = JalletorImageType.Tiff8;
                    break;
                case DAPSaveFileType.Jpeg_Tiff16:
                    param.ImageType = JalletorImageType.Jpeg;
                    param.ImageTypeSub = JalletorImageType.Tiff16;
                    break;
                case DAPSaveFileType.HEIF:
                    param.ImageType = JalletorImageType.HEIF;
                    break;
                case DAPSaveFileType.DPX:
                    param.ImageType = JalletorImageType.Dpx;
                    break;
            }

            //  JPEG画質
            switch (this.outputSettingsControl.FileType)
            {
                // Quality is only passed for types that include a JPEG output.
                case DAPSaveFileType.Jpeg:
                case DAPSaveFileType.Jpeg_Tiff8:
                case DAPSaveFileType.Jpeg_Tiff16:
                    param.JPEGQuality = (uint)this.outputSettingsControl.Quality;
                    break;
            }

            //--- 出力設定
            param.ImageResolution = (uint)this.outputSettingsControl.ConvertResolution;
            //  リサイズ
            param.IsChangeImageSize = this.outputSettingsControl.ChangeImageSize;
            //  リサイズ画像サイズ
            param.OutputImageSize = new Size(this.outputSettingsControl.ConvertSize.Width, this.outputSettingsControl.ConvertSize.Height);
            //  アスペクト固定
            param.FixedAspect = this.outputSettingsControl.CheckFixSize;
            //  ICCプロファイルの使用
            param.ICCProfile = this.outputSettingsControl.CheckICCProfile;
            //  適用レシピ
            param.RecipeName = this.outputSettingsControl.CheckRecipe ? this.outputSettingsControl.RecipeFilePath : string.Empty;

            //  Exif情報出力レベル
            param.SaveExifInfoLevel = (JalletorSaveExifInfoLevel)this.outputSettingsControl.SaveExifInfoLevel;

            //--- 出力ファイル名設定
            //  連番番号情報
            int start = 0;
            int count = 0;
            int total = 0;
            // Only total is used from the range here; it becomes SequenceNumberString below, which
            // ValidateOutputFilePath parses back as its start number.
            this.GetFrameRange(out start, out count, out total);
            //  接頭辞
            param.PrefixString = filename + "_";
            //  通しカウント番号
            param.SequenceNumberString = total.ToString();
            //  追加文字列
            param.AddtionalString = string.Empty;

            //--- バッチスクリプト操作
            //  バッチスクリプトにファイルを追加する関数ポインタ
            param.AddFileToBatchScriptDelegate = AddFileToBatchScript;

            return param;
        }

        /// <summary>
        /// Output paths are checked before the recipe, so a bad path is reported even when the
        /// recipe file is also invalid.
        /// </summary>
        private bool ValidateBatchSaveSettings(DSFBatchSaveParameter param)
        {
            if (!ValidateOutputFilePath(param)) { return false; }
            if (!ValidateApplyRecipeFile()) { return false; }
            return true;
        }

        /// <summary>
        /// Works out the destination paths for each saved image, then tries them against the real
        /// file system and removes any folder it created only for the test.
        /// </summary>
        private bool ValidateOutputFilePath(DSFBatchSaveParameter param)
        {
            var outputFilePathsList = new List<string[]>();
            var outputFolderPathList = new List<string>();
            var outputFileNameList = new List<string>();

            int startNumber = 0;
            // If the string does not parse, TryParse leaves startNumber at 0.
            int.TryParse(param.SequenceNumberString, out startNumber);

            foreach (var info in param.SaveImageInfos)
            {
                // Entries without a save description add no paths or names.
                if (null == info.Item2) { continue; }

                string filePath = info.Item2.FilePath;
                string folderPath = param.OutputFolderPath;
                // Each image gets the next sequence number, so with several images the names would
                // not collide.
                var files = DAPProcessUtility.CreateConvertedFileNames(filePath, startNumber++, param);
                int count = files.Length;
                var outputFilePaths = new string[count];
                for (int i = 0; i < count; ++i)
                {
                    var fileTypeFolderPath = folderPath;
                    outputFilePaths[i] = Path.Combine(fileTypeFolderPath, files[i]);
                    if (!outputFolderPathList.Exists(path => path == fileTypeFolderPath))
                    {
                        outputFolderPathList.Add(fileTypeFolderPath);
                    }
                }
                outputFilePathsList.Add(outputFilePaths);

                // Only the first (main) file name of each image is collected for the name-rule
                // check.
                if (!outputFileNameList.Exists(name => name == files[0]))
                {
                    outputFileNameList.Add(files[0]);
                }
            }

            // Whether the folder existed is recorded before CreateOutputFolder runs, so the
            // finally block can tell if the check itself made it.
            var path = outputFolderPathList[0];
            var exists = JALLETORUtility.DirectoryExists(path);
            try
            {
                if (!this.CreateOutputFolder(outputFolderPathList)) { return false; }
                if (!this.ValidateOutputFolderWritable(outputFolderPathList)) { return false; }
                if (!this.ValidateFolderOrFileName(outputFileNameList)) { return false; }
                if (!this.ValidateFilePathLength(outputFilePathsList)) { return false; }
            }
            finally
            {
                // A folder created only to test writability is deleted with its contents, whether
                // the checks passed, failed or threw.
                if (!exists && JALLETORUtility.DirectoryExists(path))
                {
                    Directory.Delete(path, true);
                }
            }

            return true;
        }

        private bool ValidateFolderOrFileName(IEnumerable<string> targetNames)
        {
            foreach (var name in targetNames)
            {
                // Null or empty names are skipped; the first name that breaks a rule shows its
                // message and stops the check.
                if (!name.IsNullOrEmpty())
                {
                    if (name.StartsWithDot() || name.StartsWithSpace())
                    {
                        DAPMessageBox.Show(Resources.LOCAL1048, MessageBoxIcon.Exclamation);
                        return false;
                    }
		            if (name.IsReservedName())
		            {
		                DAPMessageBox.Show(Resources.LOCAL1046, MessageBoxIcon.Exclamation);
		                return false;
		            }
                }
            }

            return true;
        }

        private bool CreateOutputFolder(List<string> outputFolderPathList)
        {
            try
            {
                outputFolderPathList.ForEach(folderPath =>
                {
                    // Throwing here is how the lambda leaves ForEach early; the catch below turns
                    // it into the path-too-long message and a false result.
                    if (folderPath.ExceededMaxDir())
                    {
                        throw new PathTooLongException();
                    }
                    JALLETORUtility.CreateDirectory(folderPath);
                });
            }
            catch (PathTooLongException)
            {
                DAPMessageBox.Show(Resources.LOCAL0875, MessageBoxIcon.Exclamation);
                return false;
            }
            catch (Exception)
		    {
            }

            return true;
        }

        private bool ValidateOutputFolderWritable(List<string> outputFolderPathList)
        {
            foreach (var folderPath in outputFolderPathList)
            {
                // Stops at the first folder that cannot be written and shows one message for it.
                if (!JALLETORUtility.CanWriteFile(folderPath))
                {
                    DAPMessageBox.Show(Resources.LOCAL0706, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            return true;
        }

        private bool ValidateFilePathLength(List<string[]> outputFilePathsList)
        {
            bool exceededMaxPath = false;
            foreach (var outputFilePaths in outputFilePathsList)
            {
                foreach (var outputFilePath in outputFilePaths)
                {
                    // Any destination path that is too long fails the whole check with a single
                    // message.
                    if (outputFilePath.IsTooLongPath())
                    {
                        exceededMaxPath = true;
                        break;
                    }
                }
            }

            if (exceededMaxPath)
            {
                DAPMessageBox.Show(Resources.LOCAL0875, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        private bool ValidateApplyRecipeFile()
        {
            var FileName = outputSettingsControl.RecipeFilePath;
            // The recipe file is checked only when the recipe checkbox is on; the message shows
            // just the file name, not the full path.
            if (outputSettingsControl.CheckRecipe && !DAPRecipeUtility.IsValidRecipeFile(FileName))
            {
                DAPMessageBox.Show(string.Format(Resources.LOCAL0876, Path.GetFileName(FileName)), MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        private bool ValidateDiskSpace(DSFBatchSaveParameter param)
        {
            int start = 0;
            int count = 0;
            int total = 0;
            GetFrameRange(out start, out count, out total);

            //--- 保存容量は１枚分で推定してフレーム数分足し合わせる
            ulong fileSize = 0;
            // The size of one frame at the chosen type and output size is estimated once and
            // multiplied by the frame count; for example 12,000,000 bytes × 90 frames + 50,000,000
            // bytes of WAV gives 1,130,000,000 bytes.
            uint ret = saveImageInfos[0].Item1.EstimateFileSize(param.ImageType, param.OutputImageSize, out fileSize);
            // If the estimate fails, false is returned with no message, and the dialog stays open.
            if (!IsOK(ret)) { return false; }
            ulong estimatedSize = fileSize * (ulong)count + EstimatedWavFileSize;

            //--- カレントドライブの空き容量チェック
            DriveInfo drive = null;
            try { drive = new DriveInfo(Path.GetPathRoot(param.OutputFolderPath)); }
            catch (ArgumentException) { }
            // A path without a drive root (a network share) or a drive that is not ready skips
            // this check, and the export is allowed to go ahead.
            if (drive != null && drive.IsReady && drive.AvailableFreeSpace < (long)estimatedSize)
            {
                DAPMessageBox.Show(Resources.LOCAL0705, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the original image size from the clip so the resize controls start from the
        /// trimmed size, then fills the example text.
        /// </summary>
        private void LoadSaveDlgSettings()
        {
            if (saveImageInfos.Length > 0)
            {
                // A focused image is preferred; if none is focused the first entry is used.
                var info = Array.Find(saveImageInfos, item => { return (item != null && item.Item1 != null && item.Item1.Focused); });

                if (info == null)
                {
                    info = saveImageInfos.First();
                }

                JalletorRect originalImageRect = new JalletorRect();
                info.Item1.GetPropertyDataWithID<JalletorRect>(TrimValidRectPropertyId, out originalImageRect);
                // The trim-valid rectangle, not the full sensor frame, becomes the size the resize
                // settings scale from.
                this.outputSettingsControl.OriginalSize = originalImageRect.ConvertToRectangle().Size;
            }

            this.exampleTextBox.Text = this.CreateExample();
        }

        private void SaveDlgSettings(int itemCount)
        {
        }

        /// <summary>
        /// Called with the batch script to add one entry per frame in the in/out range, each with
        /// its own memory recipe whose current frame index is set to that frame.
        /// </summary>
        private uint AddFileToBatchScript(DSFBatchScript script, DSFBatchSaveParameter param, string srcFilePath)
        {
            uint ret = 0;

            int start = 0;
            int count = 0;
            int total = 0;
            this.GetFrameRange(out start, out count, out total);

            //　追加対象の画像情報を取得する
            var saveImageInfo = param.SaveImageInfos[0];
            DSFImage image = saveImageInfo.Item1;

            JalletorRawMovieInfo movieInfo = new JalletorRawMovieInfo();
            // The movie info is read once; only currentIndex is changed for each frame before it
            // is written into that frame's recipe.
            ret = image.GetPropertyDataWithID(MoviePropertyId, out movieInfo);
            if (!IsOK(ret)) { return ret; }

            // Frames go from start to start + count - 1; with count 0 nothing is added and the
            // result of the property read is returned.
            for (int i = start; i < start + count; ++i)
            {
                DSFRecipe recipe = null;
                try
                {
                    //  変換保存時にはメモリレシピで行う。
                    //  SDKに渡すデータをコピーして作成される。
                    ret = image.GetMemoryRecipe(out recipe);
                    // A fresh recipe is taken for each frame so each script entry keeps its own
                    // frame index.
                    if (!IsOK(ret)) { return ret; }

                    //  対象フレームを書き換える
                    movieInfo.currentIndex = (uint)i;
                    ret = recipe.SetPropertyDataWithID(MoviePropertyId, movieInfo);
                    if (!IsOK(ret)) { return ret; }

                    //  ファイル名を取得する
                    var files = DAPProcessUtility.CreateConvertedFileNames(srcFilePath, i, param);
                    // files[0] names the main image and files[1], when present, the sub image;
                    // with no names the method stops with a nonzero result.
                    if (files.Length == 0) { return 2; }

                    // This dialog always sets SelectOutputFolder, so the unique output folder is
                    // used rather than the source file's folder.
                    string outputFolderPath = param.SelectOutputFolder ? param.OutputFolderPath : JALLETORUtility.GetParentDirectoryPath(srcFilePath);

                    //  メイン画像情報を追加する
                    string filePathDest = string.Empty;
                    filePathDest = Path.Combine(outputFolderPath, files[0]);
                    ret = script.AddFile(srcFilePath, filePathDest, param.ImageType, recipe);
                    // AddFile results are checked with IsError rather than IsOK, so a result that
                    // IsError does not flag lets the loop go on.
                    if (IsError(ret)) { return ret; }

                    //  サブ画像が指定されていればサブ画像情報を追加する
                    if ((param.ImageTypeSub != JalletorImageType.None) && 2 <= files.Length)
                    {
                        filePathDest = Path.Combine(outputFolderPath, files[1]);
                        ret = script.AddFile(srcFilePath, filePathDest, param.ImageTypeSub, recipe);
                        if (IsError(ret)) { return ret; }
                    }
                }
                finally
                {
                    // The recipe is disposed after each frame, including when an early return
                    // leaves the loop.
                    if (recipe != null)
                    {
                        recipe.Dispose();
                        recipe = null;
                    }
                }
            }

            // Returns the result of the last call made, so a run with frames ends with the last
            // AddFile result.
            return ret;
        }

        /// <summary>
        /// Turns the clip's in/out points into a 0-based start, a frame count and the total frame
        /// count; all three stay 0 if the movie property cannot be read.
        /// </summary>
        private void GetFrameRange(out int start, out int count, out int total)
        {
            start = 0;
            count = 0;
            total = 0;

            DSFImage image = saveImageInfos[0].Item1;
            JalletorRawMovieInfo movieInfo = new JalletorRawMovieInfo();
            uint ret = image.GetPropertyDataWithID(MoviePropertyId, out movieInfo);
            if (IsOK(ret))
            {
                var until = movieInfo.pointOUT;
                // An out or in point equal to frameCount is moved to the last frame. For example
                // frameCount 100, pointIN 10 and pointOUT 100 give until 99, so start is 10, count
                // 90 and total 100.
                if (until == movieInfo.frameCount)
                {
                    until--;
                }
                var from = movieInfo.pointIN;
                if (from == movieInfo.frameCount)
                {
                    from--;
                }
                start = (int)from;
                count = (int)(until - from) + 1;
                total = (int)movieInfo.frameCount;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base dialog
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls; the "*" placeholder texts are replaced by SetText, and
        /// cancelButton is both the form's CancelButton and returns Cancel itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.executeButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.outputSettingsControl = new DAPSaveFileImageSizeControl();
            this.outputFolderGroupBox = new System.Windows.Forms.GroupBox();
            this.exampleTextBox = new System.Windows.Forms.TextBox();
            this.exampleTitleLabel = new DAPRightAdjustLabel();
            this.selectFolderButton = new System.Windows.Forms.Button();
            this.outputFolderPathTextBox = new System.Windows.Forms.TextBox();
            this.outputFolderLabel = new System.Windows.Forms.Label();
            this.outputFolderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // executeButton
            // 
            this.executeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.executeButton.Location = new System.Drawing.Point(426, 314);
            this.executeButton.Name = "executeButton";
            this.executeButton.Size = new System.Drawing.Size(100, 23);
            this.executeButton.TabIndex = 0;
            this.executeButton.Text = "*executeButton";
            this.executeButton.UseVisualStyleBackColor = true;
            this.executeButton.Click += new System.EventHandler(this.executeButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(532, 314);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "*cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // outputSettingsControl
            // 
            this.outputSettingsControl.FileType = DAPSaveFileType.Jpeg;
            this.outputSettingsControl.Location = new System.Drawing.Point(12, 94);
            this.outputSettingsControl.Name = "outputSettingsControl";
            this.outputSettingsControl.OriginalSize = new Size(100, 100);
            this.outputSettingsControl.Size = new System.Drawing.Size(620, 210);
            this.outputSettingsControl.TabIndex = 3;
            this.outputSettingsControl.VisibleChangeImageSize = true;
            this.outputSettingsControl.VisibleFileTypeAndRecipe = true;
            this.outputSettingsControl.VisibleSaveExifInfoLevel = true;
            // 
            // outputFolderGroupBox
            // 
            this.outputFolderGroupBox.Controls.Add(this.exampleTextBox);
            this.outputFolderGroupBox.Controls.Add(this.exampleTitleLabel);
            this.outputFolderGroupBox.Controls.Add(this.selectFolderButton);
            this.outputFolderGroupBox.Controls.Add(this.outputFolderPathTextBox);
            this.outputFolderGroupBox.Controls.Add(this.outputFolderLabel);
            this.outputFolderGroupBox.Location = new System.Drawing.Point(12, 12);
            this.outputFolderGroupBox.Name = "outputFolderGroupBox";
            this.outputFolderGroupBox.Size = new System.Drawing.Size(620, 76);
            this.outputFolderGroupBox.TabIndex = 2;
            this.outputFolderGroupBox.TabStop = false;
            this.outputFolderGroupBox.Text = "*outputFolderGroupBox";
            // 
            // exampleTextBox
            // 
            this.exampleTextBox.BorderStyle = BorderStyle.None;
            this.exampleTextBox.Location = new System.Drawing.Point(89, 46);
            this.exampleTextBox.Name = "exampleTextBox";
            this.exampleTextBox.ReadOnly = true;
            this.exampleTextBox.Size = new System.Drawing.Size(525, 12);
            this.exampleTextBox.TabIndex = 0;
            this.exampleTextBox.TabStop = false;
            this.exampleTextBox.Text = "*exampleText";
            // 
            // exampleTitleLabel
            // 
            this.exampleTitleLabel.AutoSize = true;
            this.exampleTitleLabel.LabelSize = new System.Drawing.Size(0, 0);
            this.exampleTitleLabel.Location = new System.Drawing.Point(23, 44);
            this.exampleTitleLabel.MaximumSize = new System.Drawing.Size(60, 17);
            this.exampleTitleLabel.MinimumSize = new System.Drawing.Size(60, 17);
            this.exampleTitleLabel.Name = "exampleTitleLabel";
            this.exampleTitleLabel.Size = new System.Drawing.Size(60, 17);
            this.exampleTitleLabel.TabIndex = 0;
            this.exampleTitleLabel.Text = "*exampleTitleLabel";
            this.exampleTitleLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // selectFolderButton
            // 
            this.selectFolderButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.selectFolderButton.Location = new System.Drawing.Point(514, 16);
            this.selectFolderButton.Name = "selectFolderButton";
            this.selectFolderButton.Size = new System.Drawing.Size(100, 23);
            this.selectFolderButton.TabIndex = 1;
            this.selectFolderButton.Text = "*selectFolderButton";
            this.selectFolderButton.UseVisualStyleBackColor = true;
            this.selectFolderButton.Click += new System.EventHandler(this.selectFolderButton_Click);
            // 
            // outputFolderPathTextBox
            // 
            this.outputFolderPathTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.outputFolderPathTextBox.Location = new System.Drawing.Point(200, 18);
            this.outputFolderPathTextBox.Name = "outputFolderPathTextBox";
            this.outputFolderPathTextBox.ReadOnly = true;
            this.outputFolderPathTextBox.Size = new System.Drawing.Size(308, 19);
            this.outputFolderPathTextBox.TabIndex = 0;
            // 
            // outputFolderLabel
            // 
            this.outputFolderLabel.AutoSize = true;
            this.outputFolderLabel.Location = new System.Drawing.Point(6, 21);
            this.outputFolderLabel.Name = "outputFolderLabel";
            this.outputFolderLabel.Size = new System.Drawing.Size(102, 12);
            this.outputFolderLabel.TabIndex = 0;
            this.outputFolderLabel.Text = "*outputFolderLabel";
            // 
            // SaveSettingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(644, 341);
            this.Controls.Add(this.outputFolderGroupBox);
            this.Controls.Add(this.outputSettingsControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.executeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveSettingDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SaveSettingDlg";
            this.outputFolderGroupBox.ResumeLayout(false);
            this.outputFolderGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created in InitializeComponent; outputSettingsControl holds the type, quality,
        /// resize, ICC, Exif and recipe choices that the properties and CreateBatchParameter read.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.Button executeButton;
        private System.Windows.Forms.Button cancelButton;
        private DAPSaveFileImageSizeControl outputSettingsControl;
        private System.Windows.Forms.GroupBox outputFolderGroupBox;
        private System.Windows.Forms.TextBox exampleTextBox;
        private DAPRightAdjustLabel exampleTitleLabel;
        private System.Windows.Forms.Button selectFolderButton;
        private System.Windows.Forms.TextBox outputFolderPathTextBox;
        private System.Windows.Forms.Label outputFolderLabel;

        #endregion

    }
}
