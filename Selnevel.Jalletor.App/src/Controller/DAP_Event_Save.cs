/*
 * Runs the save-as conversion commands for three cases: a still image, the current frame of a
 * movie, and a list of RAW movie files. Each parameterless Request asks the controller for the
 * save target and passes it to the typed Request, which shows a warning and stops if the target is
 * missing. The still-image and movie paths build one DAPSaveConvert that holds the selectable file
 * types and output settings, and share it with every DAPSaveFileDialog they open. They reopen the
 * dialog until the user cancels or a save goes ahead; an empty path or a refused step loops back.
 * The still-image path packs the choices into a DSFBatchSaveParameter and runs a generated batch
 * script, while the movie path asks the movie controller for encoded frame buffers for each output
 * file.
 */
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.SaveFile;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Batch;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// 名前を付けて保存変換を実行する時のイベント.
    /// </summary>
    public class DAPEventSaveConvert : IDAPRequest, IDAPRequest<DSFImage>
    {
        /// <summary>
        /// Shared controller that supplies the save target, the collection and cloud box state, the
        /// cloud path and the thumbnail stop event used below.
        /// </summary>
        private DAPController _ctrl;

        /// <summary>
        /// 引数付きのコンストラクタ.
        /// </summary>
        /// <param name="ctrl">コントローラ</param>
        public DAPEventSaveConvert(DAPController ctrl)
        {
            _ctrl = ctrl;
        }

        /// <summary>
        /// Eventを実行する時に呼出す処理.
        /// </summary>
        public void Request()
        {
            // Resolves the target with the SaveConvert operation type; a null result is handled by
            // the overload below.
            Request(_ctrl.EventGetSaveTargetImage.Request(DAPSaveOperationType.SaveConvert));
        }

        /// <summary>
        /// Eventを実行する時に呼出す処理.
        /// </summary>
        /// <param name="arg">保存対象画像</param>
        public void Request(DSFImage arg)
        {
            // With no target image, warn and leave before any dialog or setting is touched.
            if (arg == null)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703, MessageBoxIcon.Exclamation);
                return;
            }

            // Describes the source file for the batch parameter; it is built once and reused on
            // every dialog retry.
            DSFSaveImage saveImage = new DSFSaveImage(arg.FullName, arg.FileType);
            // Initial dialog folder: with a collection selected, the cloud box path if the cloud
            // box is selected and otherwise the A setting; without a collection, the X setting,
            // given the image's parent folder.
            string initialSaveDir = string.Empty;
            if (_ctrl.IsCollectionSelected)
            {
                if (_ctrl.IsCloudBoxSelected)
                {
                    initialSaveDir = _ctrl.EventCloudGetCloudBoxPath.Request();
                }
                else
                {
                    initialSaveDir = Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
                }
            }
            else
            {
                initialSaveDir = Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(JALLETORUtility.GetParentDirectoryPath(arg.FullName));
            }

			var cropAreaOrigin = new JalletorRect();
			// Reads the rectangle stored under this property ID; only its size is used, to size
			// the conversion settings.
			arg.GetPropertyDataWithID(196864u, out cropAreaOrigin);

			// The same settings object is handed to every dialog opened in the loop below, so its
			// state persists across retries; it is disposed once the loop ends.
			using (DAPSaveConvert saveConvert = new DAPSaveConvert(cropAreaOrigin.ConvertToRectangle().Size)) {
				uint lightAccelaratorType = 0;
				bool isHEIF = false;
				// The property read is bracketed by EnterGetPropertySyncMode and
				// LeaveGetPropertySyncMode; any further reads belong inside this pair.
				arg.EnterGetPropertySyncMode();
				arg.GetPropertyDataWithID(66128u, out lightAccelaratorType);
				arg.LeaveGetPropertySyncMode();
				// HEIF is offered only when the value read is exactly 1 and the image reports the
				// HEVC codec as usable; any other value keeps the five-type list.
				if (lightAccelaratorType == 1u &&
					arg.CanUseHEVCCodec) {
					isHEIF = true;
				}

				DAPSaveDlgSettings dlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;
				var selectedIndex = dlgSettings.FileTypeSelectedIndex;
				if (isHEIF) { 
					saveConvert.SelectableFileTypes = new DAPSaveFileType[]
					{
						DAPSaveFileType.ExifJPEG,
						DAPSaveFileType.ExifTIFF8,
						DAPSaveFileType.TIFF16,
						DAPSaveFileType.ExifTIFF8AndExifJPEG,
						DAPSaveFileType.TIFF16AndExifJPEG,
                        DAPSaveFileType.HEIF
					};
					// With HEIF the dialog opens on the sixth entry, so FindIndex returns 5, which
					// matches case 5 in CreateBatchParam.
					selectedIndex = saveConvert.SelectableFileTypes.ToList().FindIndex(x => x == DAPSaveFileType.HEIF);
				}
				else { 
					saveConvert.SelectableFileTypes = new DAPSaveFileType[]
					{
						DAPSaveFileType.ExifJPEG,
						DAPSaveFileType.ExifTIFF8,
						DAPSaveFileType.TIFF16,
						DAPSaveFileType.ExifTIFF8AndExifJPEG,
						DAPSaveFileType.TIFF16AndExifJPEG
					};
					// Otherwise the remembered back index is used; the next lines index the
					// five-entry list with it, so it has to lie in 0..4 or the array access
					// throws.
					selectedIndex = dlgSettings.FileTypeSelectedBackIndex;
				}

				// The filter string is derived from SelectableFileTypes, so it is read only after
				// the list has been assigned.
				string fileFilter = saveConvert.SelectableFileFilter;
				saveConvert.SelectedFileType = (DAPSaveFileType)saveConvert.SelectableFileTypes[selectedIndex];
				// The upscaling option is enabled or disabled by whether UpscalingUtil accepts
				// this image; the box ticked in the dialog later reaches CreateBatchParam as
				// checkedUpscaling.
				if (UpscalingUtil.isSupportedImage(arg)){
					saveConvert.VisibleUpscaling = View.CustomControl.DAPSaveFileImageSizeControl.UpscalingDispState.enable;
                }else{
                    saveConvert.VisibleUpscaling = View.CustomControl.DAPSaveFileImageSizeControl.UpscalingDispState.disable;
                }

                // Ends on Cancel or when SaveConvert returns true; an empty path or a false result
                // opens a new dialog with the same settings object.
                while (true)
                {
                    // The suggested name is the source name without its extension; initialSaveDir
                    // was computed before the loop, so a retry opens in that folder again, not in
                    // the one just stored in Settings.
                    using (DAPSaveFileDialog dlg = new DAPSaveFileDialog(_ctrl, DAPStrings.Properties.Resources.LOCAL0773, initialSaveDir, string.Empty, Path.GetFileNameWithoutExtension(arg.Name), false, fileFilter, selectedIndex, saveConvert))
                    {
                        try
                        {
                            // A file-type change in the dialog updates saveConvert; removing a
                            // freshly built Action in finally works because delegates compare
                            // equal by target and method.
                            dlg.NotifyFileTypeSelectedIndexChanged += new Action<int>(saveConvert.ChangeSaveFileType);
                            if (dlg.ShowDialog(View.DAPMainWindow.Instance) != DialogResult.OK)
                            {
                                break;
                            }

                            // Stores the dialog's output settings before the path check, so they
                            // are kept even when the loop restarts.
                            saveConvert.SaveDlgOutputSettings();

                            string dstFilePath = dlg.GetSelectedFilePath();
                            // An empty path skips the save and reopens the dialog.
                            if (JALLETORExtension.IsNullOrEmpty(dstFilePath))
                            {
                                continue;
                            }

                            // Here the dialog's extension index is used as is; it has to line up
                            // with cases 0 to 5 in CreateBatchParam.
                            int dstFileExtIndex = dlg.SelectedExtIndex;

                            // 保存ダイアログ上で入力されたフォルダを保存(名前を付けて保存)
                            if (_ctrl.IsCollectionSelected)
                            {
                                // Remembers the chosen location for the next dialog, in the store
                                // that matches the current view.
                                Settings.Default.SetOpenSaveFileDialogInitialDirectoryA(dstFilePath);
                            }
                            else
                            {
                                Settings.Default.SetOpenSaveFileDialogInitialDirectoryX(dstFilePath);
                            }

                            // DSFBatchSaveParameterの生成
                            var param = CreateBatchParam(arg, saveImage
                                 , dstFilePath, dstFileExtIndex
                                 , (uint)saveConvert.Quality, (uint)saveConvert.Resolution
                                 , saveConvert.ChangeImageSize, saveConvert.ConvertSize
                                 , saveConvert.CheckFixSize, saveConvert.CheckICCProfile
                                 , saveConvert.SaveExifInfoLevel, saveConvert.CheckedUpscaling);

                            // False comes from the write check, script creation, the file-count
                            // limit or a refused overwrite, and sends the user back to the dialog.
                            if (SaveConvert(param, saveImage.FilePath, dstFilePath, dstFileExtIndex))
	                        {
	                            break;
	                        }
	                    }
                        finally
                        {
                            dlg.NotifyFileTypeSelectedIndexChanged -= new Action<int>(saveConvert.ChangeSaveFileType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DSFBatchSaveParameterの生成.
        /// </summary>
        /// <param name="image">保存元画像</param>
        /// <param name="saveImage">保存先画像</param>
        /// <param name="dstFilePath">保存先、ファイルパス</param>
        /// <param name="dstFileExtIndex">保存先、ファイル形式</param>
        /// <param name="quarity">JPEG画質</param>
        /// <param name="resolution">解像度(DPI)</param>
        /// <param name="changeImageSize">画像サイズを変更するか</param>
        /// <param name="convertSize">画像サイズ</param>
        /// <param name="checkFixSize">縦横比を固定するか</param>
        /// <param name="checkICCProfile">ICCプロファイルを埋め込むか</param>
        /// <param name="exifInfoLevel">保存Exif情報レベル</param>
        /// <param name="checkedUpscaling">アップスケーリングを行うか</param>
        /// <returns>保存用引数</returns>
        private DSFBatchSaveParameter CreateBatchParam(DSFImage image, DSFSaveImage saveImage
            , string dstFilePath, int dstFileExtIndex
            , uint quarity, uint resolution
            , bool changeImageSize, System.Drawing.Size convertSize
            , bool checkFixSize, bool checkICCProfile, DAPSaveExifInfoLevel exifInfoLevel, bool checkedUpscaling)
        {
            // Builds a one-image batch job: a single (image, saveImage) pair, with the output
            // folder and file name split from dstFilePath and the format picked by index.
            DSFBatchSaveParameter param = new DSFBatchSaveParameter();
            param.IsSaveConvert = true;
            param.SaveConvertFileName = Path.GetFileName(dstFilePath);
            param.SaveImageInfos = new[] { new Tuple<DSFImage, DSFSaveImage>(image, saveImage) };
            param.SelectOutputFolder = true;
            param.OutputFolderPath = JALLETORUtility.GetParentDirectoryPath(dstFilePath);

            // Indexes 3 and 4 set JPEG as the primary type and TIFF as ImageTypeSub, so the job
            // carries two types; an index outside 0..5 leaves ImageType as the constructor set it.
            switch (dstFileExtIndex)
            {
            case 0: // Exif JPEG
                param.ImageType = JalletorImageType.kJalletorDImageJPG;
                break;
            case 1: // Exif TIFF 8bit
                param.ImageType = JalletorImageType.kJalletorTiff;
                break;
            case 2: // TIFF 16bit
                param.ImageType = JalletorImageType.kJalletorTiff16bit;
                break;
            case 3: // TIFF 8bit + Exif JPEG
                param.ImageType = JalletorImageType.kJalletorDImageJPG;
                param.ImageTypeSub = JalletorImageType.kJalletorTiff;
                break;
            case 4: // TIFF 16bit + Exif JPEG
                param.ImageType = JalletorImageType.kJalletorDImageJPG;
                param.ImageTypeSub = JalletorImageType.kJalletorTiff16bit;
                break;
            case 5: // HEIF
                param.ImageType = JalletorImageType.kJalletorHEIF;
                break;
            }

            // Quality is set only when a JPEG is produced, that is for indexes 0, 3 and 4; for 1,
            // 2 and 5 JPEGQuality keeps its default.
            if (dstFileExtIndex == 0 // Exif JPEG
                || 3 <= dstFileExtIndex && dstFileExtIndex <= 4) // TIFF + Exif JPEG
            {
                param.JPEGQuality = (uint)quarity;
            }
            param.ImageResolution = resolution;
            param.IsChangeImageSize = changeImageSize;
            // Copies the requested width and height; IsChangeImageSize decides whether they apply.
            param.OutputImageSize = new System.Drawing.Size(convertSize.Width, convertSize.Height);
            param.FixedAspect = checkFixSize;
            param.ICCProfile = checkICCProfile;
            // The recipe and naming-affix fields are set empty; the output name comes from
            // SaveConvertFileName.
            param.RecipeName = string.Empty;
            // The cast between the two enums relies on their numeric values matching.
            param.SaveExifInfoLevel = (JalletorSaveExifInfoLevel)exifInfoLevel;
            param.PrefixString = string.Empty;
            param.SequenceNumberString = string.Empty;
            param.AddtionalString = string.Empty;
            // Carries the upscaling box from the dialog; the option was enabled only for images
            // that UpscalingUtil accepts.
            param.IsUpscaling = checkedUpscaling;

            return param;
        }


        /// <summary>
        /// 保存変換実行
        /// </summary>
        /// <param name="param">保存上新規画像へ渡す保存引数情報</param>
        /// <param name="srcFilePath">変換元ファイルパス</param>
        /// <param name="dstFilePath">変換先ファイルパス</param>
        /// <param name="dstFileExtIndex">変換先ファイル拡張子インデックス</param>
        /// <returns>処理の成否</returns>
        private bool SaveConvert(DSFBatchSaveParameter param, string srcFilePath, string dstFilePath, int dstFileExtIndex)
        {
            // 出力先フォルダのアクセス権をチェック
            if (!JALLETORUtility.CanWriteFile(JALLETORUtility.GetParentDirectoryPath(dstFilePath)))
            {
                // The parent folder of the target is not writable: warn and return false so the
                // dialog reopens; this happens before the try block, so there is no script to
                // clean up.
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0706, MessageBoxIcon.Exclamation);
                return false;
            }


            string[] dstFilePathArray = null;
            JalletorImageType[] dstFileExtTypeArray = null;
            // Expands the destination into one path and one image type per output for this format
            // index; these paths are the ones checked for overwrites.
            DSFUtility.GetFilePathTypeArray(dstFilePath, dstFileExtIndex, out dstFilePathArray, out dstFileExtTypeArray);

            // Stays false until ExecuteSaveConvert has run; the finally block reads it to decide
            // whether to delete the script file.
            bool isExecuted = false;
            string batchScriptPath = string.Empty;

            try
            {
                // The shared batch temp folder is cleared only when no batch process is running,
                // so a save still in progress keeps its working files.
                if (!DAPProcessUtility.IsBatchProcessRunning())
                {
                    // サーバーの作業用フォルダーを削除
                    DAPProcessUtility.CleanupBatchTempFolder();
                }

                /* 保存先のファイルを生成する下準備の処理 */
                bool isOverFileCount;

                // Writes the batch script and returns its path through batchScriptPath;
                // isOverFileCount reports that the job is over the file-count limit.
                uint createBatchScriptResult = DAPProcessUtility.CreateBatchScriptSaveConvert(
                                                param, srcFilePath, dstFilePathArray, out batchScriptPath, out isOverFileCount);
                // An error code shows the warning for that code and aborts; the finally block then
                // deletes whatever batchScriptPath holds.
                if (IsError.Invoke(createBatchScriptResult))
                {
                    DAPMessageBox.ShowWarningSaveFileOrScript(createBatchScriptResult);
                    return false;
                }
                // Too many files: warn and abort, leaving the script for the finally block to
                // delete.
                if (isOverFileCount)
                {
                    DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0700, MessageBoxIcon.Exclamation);
                    return false;
                }

                string[] existFilePathArray = null;
                // Each existing target is confirmed one at a time; the first Cancel returns false,
                // so later files are not asked about and the script is deleted in finally.
                if (this.ExistsOverwriteFile(dstFilePathArray, out existFilePathArray))
                {
                    bool isOverwritten = true;
                    foreach (string existFile in existFilePathArray)
                    {
                        isOverwritten &= DAPMessageBox.Show(
                            string.Format(DAPStrings.Properties.Resources.LOCAL0873, Path.GetFileName(existFile)),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK;
                        if (!isOverwritten)
                        {
                            return false;
                        }
                    }
                }

                /* 保存処理 */
                isExecuted = ExecuteSaveConvert(param, batchScriptPath, dstFilePath);
            }
            finally
            {
                // Runs on every exit from the try block, including early returns and exceptions;
                // while isExecuted is still false, the generated script file is deleted.
                if (!isExecuted)
                {
                    // 名前を付けて保存で保存失敗(処理が異常終了)した時の
                    // (orgファイルの下準備失敗の場合は保存先ファイルが作られないので)エラー回避のための処理
                    JALLETORUtility.FileDelete(batchScriptPath);
                }
            }

            // Reached only after ExecuteSaveConvert was called; the caller then leaves its dialog
            // loop.
            return true;
        }

        /// <summary>
        /// 上書きされるファイルが存在するかどうかの確認.
        /// </summary>
        /// <param name="dstFilePathArray">保存先ファイルパス.</param>
        /// <param name="existFilePathArray">上書きされるファイルパス.</param>
        /// <returns>上書きされるファイルが存在するかどうか.</returns>
        private bool ExistsOverwriteFile(string[] dstFilePathArray, out string[] existFilePathArray)
        {
            // Collects the given paths that already exist, in input order; when none exist the out
            // array is empty and the result is false.
            List<string> checkFilePathList = new List<string>();
            Array.ForEach(dstFilePathArray, f =>
            {
                if (JALLETORUtility.FileExists(f))
                {
                    checkFilePathList.Add(f);
                }
            });

            existFilePathArray = checkFilePathList.ToArray();
            return existFilePathArray.Length != 0;
        }

        /// <summary>
        /// 保存変換実行.
        /// </summary>
        /// <param name="param">保存上新規画像へ渡す保存引数情報</param>
        /// <param name="batchScriptPath">バッチスクリプトファイルパス</param>
        /// <param name="saveFilePath">保存先ファイルパス</param>
        /// <returns>処理の成否</returns>
        private bool ExecuteSaveConvert(DSFBatchSaveParameter param, string batchScriptPath, string saveFilePath)
        {
            // Stops thumbnail processing for the target path first, then returns the result of the
            // batch save.
            _ctrl.EventStopThumbnailProcessing.Request(saveFilePath);
            return DAPProcessUtility.ExecuteBatchSave(param, batchScriptPath);
        }
    }

    /// <summary>
    /// 動画から名前を付けて保存変換を実行する時のイベント.
    /// </summary>
    public class DAPEventSaveConvertFromMovie : IDAPRequest, IDAPRequest<DSFImage>
    {
        private DAPController _ctrl;

        /// <summary>
        /// 引数付きのコンストラクタ.
        /// </summary>
        /// <param name="ctrl">コントローラ</param>
        public DAPEventSaveConvertFromMovie(DAPController ctrl)
        {
            _ctrl = ctrl;
        }

        /// <summary>
        /// Eventを実行する時に呼出す処理.
        /// </summary>
        public void Request()
        {
            // Same entry flow as the still-image event, but with the SaveConvertFromMovie
            // operation type.
            Request(_ctrl.EventGetSaveTargetImage.Request(DAPSaveOperationType.SaveConvertFromMovie));
        }

        /// <summary>
        /// Eventを実行する時に呼出す処理.
        /// </summary>
        /// <param name="arg">保存対象画像</param>
        public void Request(DSFImage arg)
        {
            if (arg == null)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703, MessageBoxIcon.Exclamation);
                return;
            }

            DSFSaveImage saveImage = new DSFSaveImage(arg.FullName, arg.FileType);

            string initialSaveDir = string.Empty;
            // Unlike the still-image event, there is no cloud box branch here.
            if (_ctrl.IsCollectionSelected)
            {
                initialSaveDir = Settings.Default.GetOpenSaveFileDialogInitialDirectoryA();
            }
            else
            {
                initialSaveDir = Settings.Default.GetOpenSaveFileDialogInitialDirectoryX(JALLETORUtility.GetParentDirectoryPath(arg.FullName));
            }

            JalletorRect cropAreaOrigin = new JalletorRect();
            arg.GetPropertyDataWithID(196864u, out cropAreaOrigin);

            // Settings are sized from the image's full size, not from a stored rectangle.
            using (DAPSaveConvert saveConvert = new DAPSaveConvert(arg.GetImageFullSize()))
            {
                DAPMovieController ctrl = _ctrl.movieController;
                bool isHEIF = false;
                // HEIF applies only to HDR movies whose image reports a usable HEVC codec; then
                // HEIF is the only selectable type and index 0 selects it.
                if (ctrl.IsHDRMovie(arg)) {
                    isHEIF = arg.CanUseHEVCCodec;
                }

                DAPSaveDlgSettings dlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;
                var selectedIndex = dlgSettings.FileTypeSelectedIndex;
                if (isHEIF)
                {
                    saveConvert.SelectableFileTypes = new DAPSaveFileType[]
                    {
						DAPSaveFileType.HEIF
                    };
                    selectedIndex = 0;
                }
                else
                {
                    saveConvert.SelectableFileTypes = new DAPSaveFileType[]
                    {
						DAPSaveFileType.ExifJPEG,
						DAPSaveFileType.ExifTIFF8,
						DAPSaveFileType.TIFF16,
						DAPSaveFileType.ExifTIFF8AndExifJPEG,
						DAPSaveFileType.TIFF16AndExifJPEG
                    };
                    // The remembered back index has to lie in 0..4, because it indexes the
                    // five-entry list two lines down.
                    selectedIndex = dlgSettings.FileTypeSelectedBackIndex;
                }

                string fileFilter = saveConvert.SelectableFileFilter;
                saveConvert.SelectedFileType = saveConvert.SelectableFileTypes[(int)selectedIndex];

                while (true)
                {
                    // The frame position is read on every pass, so a retry picks up the movie's
                    // current frame.
                    ulong currentFrame = ctrl.CurrentFrame;
                    ulong numberOfFrames = ctrl.NumbefOfFrames;

                    string maxFrameString = numberOfFrames.ToString();
                    // Zero-pads the frame number to the digit count of the total: with 1200 frames
                    // and frame 37 the format is {0:D4}, giving 0037.
                    string frameText = string.Format(@"{0:D" + maxFrameString.Length + "}", currentFrame);

                    string name = Path.GetFileNameWithoutExtension(arg.Name);
                    string ext = Path.GetExtension(arg.Name);
                    // For clip.MOV at frame 37 of 1200 this gives clip_0037.MOV, and the dialog is
                    // offered clip_0037 once the extension is stripped.
                    string fileName = name + "_" + frameText + ext;

                    using (DAPSaveFileDialog dlg = new DAPSaveFileDialog(_ctrl, DAPStrings.Properties.Resources.LOCAL0773, initialSaveDir, string.Empty, Path.GetFileNameWithoutExtension(fileName), false, fileFilter, selectedIndex, saveConvert))
                    {
                        try
                        {
                            dlg.NotifyFileTypeSelectedIndexChanged += new Action<int>(saveConvert.ChangeSaveFileType);
                            if (dlg.ShowDialog(View.DAPMainWindow.Instance) != DialogResult.OK)
                            {
                                break;
                            }

                            saveConvert.SaveDlgOutputSettings();

                            string dstFilePath = dlg.GetSelectedFilePath();
                            if (JALLETORExtension.IsNullOrEmpty(dstFilePath))
                            {
                                continue;
                            }

                            // The dialog index is mapped through SelectableFileTypes to the enum's
                            // numeric value, so with the HEIF-only list index 0 yields the HEIF
                            // value rather than 0.
                            int dstFileExtIndex = (int)saveConvert.SelectableFileTypes[dlg.SelectedExtIndex];

                            // Each failed check below sets result to false, and the loop then
                            // reopens the dialog instead of writing.
                            bool result = true;
                            // 保存ダイアログ上で入力されたフォルダを保存(名前を付けて保存)
                            if (_ctrl.IsCollectionSelected)
                            {
                                Settings.Default.SetOpenSaveFileDialogInitialDirectoryA(dstFilePath);
                            }
                            else
                            {
                                Settings.Default.SetOpenSaveFileDialogInitialDirectoryX(dstFilePath);
                            }

                            // 出力先フォルダのアクセス権をチェック
                            if (!JALLETORUtility.CanWriteFile(JALLETORUtility.GetParentDirectoryPath(dstFilePath)))
                            {
                                // The folder is not writable: warn and mark the attempt as failed.
                                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0706, MessageBoxIcon.Exclamation);
                                result = false;
                            }

                            string[] dstFilePathArray = null;
                            JalletorImageType[] dstFileExtTypeArray = null;
                            // Produces parallel arrays with one path and one image type per output
                            // for the chosen format.
                            DSFUtility.GetFilePathTypeArray(dstFilePath, dstFileExtIndex, out dstFilePathArray, out dstFileExtTypeArray);

                            string[] existFilePathArray = null;
                            if (ExistsOverwriteFile(dstFilePathArray, out existFilePathArray))
                            {
                                foreach (string existFile in existFilePathArray)
                                {
                                    // Every existing file is asked about in turn; after one
                                    // Cancel, result stays false for the rest because &= cannot
                                    // set it back.
                                    result &= DAPMessageBox.Show(
                                        string.Format(DAPStrings.Properties.Resources.LOCAL0873, Path.GetFileName(existFile)),
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK;
                                    if (!result)
                                    {
                                        result = false;
                                    }
                                }
                            }

                            if (!result)
                            {
                                continue;
                            }

                            // One output for each path and type pair; both arrays are indexed
                            // together, so they must have the same length.
                            for (int i = 0; i < dstFilePathArray.Length; ++i)
                            {
                                var filename = dstFilePathArray[i];
                                var type = dstFileExtTypeArray[i];
                                var header = IntPtr.Zero;
                                var frame = IntPtr.Zero; 
                                var footer = IntPtr.Zero;
                                try
                                {
                                    // Only when the movie controller produces the buffers is the
                                    // convert event raised with the frame and footer buffers, the
                                    // output path, the type and the shared settings.
                                    if (ctrl.CreateImageData(type, out header, out frame, out footer))
                                    {
                                        _ctrl.EventExecuteMovieConvert.Request(frame, footer, 
                                                                   filename, type, saveConvert);
                                    }
                                }
                                finally
                                {
                                    // Runs for every pair, whether buffer creation succeeded,
                                    // failed or the convert event threw, and passes on the
                                    // pointers that the out parameters returned.
                                    ctrl.ReleaseImageData(header, frame, footer);
                                }
                            }

                            // After every output has been attempted the loop ends; a pair whose
                            // buffers were not created is not retried.
                            break;
                        }
                        finally
                        {
                            dlg.NotifyFileTypeSelectedIndexChanged -= new Action<int>(saveConvert.ChangeSaveFileType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DSFBatchSaveParameterの生成.
        /// </summary>
        /// <param name="image">保存元画像</param>
        /// <param name="saveImage">保存先画像</param>
        /// <param name="dstFilePath">保存先、ファイルパス</param>
        /// <param name="dstFileExtIndex">保存先、ファイル形式</param>
        /// <param name="quarity">JPEG画質</param>
        /// <param name="resolution">解像度(DPI)</param>
        /// <param name="changeImageSize">画像サイズを変更するか</param>
        /// <param name="convertSize">画像サイズ</param>
        /// <param name="checkFixSize">縦横比を固定するか</param>
        /// <param name="checkICCProfile">ICCプロファイルを埋め込むか</param>
        /// <param name="exifInfoLevel">保存Exif情報レベル</param>
        /// <returns>保存用引数</returns>
        private DSFBatchSaveParameter CreateBatchParam(DSFImage image, DSFSaveImage saveImage
            , string dstFilePath, int dstFileExtIndex
            , uint quarity, uint resolution
            , bool changeImageSize, System.Drawing.Size convertSize
            , bool checkFixSize, bool checkICCProfile, DAPSaveExifInfoLevel exifInfoLevel)
        {
            // Same mapping as the still-image version, but without HEIF or upscaling; an index of
            // 5 or more leaves ImageType at its default.
            DSFBatchSaveParameter param = new DSFBatchSaveParameter();
            param.IsSaveConvert = true;
            param.SaveConvertFileName = Path.GetFileName(dstFilePath);
            param.SaveImageInfos = new[] { new Tuple<DSFImage, DSFSaveImage>(image, saveImage) };
            param.SelectOutputFolder = true;
            param.OutputFolderPath = JALLETORUtility.GetParentDirectoryPath(dstFilePath);

            switch (dstFileExtIndex)
            {
                case 0: // Exif JPEG
                    param.ImageType = JalletorImageType.kJalletorDImageJPG;
                    break;
                case 1: // Exif TIFF 8bit
                    param.ImageType = JalletorImageType.kJalletorTiff;
                    break;
                case 2: // TIFF 16bit
                    param.ImageType = JalletorImageType.kJalletorTiff16bit;
                    break;
                case 3: // TIFF 8bit + Exif JPEG
                    param.ImageType = JalletorImageType.kJalletorDImageJPG;
                    param.ImageTypeSub = JalletorImageType.kJalletorTiff;
                    break;
                case 4: // TIFF 16bit + Exif JPEG
                    param.ImageType = JalletorImageType.kJalletorDImageJPG;
                    param.ImageTypeSub = JalletorImageType.kJalletorTiff16bit;
                    break;
            }

            // JPEG quality applies only to indexes 0, 3 and 4, the formats that include a JPEG.
            if (dstFileExtIndex == 0 // Exif JPEG
                || 3 <= dstFileExtIndex && dstFileExtIndex <= 4) // TIFF + Exif JPEG
            {
                param.JPEGQuality = (uint)quarity;
            }
            param.ImageResolution = resolution;
            param.IsChangeImageSize = changeImageSize;
            param.OutputImageSize = new System.Drawing.Size(convertSize.Width, convertSize.Height);
            param.FixedAspect = checkFixSize;
            param.ICCProfile = checkICCProfile;
            param.RecipeName = string.Empty;
            param.SaveExifInfoLevel = (JalletorSaveExifInfoLevel)exifInfoLevel;
            param.PrefixString = string.Empty;
            param.SequenceNumberString = string.Empty;
            param.AddtionalString = string.Empty;

            return param;
        }

        /// <summary>
        /// 上書きされるファイルが存在するかどうかの確認.
        /// </summary>
        /// <param name="dstFilePathArray">保存先ファイルパス.</param>
        /// <param name="existFilePathArray">上書きされるファイルパス.</param>
        /// <returns>上書きされるファイルが存在するかどうか.</returns>
        private bool ExistsOverwriteFile(string[] dstFilePathArray, out string[] existFilePathArray)
        {
            // Same existence check as in the still-image event: existing paths in input order,
            // false when none exist.
            List<string> checkFilePathList = new List<string>();
            Array.ForEach(dstFilePathArray, f =>
            {
                if (JALLETORUtility.FileExists(f))
                {
                    checkFilePathList.Add(f);
                }
            });

            existFilePathArray = checkFilePathList.ToArray();
            return existFilePathArray.Length != 0;
        }
    }

    /// <summary>
    /// RAW動画を変換保存する時のイベント.
    /// </summary>
    public class DAPEventSaveRawMovie : IDAPRequest, IDAPRequest<DSFImage[]>
    {
        private DAPController _ctrl;

        /// <summary>
        /// 引数付きのコンストラクタ.
        /// </summary>
        /// <param name="ctrl">コントローラ</param>
        public DAPEventSaveRawMovie(DAPController ctrl)
        {
            _ctrl = ctrl;
        }

        /// <summary>
        /// Eventを実行する時に呼出す処理.
        /// </summary>
        public void Request()
        {
            // Asks for the whole list of save targets with the SaveRawMovie operation type.
            Request(_ctrl.EventGetSaveTargetImageList.Request(DAPSaveOperationType.SaveRawMovie));
        }

        /// <summary>
        /// Eventを実行する時に呼出す処理.
        /// </summary>
        /// <param name="arg">保存対象画像</param>
        public void Request(DSFImage[] arg)
        {
            // A null or empty list gets the same warning as a missing target.
            if (arg == null || arg.Length == 0)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703, MessageBoxIcon.Exclamation);
                return;
            }

            // The RAW movie check looks at the first element only.
            if (!arg[0].IsRawMovieFile)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703, MessageBoxIcon.Exclamation);
                return;
            }

            // The whole list is handed to DAPSaveRawMovieSettingDlg; this method acts only on the
            // dialog's result.
            using (DAPSaveRawMovieSettingDlg dlg = new DAPSaveRawMovieSettingDlg(_ctrl, arg))
            {
                // The folder and bookmark trees are refreshed only when the dialog returns OK and
                // the stored save settings have IsCreateSubFolder set.
                if (dlg.ShowDialog(View.DAPMainWindow.Instance) == DialogResult.OK
                    && DAPLayoutManager.Instance.SaveDlgSettings.IsCreateSubFolder)
                {
                    _ctrl.EventRefreshFolderTree.Request();
                    _ctrl.EventRefreshBookmarkTree.Request();
                }
            }
        }
    }
}
