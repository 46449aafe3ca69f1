/*
 * Exports frames of a RAW movie as still images through the batch-save pipeline. The constructor
 * takes the first image, reads its movie info and selects the current frame. The Load handler
 * restores saved settings and limits the file-type choices. The frame sub-dialog and the output
 * controls feed selectedIndex, selectedCount and the file type, which CreateExample uses to
 * preview file names. The execute button builds a DSFBatchSaveParameter, validates it (which also
 * creates the output folder), and has DAPProcessUtility write and run a script.
 * AddFileToBatchScript is handed over as the delegate and adds one script entry per selected
 * frame, each with its own recipe.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using DSFImage = Selnevel.Jalletor.Dsf.Image.DSFImage;
using DSFSaveImage = Selnevel.Jalletor.Dsf.Image.DSFSaveImage;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary> 静止画保存ダイアログ。 </summary>
    public partial class DAPSaveRawMovieSettingDlg
        : DAPDialog
    {
        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        public DAPSaveRawMovieSettingDlg( DAPController ctrl, Dsf.Image.DSFImage[] arg )
            : base()
        {
            // Only arg[0] is used. With a null or empty arg the method returns before
            // InitializeComponent, SetText and SetLabelSize, and saveImageInfos stays the empty
            // array set by its field initializer.
            mainController = ctrl;

            if( arg == null || arg.Length < 1 ) return;

            var image  = arg[ 0 ];
            // The single pair is what CreateBatchParameter passes on as SaveImageInfos and what
            // ValidateOutputFilePath iterates. The DSFSaveImage is built from the image's own path
            // and file type.
            this.saveImageInfos = new Tuple<DSFImage, DSFSaveImage>[] {
                Tuple.Create( image, new DSFSaveImage( image.FullName, image.FileType ) ),
            };
            // If this read fails, selectedIndex and selectedCount keep their default of 0.
            // AddFileToBatchScript loops selectedCount times, so it would then add no frames.
            uint jalletorCode = image.GetPropertyDataWithID( (uint)PropertyID.RawMovieInfo, out this.rawMovieInfo );
            if( DPPMWare.IsOK( jalletorCode ) ) {
                this.selectedIndex = this.rawMovieInfo.currentIndex;
                this.selectedCount = 1; // 初期設定では nIndex のみ選択されているものとする
            }
            // This second movie struct is used only to pass pointIN and pointOUT to the
            // sub-dialog.
            jalletorCode = image.GetPropertyDataWithID( (uint)PropertyID.RawMovieRawMovieInfo, out this.rawMovieRawMovieInfo );

            // This must follow the field setup above: SetText reads saveImageInfos[0] and
            // selectedCount into the freshly created controls, and SetLabelSize sizes labels from
            // the text SetText has just written.
            InitializeComponent();
            this.SetText();
            this.SetLabelSize();
        }


        /// <summary> ダイアログが表示直前イベント </summary>
        private void DAPSaveRawMovieSettingDlg_Load( object sender, EventArgs e )
        {
            // Sets OriginalSize and the first file-name preview before the file-type list is
            // restricted below.
            LoadSaveDlgSettings();

            // Refreshes the preview whenever the user picks another file type, because the
            // extensions and the number of names shown depend on it.
            outputSettingsControl.NotifyFileTypeComboBoxSelectedIndexChanged += () => {
                exampleTextBox.Text = CreateExample();
            };

            // 動画：HDR動画は HEIFを強制する
            Dsf.Image.DSFImage image = this.saveImageInfos[ 0 ].Item1;
            // The control restores its own saved state first, so the SetSelectableFileTypes call
            // below can override the saved file type.
            outputSettingsControl.LoadSaveDlgSettings();
            // The order here matches the six-entry extension table in CreateExample, which is
            // indexed by the enum value.
            var    types = new DAPSaveFileType[] {
                DAPSaveFileType.ExifJPEG,
                DAPSaveFileType.ExifTIFF8,
                DAPSaveFileType.TIFF16,
                DAPSaveFileType.ExifTIFF8AndExifJPEG,
                DAPSaveFileType.TIFF16AndExifJPEG,
                DAPSaveFileType.HEIF,
            };
            var    layoutManager = DAPLayoutManager.Instance;
            DAPSaveDlgSettings setting = layoutManager.SaveDlgSettings;
            // The saved index is cast straight to the enum, so it relies on the index and enum
            // values staying aligned.
            var    fileType  = (DAPSaveFileType)setting.FileTypeSelectedIndex;
            // HEIF is offered, and forced as the selection, only when the image has HDR process
            // mode 1 and can use the HEVC codec. In that case the saved index is ignored.
            if( image.HDRProcessMode == 1u &&
                image.CanUseHEVCCodec ) {
                fileType = DAPSaveFileType.HEIF;
            } else {
                // Otherwise HEIF is removed from the list, and the separately stored back index
                // supplies the initial selection.
                types = new DAPSaveFileType[] {
                    DAPSaveFileType.ExifJPEG,
                    DAPSaveFileType.ExifTIFF8,
                    DAPSaveFileType.TIFF16,
                    DAPSaveFileType.ExifTIFF8AndExifJPEG,
                    DAPSaveFileType.TIFF16AndExifJPEG,
                };
                fileType = (DAPSaveFileType)setting.FileTypeSelectedBackIndex;
            }
            outputSettingsControl.SetSelectableFileTypes( types, fileType );
        }

        /// <summary>
        /// Hands the sub-dialog the frame count, the current frame, the stored ranges and the
        /// IN/OUT points. Only OK copies the results back. Cancel leaves the selection, the
        /// frame-count box and the preview unchanged.
        /// </summary>
        private void openSubDlgButton_Click( object sender, EventArgs e )
        {
            using( var subDlg = new DAPSaveRawMovieSettingSubDlg() ) {
                subDlg.NumberOfFrames = this.rawMovieInfo.frameCount;
                subDlg.CurrentIndex   = this.rawMovieInfo.currentIndex;
                subDlg.BackwardRange  = this.backwardRange;
                subDlg.ForwardRange   = this.forwardRange;
                subDlg.PointIN        = this.rawMovieRawMovieInfo.pointIN;
                subDlg.PointOUT       = this.rawMovieRawMovieInfo.pointOUT;
                subDlg.IsUseRange     = this.isUseRange;
                if( subDlg.ShowDialog( this ) == DialogResult.OK ) {
                    this.backwardRange = subDlg.BackwardRange;
                    this.forwardRange = subDlg.ForwardRange;
                    this.isUseRange = subDlg.IsUseRange;
                    this.selectedIndex = subDlg.SelectedIndex;
                    this.selectedCount = subDlg.SelectedCount;
                    // The frame-count box and the preview are refreshed here because both depend
                    // on selectedIndex and selectedCount.
                    numberOfFramesTextBox.Text = this.selectedCount.ToString();
                    this.exampleTextBox.Text = CreateExample();
                }
            }
        }

        /// <summary> 出力先フォルダ選択ボタンのクリック時の処理です。 </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectFolderButton_Click( object sender, EventArgs e )
        {
            // The browser opens at the current path, and the text box changes only on OK. The box
            // is read-only, so this button is the only way to edit it.
            using( var dialog = new FolderBrowserDialog() ) {
                dialog.SelectedPath = outputFolderPathTextBox.Text;
                if( dialog.ShowDialog( this ) == DialogResult.OK ) {
                    outputFolderPathTextBox.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The order matters. Validation runs before any script exists, and it also creates the
        /// output folder. The script is then created and run. The finally block either keeps the
        /// result or deletes the script.
        /// </summary>
        private void executeButton_Click( object sender, EventArgs e )
        {
            // バッチ保存設定を作成
            var param = CreateBatchParameter();

            // バッチ保存関連の設定値検証
            if( !ValidateBatchSaveSettings( param ) ) return;

            // Starts empty so the finally block has a value to pass even when script creation
            // fails or returns early.
            string batchScriptPath = string.Empty;
            bool isBatchProcessSucceeded = false;

            // The temp folder is cleaned only when no batch process is running, so that a running
            // batch is not disturbed.
            try {
                if( !DAPProcessUtility.IsBatchProcessRunning() )
                    DAPProcessUtility.CleanupBatchTempFolder();

                // バッチスクリプトファイル作成
                bool containSameName = false;
                uint ret             = DAPProcessUtility.CreateBatchScriptSaveBatch( param, out batchScriptPath, out containSameName );
                // On an error result or a name clash, the method returns early. The finally block
                // still runs with isBatchProcessSucceeded false and deletes the script file.
                if( DPPMWare.IsError( ret ) ) {
                    DAPMessageBox.ShowWarningSaveFileOrScript( ret );
                    return;
                }

                // This flag is raised by script creation when generated output names collide.
                // Saving is refused rather than overwriting.
                if( containSameName ) {
                    DAPMessageBox.Show( Resources.LOCAL0700, MessageBoxIcon.Warning );
                    return;
                }

                // バッチスクリプト実行
                isBatchProcessSucceeded = DAPProcessUtility.ExecuteBatchSave( param, batchScriptPath );
            }
            finally {
                // Settings are persisted only after a successful run. Setting DialogResult closes
                // the modal dialog with OK.
                if( isBatchProcessSucceeded ) {
                    SaveDlgSettings( param.SaveImageInfos.Length );
                    outputSettingsControl.SaveDlgSettings();

                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else {
                    // キャンセル・エラー発生時はバッチスクリプトファイルを削除する
                    //ファイル削除
                    JALLETORUtility.FileDelete( batchScriptPath );
                }
            }
        }

        /// <summary> キャンセルボタンのクリック時の処理です。 </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click( object sender, EventArgs e )
        {
            // This also backs the form's CancelButton, so Esc takes the same path.
            DialogResult = DialogResult.Cancel;
        }
        

        // 多言語
        private void SetText()
        {
            // ウィンドウタイトル
            this.Text = Resources.LOCAL1530;

            // 出力範囲
            outputRangeGroupBox.Text = Resources.LOCAL1531;

            // Assumes saveImageInfos is non-empty, which the constructor guarantees once it
            // reaches this call.
            Dsf.Image.DSFImage image = this.saveImageInfos[ 0 ].Item1;

            numberOfFramesTextBox.Text = this.selectedCount.ToString();
            numberOfFramesLabel.Text   = Resources.LOCAL1576;
            openSubDlgButton.Text      = Resources.LOCAL1577_E;
            notificationLabel.Text     = Resources.LOCAL1578;

            outputFolderGroupBox.Text          = Resources.LOCAL1534;  // 出力先フォルダ
            outputFolderLabel.Text             = Resources.LOCAL1535_C;  // ベースフォルダ
            // The default output location is the folder that contains the movie file.
            // CreateBatchParameter later adds a per-movie subfolder under it.
            outputFolderPathTextBox.Text       = Path.GetDirectoryName( image.FullName );
            selectFolderButton.Text            = Resources.LOCAL0303_E; // 参照(&B)...
            exampleTitleLabel.Text             = Resources.LOCAL0485_C;    // 控え区画ラベルの文字列を設定
            // Left empty here. The Load handler fills it through LoadSaveDlgSettings.
            exampleTextBox.Text                = string.Empty;
            executeButton.Text = Resources.LOCAL0013; // 実行ボタン
            cancelButton.Text = Resources.LOCAL0003; // キャンセルボタン
        }

        /// <summary>
        /// Must run after SetText, because the right-adjusted label and the output control size
        /// themselves from their current text.
        /// </summary>
        public void SetLabelSize()
        {
            exampleTitleLabel.UpdateRightAdjustSize();
            outputSettingsControl.UpdateControlSize();
        }



        /// <summary>
        /// 保存時のファイル名を作成する
        /// </summary>
        /// <returns>保存時のファイル名</returns>
        private string CreateExample()
        {
            // The result stays empty if an exception is thrown below. The finally block then
            // blanks the title label, and the exception still propagates.
            var result = string.Empty;
            try {
                var originalFileName = Path.GetFileNameWithoutExtension( this.saveImageInfos[ 0 ].Item1.FullName );
                // The width is the digit count of frameCount. With 120 frames the format is
                // "{0:D3}", so frame 7 becomes "007".
                var format           = "{0:D" + this.rawMovieInfo.frameCount.ToString().Length + "}";

                var fileType = this.outputSettingsControl.FileType;
                // Combined types write two files for the same frame. The preview shows the JPEG
                // name first, then the TIFF name, both with the same number.
                if( fileType == DAPSaveFileType.ExifTIFF8AndExifJPEG ||
                    fileType == DAPSaveFileType.TIFF16AndExifJPEG ) {
                    var ext = JALLETORConst.JpgExtension;
                    result  = CreateExampleFileName( originalFileName, format, this.selectedIndex, ext );
                    ext     = (fileType == DAPSaveFileType.ExifTIFF8AndExifJPEG)
                                ? JALLETORConst.Tiff8Extension
                                : JALLETORConst.Tiff16Extension;
                    result += ", ";
                    result += CreateExampleFileName( originalFileName, format, this.selectedIndex, ext );
                }
                else {
                    // Indexed by the file type's enum value. The two combined types map to JPEG
                    // here, but they are already handled by the branch above.
                    var ext = new string[] {
                        JALLETORConst.JpgExtension,
                        JALLETORConst.Tiff8Extension,
                        JALLETORConst.Tiff16Extension,
                        JALLETORConst.JpgExtension,
                        JALLETORConst.JpgExtension,
                        JALLETORConst.HEIFExtension,
                    }[(int)fileType];
                    result = CreateExampleFileName( originalFileName, format, this.selectedIndex, ext );
                    // When more than one frame is selected, the following frame's name is appended
                    // as a sample of the numbering. For "clip" at index 7, the preview shows
                    // clip_007 and clip_008 with the chosen extension.
                    if( 1 < this.selectedCount ) {
                        result += ", ";
                        result += CreateExampleFileName( originalFileName, format, this.selectedIndex + 1, ext );
                    }
                }

                return result;
            }
            finally {
                // Hides the title when there is nothing to preview, so no label is left next to an
                // empty box.
                exampleTitleLabel.Text = result.IsNullOrEmpty() ? string.Empty : Resources.LOCAL0485_C;
            }
        }

        /// <summary>
        /// 保存時のファイル名を作成する
        /// </summary>
        /// <param name="originalFileName">元となるファイル名</param>
        /// <param name="format">連番整形時に使用するフォーマット文字列</param>
        /// <param name="number">ファイル番号</param>
        /// <param name="extension">拡張子</param>
        /// <returns>保存時のファイル名</returns>
        private string CreateExampleFileName( string originalFileName, string format, ulong number, string extension )
        {
            // Joins the base name, an underscore, the zero-padded number and the extension. For
            // example, "clip", "{0:D3}" and 7 give "clip_007" followed by the extension.
            return originalFileName + "_" + string.Format( format, number ) +
                   extension;
        }

        /// <summary> 一括保存パラメータの設定 </summary>
        /// <returns>一括保存パラメータインスタンス</returns>
        private DSFBatchSaveParameter CreateBatchParameter()
        {
            // パラメーターセットをバッチ設定インスタンスへ
            DSFBatchSaveParameter param = new DSFBatchSaveParameter();

            // The parameter is rebuilt on every execute click from the current control values, and
            // nothing is cached between clicks.
            param.SaveOnlyRAW = false;

            param.SaveImageInfos = this.saveImageInfos;

            // オンカメラ設定．選択保存とその出力先フォルダ
            param.SelectOutputFolder = true;
            // Output goes to a new folder named after the movie inside the chosen folder. If
            // "clip" exists, the name becomes "clip_2", then "clip_3", and so on. Counter starts
            // at 1 and is incremented before the first suffix, so "clip_1" is never used.
            string selectedFolderPath = outputFolderPathTextBox.Text; // 選択したフォルダ
            string movieName = Path.GetFileNameWithoutExtension( this.saveImageInfos[ 0 ].Item1.FullName );
            string baseFolderPath = Path.Combine( selectedFolderPath, movieName );
            int counter = 1;
            while( Directory.Exists( baseFolderPath ) ) {
                counter++;
                baseFolderPath = Path.Combine( selectedFolderPath, movieName + "_" + counter );
            }
            // This folder is only named here. ValidateOutputFilePath creates it through
            // CreateOutputFolder.
            param.OutputFolderPath = baseFolderPath;

            param.CreateSubFolder = false;

            // 保存の設定
            switch( this.outputSettingsControl.FileType ) {
                case DAPSaveFileType.ExifJPEG:
                    param.ImageType = JalletorImageType.kImageType_JPEG;
                    break;
                case DAPSaveFileType.ExifTIFF8:
                    param.ImageType = JalletorImageType.kImageType_TIFF8;
                    break;
                case DAPSaveFileType.TIFF16:
                    param.ImageType = JalletorImageType.kImageType_TIFF16;
                    break;
                case DAPSaveFileType.ExifTIFF8AndExifJPEG:
                    param.ImageType    = JalletorImageType.kImageType_JPEG;
                    param.ImageTypeSub = JalletorImageType.kImageType_TIFF8;
                    break;
                case DAPSaveFileType.TIFF16AndExifJPEG:
                    param.ImageType    = JalletorImageType.kImageType_JPEG;
                    param.ImageTypeSub = JalletorImageType.kImageType_TIFF16;
                    break;
                case DAPSaveFileType.HEIF:
                    param.ImageType = JalletorImageType.kImageType_HEIF;
                    break;
            }

            // Quality is copied only when a JPEG is among the outputs.
            if( this.outputSettingsControl.FileType == DAPSaveFileType.ExifJPEG ||
                this.outputSettingsControl.FileType == DAPSaveFileType.ExifTIFF8AndExifJPEG ||
                this.outputSettingsControl.FileType == DAPSaveFileType.TIFF16AndExifJPEG ) {
                param.JPEGQuality = (uint)this.outputSettingsControl.Quality;    // JPEG画質ＳＥＴ
            }

            param.ImageResolution = (uint)this.outputSettingsControl.ConvertResolution;   // 解像度

            param.IsChangeImageSize                                    = this.outputSettingsControl.ChangeImageSize;
            param.OutputImageSize                                      = new Size( this.outputSettingsControl.ConvertSize.Width, this.outputSettingsControl.ConvertSize.Height );
            param.FixedAspect    = this.outputSettingsControl.CheckFixSize;
            param.ICCProfile     = this.outputSettingsControl.CheckICCProfile;
            param.RecipeName     = this.outputSettingsControl.CheckRecipe ? this.outputSettingsControl.RecipeFilePath : string.Empty;
            param.SaveExifInfoLevel = (JalletorSaveExifInfoLevel)this.outputSettingsControl.SaveExifInfoLevel;
            // The prefix and SequenceNumberString drive the generated names.
            // ValidateOutputFilePath parses SequenceNumberString as its starting sequence number.
            param.PrefixString    = movieName + "_";
            param.SequenceNumberString = this.rawMovieInfo.frameCount.ToString();
            param.AddtionalString = string.Empty;

            // ファイル追加処理デリゲート
            param.AddFileToBatchScriptDelegate = AddFileToBatchScript;

            return param;
        }

        /// <summary> バッチ保存設定の値検証. </summary>
        private bool ValidateBatchSaveSettings( DSFBatchSaveParameter param )
        {
            // Path checks come first and create the output folder. The recipe check follows, so a
            // missing recipe is reported after the folder already exists.
            if( !ValidateOutputFilePath( param ) ) return false;
            if( !ValidateApplyRecipeFile() ) return false;

            return true;
        }

        /// <summary> 出力パスの検証. </summary>
        private bool ValidateOutputFilePath( DSFBatchSaveParameter param )
        {
            var outputFilePathsList = new List<string[]>();
            var outputFolderPathList = new List<string>();
            var outputFileNameList = new List<string>();

            // If parsing fails, the number stays 0. Otherwise the frame count string becomes the
            // number used for the first image's names.
            int sequenceNumber = 0; // 連番
            int.TryParse( param.SequenceNumberString, out sequenceNumber );

            foreach( var saveImageInfo in param.SaveImageInfos ) {
                // Entries without a DSFSaveImage are skipped, and so is their sequence number.
                if( saveImageInfo.Item2 == null ) continue;
                var    srcFilePath      = saveImageInfo.Item2.FilePath;
                string parentFolderPath = param.OutputFolderPath;
                // The sequence number rises by one per image. Here there is one image, so only one
                // set of names is checked.
                var    outputFileNames  = DAPProcessUtility.CreateConvertedFileNames( srcFilePath, sequenceNumber++, param );
                int outputFileNameCount = outputFileNames.Length;
                var    outputFilePaths  = new string[outputFileNameCount];

                for( int i = 0; i < outputFileNameCount; i++ ) {
                    var fileTypeFolderPath = parentFolderPath;
                    outputFilePaths[ i ] = Path.Combine( fileTypeFolderPath, outputFileNames[ i ] );

                    // 重複チェック
                    if( !outputFolderPathList.Exists( path => path == fileTypeFolderPath ) ) {
                        outputFolderPathList.Add( fileTypeFolderPath );
                    }
                }

                outputFilePathsList.Add( outputFilePaths );

                // Only the first generated name of each image is checked for invalid or reserved
                // names, and each distinct name once.
                if( !outputFileNameList.Exists( name => name == outputFileNames[ 0 ] ) ) {
                    outputFileNameList.Add( outputFileNames[ 0 ] );
                }
            }

            // 指定した保存先フォルダの作成
            if( !CreateOutputFolder( outputFolderPathList ) ) return false;

            // 保存先フォルダへの書き込み権限チェック
            if( !ValidateOutputFolderWritable( outputFolderPathList ) ) return false;

            // フォルダ名およびファイル名として無効な文字列かどうかチェック
            if( !ValidateFolderOrFileName( outputFileNameList ) ) return false;

            // パス長チェック
            if( !ValidateFilePathLength( outputFilePathsList ) ) return false;

            return true;
        }

        /// <summary> フォルダ名およびファイル名として無効な文字列かどうかの検証. </summary>
        private bool ValidateFolderOrFileName( IEnumerable<string> targetNames )
        {
            // Stops at the first bad name with a single warning. Null or empty names are skipped
            // and are not treated as errors.
            foreach( var name in targetNames ) {
                if( name.IsNullOrEmpty() ) continue;
                if( name.StartsWithDot() || name.StartsWithSpace() ) {
                    DAPMessageBox.Show( Resources.LOCAL1048, MessageBoxIcon.Warning );
                    return false;
                }

                if( name.IsReservedName() ) {
                    DAPMessageBox.Show( Resources.LOCAL1046, MessageBoxIcon.Warning );
                    return false;
                }
            }

            return true;
        }

        /// <summary> 出力先フォルダを作成し、存在チェックを行う. </summary>
        /// <param name="outputFolderPathList">出力先フォルダパスのリスト</param>
        /// <returns>非破壊保存設定の全ての出力先フォルダが使用可能ならばtrue</returns>
        private bool CreateOutputFolder( List<string> outputFolderPathList )
        {
            try {
                // The length test runs before creation. One folder that is too deep throws, which
                // aborts the loop, shows LOCAL0875 and returns false.
                outputFolderPathList.ForEach( ( folderPath ) => {
                    if( folderPath.ExceededMaxDir() ) {
                        throw new PathTooLongException();
                    }

                    // 指定した保存先フォルダがなかったら作成
                    JALLETORUtility.CreateDirectory( folderPath );
                } );
            }
            catch( PathTooLongException ) {
                // バッチ保存スクリプトファイル保存用に保存先フォルダ以下2階層が確保されていることが分かっているので、
                // 単純に手前で止めるためのエラーメッセージ表示を行う.
                DAPMessageBox.Show( Resources.LOCAL0875, MessageBoxIcon.Warning );
                return false;
            }
            catch( Exception ) {
            }

            return true;
        }

        /// <summary> 出力先フォルダへの書き込み権限チェック. </summary>
        private bool ValidateOutputFolderWritable( List<string> outputFolderPathList )
        {
            // The first folder that cannot be written stops the check with a single warning.
            foreach( var folderPath in outputFolderPathList ) {
                if( !folderPath.CanWriteFile() ) {
                    DAPMessageBox.Show( Resources.LOCAL0706, MessageBoxIcon.Warning );
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// パス長チェック
        /// </summary>
        /// <param name="outputFilePathsList">処理対象の元画像毎の出力ファイル名の配列リスト</param>
        /// <returns></returns>
        private bool ValidateFilePathLength( List<string[]> outputFilePathsList )
        {
            // The break leaves only the inner loop. The flag stays true, though, so the warning is
            // shown once no matter how many paths are too long.
            bool isExcedMaxFilePath = false;
            foreach( var outputFilePaths in outputFilePathsList ) {
                foreach( var path in outputFilePaths ) {
                    if( path.IsTooLongPath() ) {
                        isExcedMaxFilePath = true;
                        break;
                    }
                }
            }

            if( isExcedMaxFilePath ) {
                DAPMessageBox.Show(
                    Resources.LOCAL0875, MessageBoxIcon.Warning );
                return false;
            }

            return true;
        }

        /// <summary> レシピファイル適応がチェックされている場合は、レシピのファイルパスの存在チェックを行う. </summary>
        private bool ValidateApplyRecipeFile()
        {
            // The recipe path is validated only when the recipe checkbox is checked. The warning
            // shows just the file name, not the full path.
            string recipePath = outputSettingsControl.RecipeFilePath;
            if( outputSettingsControl.CheckRecipe
                && !DAPRecipeUtility.IsValidRecipeFile( recipePath ) ) {
                DAPMessageBox.Show( string.Format( Resources.LOCAL0876, Path.GetFileName( recipePath ) ),
                    MessageBoxIcon.Warning );

                return false;
            }

            return true;
        }

        private void LoadSaveDlgSettings()
        {
            // Prefers the focused image and falls back to the first entry. Its output rectangle
            // becomes OriginalSize, which the output control uses as the base for resizing.
            if( 0 < this.saveImageInfos.Length ) {
                // アクティブな画像を取得する
                var    firstInfo   = Array.Find( this.saveImageInfos, info => info != null && info.Item1 != null && info.Item1.Focused );
                if (firstInfo == null) {
                    firstInfo = this.saveImageInfos.First();
                }
                JalletorRect rect;
                firstInfo.Item1.GetPropertyDataWithID( (uint)PropertyID.OutputSize, out rect );
                outputSettingsControl.OriginalSize = rect.ConvertToRectangle().Size;
            }

            // Builds the initial preview from the constructor's selection and the restored file
            // type.
            exampleTextBox.Text = CreateExample();
        }

        private void SaveDlgSettings( int itemCount )
        {
        }


        /// <summary>バッチスクリプトへのファイル追加処理の実体</summary>
        /// <param name="script">バッチスクリプトインスタンス</param>
        /// <param name="param">一括保存パラメータ</param>
        /// <param name="srcFilePath">入力ファイルパス</param>
        /// <returns></returns>
        private UInt32 AddFileToBatchScript( DSFBatchScript script, DSFBatchSaveParameter param, String srcFilePath )
        {
            // Re-reads the movie info from the image into a local that shadows the field. Its
            // currentIndex is then rewritten for each frame.
            UInt32 ret = 0;

            Dsf.Image.DSFImage image = param.SaveImageInfos[0].Item1;
            Dsf.DPPMWare.JalletorRawMovieInfo rawMovieInfo = new JalletorRawMovieInfo();
            // 動画情報を取得する
            ret = image.GetPropertyDataWithID( (uint)PropertyID.RawMovieInfo, out rawMovieInfo );
            // A failed read returns that code before any entry is added.
            if( !DPPMWare.IsOK( ret ) ) return ret;

            // Adds selectedCount consecutive frames starting at selectedIndex. With index 10 and
            // count 3, frames 10, 11 and 12 are added.
            for ( ulong index = 0; index < this.selectedCount; index++ ) {
                ulong movieIndex = index + this.selectedIndex;

                Dsf.Image.DSFRecipe recipe = null;
                try {
                    // レシピ情報を取得し、レシピ情報の動画情報もプロパティの値を変更する
                    ret = image.GetMemoryRecipe( out recipe );
                    if ( !DPPMWare.IsOK( ret ) ) return ret;
                    rawMovieInfo.currentIndex = (uint)movieIndex;
                    ret = recipe.SetPropertyDataWithID( (uint)PropertyID.RawMovieInfo, rawMovieInfo );
                    if ( !DPPMWare.IsOK( ret ) ) return ret;

                    // The movie frame index serves as the sequence number, so the file names
                    // follow the frame numbers.
                    var fileNames = DAPProcessUtility.CreateConvertedFileNames(srcFilePath, (int)movieIndex, param);
                    // With no names generated, the method returns 2 and adds nothing for this
                    // frame or the later frames.
                    if (fileNames.Length == 0) return 2;

                    // SelectOutputFolder is always true from CreateBatchParameter, so the
                    // per-movie folder is used.
                    string baseFolderPath = param.SelectOutputFolder ? param.OutputFolderPath : srcFilePath.GetParentDirectoryPath();
                    string subFolderName = string.Empty;
                    string filePath = string.Empty;

                    subFolderName = param.ImageTypeFolderName();
                    filePath = Path.Combine( baseFolderPath, subFolderName, fileNames[ 0 ] );
                    ret = script.AddFile( srcFilePath, filePath, param.ImageType, recipe );
                    if ( DPPMWare.IsError( ret ) ) return ret;

                    // The second file goes into the sub type's folder under the same base folder,
                    // and it shares this frame's recipe.
                    if ( param.ImageTypeSub != JalletorImageType.kImageType_UnKnown && 2 <= fileNames.Length ) {
                        subFolderName = param.ImageTypeSubFolderName();
                        filePath = Path.Combine( baseFolderPath, subFolderName, fileNames[ 1 ] );
                        ret = script.AddFile( srcFilePath, filePath, param.ImageTypeSub, recipe );
                        if  ( DPPMWare.IsError( ret ) ) return ret;
                    }
                }
                finally {
                    // Runs on every iteration, including the early returns above, so each
                    // per-frame recipe is disposed before the next one is created.
                    if ( recipe != null ) {
                        recipe.Dispose();
                        recipe = null;
                    }
                }
            }


            // Holds the last AddFile result. If selectedCount is 0, it is the movie-info read
            // result.
            return ret;
        }



        //--------------------------------------------------
        // フィールド
        //--------------------------------------------------
        private Selnevel.Jalletor.Dsf.DPPMWare.JalletorRawMovieInfo rawMovieInfo;
        /// <summary>
        /// Used only to pass the IN and OUT points to the sub-dialog.
        /// </summary>
        private Selnevel.Jalletor.Dsf.DPPMWare.JalletorRawMovieInfo rawMovieRawMovieInfo;

        /// <summary>
        /// Starts empty so Length is valid before the constructor fills it. It only gets an entry
        /// when the constructor receives at least one image.
        /// </summary>
        private Tuple<DSFImage, DSFSaveImage>[] saveImageInfos = new Tuple<DSFImage, DSFSaveImage>[0];

        /// <summary>
        /// Held only between sub-dialog openings. The sub-dialog reads them back and returns
        /// updated values.
        /// </summary>
        private UInt64 backwardRange;
        private UInt64 forwardRange;
        /// <summary>
        /// The first frame and the frame count to export. The constructor and the sub-dialog set
        /// them, and CreateExample and AddFileToBatchScript read them.
        /// </summary>
        private UInt64 selectedIndex;
        private UInt64 selectedCount;
        /// <summary>
        /// Starts true and is passed to the sub-dialog the first time it opens.
        /// </summary>
        private bool isUseRange = true;
    }
}
