/*
 * Runs the modal batch-save settings dialog for a set of images. The user picks an output folder
 * with an optional subfolder per format, a naming scheme, format options through an embedded
 * settings control, and an optional program to pass results to. The constructor and Load event
 * fill the controls from DAPLayoutManager.Instance.SaveDlgSettings. Handlers on the combo box,
 * radio buttons and text boxes keep cached subfolder names and prefix/suffix pairs in step and
 * refresh a live file-name example. On either save button, the image list is narrowed by the
 * upscaling, RAW and HEIF rules, then a DSFBatchSaveParameter is built and validated, creating
 * folders on the way; a batch script is then written and run, and only on success are the settings
 * stored and the dialog closed with OK.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Batch;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _Resources = DAPStrings.Properties.Resources;
using FileType = Selnevel.Jalletor.App.Utility.DAPSaveFileType;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// Holds the images to save in saveImageInfos, plus three small caches: subfolder names per
    /// format, and a prefix/suffix pair per naming mode. The caches survive switching the combo box
    /// and radio buttons, so switching back restores what was typed before for that choice.
    /// </summary>
    public class DAPFileSaveDlg : DAPDialog
    {
        /// <summary>
        /// Sequence number used in three places: when the number box is left empty, for the
        /// constructor's padded first value, and when the stored next number would pass
        /// JALLETORConst.SaveFileSeqNoMax.
        /// </summary>
        private const int DefaultFileNo = 1;
        /// <summary>
        /// Position of the HEIF entry in createSubFolderComboBox. SetText adds that entry last, and
        /// only when HEIF saving is available, so lower indices are present in every case; they are
        /// also the only ones SaveDlgSettings records as the fallback index.
        /// </summary>
        private const int HeifFileTypeComboBoxIndex = 3;

        /// <summary>
        /// Designer component container, disposed in Dispose only when non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Lists the names of the non-null images in the order they were passed in; CreateExample
        /// reads its first one or two items as sample source names.
        /// </summary>
        private ListView targetFileNameListView;
        private GroupBox saveFolderGroupBox;
        private Button referFolderButton;
        private TextBox outputFolderPathTextBox;
        private GroupBox fileNameGroupBox;
        private GroupBox transferGroupBox;
        private DAPRightAdjustLabel exampleTitleLabel;
        private CheckBox fileNoIncrementCheckBox;
        private Label fileNoLabel;
        private DAPNumericTextBox fileNoTextBox;
        private DAPFileNameTextBox firstStringTextBox;
        private Label firstStringLabel;
        private RadioButton newFileRadioButton;
        private RadioButton originalFileRadioButton;
        private Button referFileButton;
        private TextBox imageProcessingAppPathTextBox;
        private CheckBox imageProcessingAppCheckBox;
        private Button okButton;
        private Button cancelButton;
        private RadioButton followingFolderRadioButton;
        private RadioButton originalFolderRadioButton;
        private Label additionalStringLabel;
        private DAPFileNameTextBox additionalStringTextBox;
        /// <summary>
        /// Embedded control that owns the choices CreateBatchParameter reads: file type, JPEG
        /// quality, resolution, resize, ICC, recipe, Exif level and upscaling. It loads and saves
        /// its own stored settings.
        /// </summary>
        private DAPSaveFileImageSizeControl outputSettingsControl;
        private Button saveOnlyRawButton;
        private ComboBox createSubFolderComboBox;
        private CheckBox createSubFolderCheckBox;
        private DAPFileNameTextBox subFolderNameTextBox;
        private DAPRightAdjustLabel createSubFolderLabel;
        private TextBox exampleTextBox;
        private ColumnHeader fileNameColumns;

        /// <summary>
        /// Each entry pairs a source image with its save descriptor. The OK handler narrows this
        /// array (upscaling, RAW-only, HEIF filters), so a later click works on the reduced set,
        /// except that a RAW-only narrowing is undone at the start of the next click.
        /// </summary>
        private Tuple<DSFImage, DSFSaveImage>[] saveImageInfos = new Tuple<DSFImage, DSFSaveImage>[0];

        /// <summary>
        /// The list as it was before the last RAW-only narrowing, or null when none is pending.
        /// </summary>
        private Tuple<DSFImage, DSFSaveImage>[] imageInfosBeforeRawOnly;

        /// <summary>
        /// Subfolder name per output format, indexed like createSubFolderComboBox: 0 ExifJpeg, 1
        /// ExifTiff, 2 Tiff, 3 Heif, matching the settings fields they load from and save to.
        /// subFolderNameTextBox shows only the slot of the selected index.
        /// </summary>
        private readonly string[] fileTypeSubFolderNames = new string[4];

        /// <summary>
        /// Prefix ([0]) and suffix ([1]) of the original-file-name mode, kept here while the
        /// new-name mode is shown; UpdateFileNameGroup swaps them with the text boxes.
        /// </summary>
        private readonly string[] originalFileNameAdditions = new string[2];

        /// <summary>
        /// Prefix ([0]) and suffix ([1]) of the new-file-name mode, kept here while the
        /// original-name mode is shown.
        /// </summary>
        private readonly string[] newFileNameAdditions = new string[2];

        public DAPFileSaveDlg(DAPController mainController, DSFImage[] images)
        {
            // mainController must be set before SetText, which asks it whether HEIF saving is
            // available.
            this.mainController = mainController;

            // Creates the controls that SetText, SetLabelSize and everything after them touch.
            this.InitializeComponent();

            // SetText fills the combo box and selects index 0, which fires SelectedIndexChanged
            // and LoadSubFolderName while the name cache is still empty; LoadSaveDlgSettings later
            // sets the real selection and text.
            this.SetText();

            // Runs after SetText so the right-adjusted labels and the embedded control are sized
            // for the localized strings.
            this.SetLabelSize();

            // Null entries are dropped here, so every later Item1 is non-null; the list view and
            // saveImageInfos come from the same filtered array and start in the same order.
            var tmp = Array.FindAll(images, i => i != null);

            // Each pair gets a DSFSaveImage built from the image's full path and file type;
            // ValidateOutputFilePath later reads its FilePath to derive output folders and names.
            this.saveImageInfos = Array.ConvertAll(tmp, i => Tuple.Create(i, new DSFSaveImage(i.FullName, i.FileType)));

            Array.ForEach(tmp, i => this.targetFileNameListView.Items.Add(i.Name));
            // Widens the single header-less column to the longest listed name.
            this.targetFileNameListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            // Each registration ties a radio button or check box to the controls that follow its
            // checked state. The pairs are: folder path and browse button; subfolder combo box,
            // label and name box; number label, box and increment check box; program path and
            // browse button. They are registered before LoadSaveDlgSettings sets those checked
            // states.
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.followingFolderRadioButton, true,
                this.outputFolderPathTextBox, this.referFolderButton);
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.createSubFolderCheckBox, true,
                this.createSubFolderComboBox, this.createSubFolderLabel, this.subFolderNameTextBox);
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.newFileRadioButton, true,
                this.fileNoLabel, this.fileNoTextBox, this.fileNoIncrementCheckBox);
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.imageProcessingAppCheckBox, true,
                this.imageProcessingAppPathTextBox, this.referFileButton);

            this.fileNoTextBox.MaxLength = JALLETORConst.SaveFileSeqNoMaxLength;
            // The stored length limit replaces the designer's MaxLength before the default is
            // padded to it: for a limit of 4 the format is {0:D4} and the box shows 0001.
            // LoadSaveDlgSettings then overwrites this with the stored number string.
            this.fileNoTextBox.Text = string.Format("{0:D" + this.fileNoTextBox.MaxLength + "}", DefaultFileNo);

            // Must follow building saveImageInfos and the list view: it reads the images for the
            // focused image's size and builds the first file-name example from the list.
            this.LoadSaveDlgSettings();

            // The file-type choices are set in DAPFileSaveDlg_Load, which runs when the form is
            // about to be shown, after this constructor.
            this.Load += this.DAPFileSaveDlg_Load;

            // ファイル形式を変更した際にファイル名も更新
            this.outputSettingsControl.NotifyFileTypeComboBoxSelectedIndexChanged += () =>
            {
                // The example's extensions depend on the selected file type, and so, for the dual
                // formats, does its second name; the example is therefore rebuilt on each change.
                this.exampleTextBox.Text = this.CreateExample();
            };

            // The upscaling option is offered when at least one image passes
            // UpscalingUtil.isSupportedImage, and is shown disabled when none does; canDoUpscaling
            // handles a mixed set at save time.
            var uupscalingDisp = false;

            foreach (var saveImageInfosingle in saveImageInfos)
            {
                if (UpscalingUtil.isSupportedImage(saveImageInfosingle.Item1))
                {
                    uupscalingDisp = true;
                }
            }

            if (uupscalingDisp)
            {
                this.outputSettingsControl.VisibleUpscaling =
                    DAPSaveFileImageSizeControl.UpscalingDispState.enable;
            }
            else
            {
                this.outputSettingsControl.VisibleUpscaling =
                    DAPSaveFileImageSizeControl.UpscalingDispState.disable;
            }
        }

        #region イベント処理

        /// <summary>
        ///   DAPFileSaveDlg のロードが終了したときに発生します。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void DAPFileSaveDlg_Load(object sender, EventArgs e)
        {
            // HEIF choices depend on this system property, which SetText also reads when it fills
            // the subfolder combo box.
            bool showHeif = this.mainController.EventGetSystemPropertyData.Request(JalletorSystemPropertyID.DPPSYSPROP_SAVEHEIF_SETTING_AVAILABLE);
            this.outputSettingsControl.LoadSaveDlgSettings();
            // The choices are listed in the same order as the cases of CreateBatchParameter's
            // file-type switch.
            var formatList = new[] { FileType.ExifJPEG, FileType.ExifTIFF8, FileType.TIFF16, FileType.ExifTIFF8AndExifJPEG, FileType.TIFF16AndExifJPEG, FileType.HEIF, };
            var dlgSettings = DAPLayoutManager.Instance.SaveDlgSettings;
            // The stored selection index is cast directly to DAPSaveFileType, so the stored number
            // counts in that enum's order.
            var defaultFileType = (FileType)dlgSettings.FileTypeSelectedIndex;
            if (!showHeif)
            {
                // HEIFはフィルタから除外
                formatList = new[] { FileType.ExifJPEG, FileType.ExifTIFF8, FileType.TIFF16, FileType.ExifTIFF8AndExifJPEG, FileType.TIFF16AndExifJPEG, };
                // Without HEIF, the separate back index is used, so a stored HEIF choice is not
                // passed as the default when HEIF is missing from the list.
                defaultFileType = (FileType)dlgSettings.FileTypeSelectedBackIndex;
            }

            this.outputSettingsControl.SetSelectableFileTypes(formatList, defaultFileType);
        }

        /// <summary>
        ///   referFolderButton のClickハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void referFolderButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The browser opens at the folder shown now. The path text box is read-only, so
                // this dialog is the way to change it; only OK writes the choice back.
                dialog.SelectedPath = this.outputFolderPathTextBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.outputFolderPathTextBox.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        ///   createSubFolderComboBox のDropDownハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void createSubFolderComboBox_DropDown(object sender, EventArgs e)
        {
            // DropDown fires before the user picks a new entry, so the text of the still-selected
            // format is stored in its slot before SelectedIndexChanged loads the next one.
            this.SaveSubFolderName();
        }

        /// <summary>
        ///   createSubFolderComboBox のSelectedIndexChangedハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void createSubFolderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the cached name of the newly selected format.
            this.LoadSubFolderName();
        }

        /// <summary>
        ///   subFolderNameTextBox のValidatedハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void createSubFolderTextBox_Validated(object sender, EventArgs e)
        {
            // Also stores the name when focus leaves the box, which covers edits made without
            // opening the drop-down.
            this.SaveSubFolderName();
        }

        /// <summary>
        ///   originalFileRadioButton、newFileRadioButton のCheckedChangedハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void fileTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // A switch fires CheckedChanged on both buttons, the one being cleared and the one
            // being set. Acting only for the checked sender runs the swap once, and the argument
            // tells UpdateFileNameGroup which mode is now active.
            var radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.Checked)
            {
                this.UpdateFileNameGroup(radioButton == this.originalFileRadioButton);
            }
        }

        /// <summary>
        ///   firstStringTextBox、fileNoTextBox、additionalStringTextBox のTextChangedハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void FileName_TextChanged(object sender, EventArgs e)
        {
            // Any change to the prefix, number or suffix rebuilds the example text.
            this.exampleTextBox.Text = this.CreateExample();
        }

        /// <summary>
        ///   firstStringTextBox の LostFocus ハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void FileName_LostFocus(object sender, EventArgs e)
        {
            // Leading spaces are trimmed from the prefix, which starts each example name;
            // ValidateFolderOrFileName refuses names that start with a space. Setting Text fires
            // TextChanged and refreshes the example.
            var firstStringRemovedStartSpace = this.firstStringTextBox.Text.TrimStart();
            this.firstStringTextBox.Text = firstStringRemovedStartSpace;
        }

        /// <summary>
        ///   fileNoTextBox の Validated ハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void fileNoTextBox_Validated(object sender, EventArgs e)
        {
            // An emptied number box is refilled with the default, unpadded: the box reads 1, not
            // 0001, and CreateExample then pads numbers to one digit.
            if (this.fileNoTextBox.Text.IsNullOrEmpty())
            {
                this.fileNoTextBox.Text = $"{DefaultFileNo}";
            }
        }

        /// <summary>
        /// imageProcessingAppCheckBox の CheckedChanged ハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void imageForwardAppCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Visible is false while the constructor loads settings, so restoring a checked box
            // with no path does not open the picker. When the user checks the box with no program
            // chosen and leaves the picker without OK, the check is undone.
            if (this.Visible
                && this.imageProcessingAppCheckBox.Checked
                && this.imageProcessingAppPathTextBox.Text.IsNullOrEmpty()
                && this.ShowApplicationReferDialog() != DialogResult.OK)
            {
                this.imageProcessingAppCheckBox.Checked = false;
            }
        }

        /// <summary>
        ///   referFileButton の Click ハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void referFileButton_Click(object sender, EventArgs e)
        {
            // The result is not needed here; ShowApplicationReferDialog updates the path itself,
            // and only on OK.
            this.ShowApplicationReferDialog();
        }

        /// <summary>
        /// Returns true at once when upscaling is off. Otherwise, if any image fails
        /// UpscalingUtil.isSupportedImage, it asks the user: No returns false and leaves the list
        /// alone, Yes keeps only the supported images. For three images with one unsupported,
        /// answering Yes leaves two.
        /// </summary>
        private bool canDoUpscaling()
        {
            if (false == this.outputSettingsControl.CheckedUpscaling)
            {
                return true;
            }
            bool exitUnspportedFile = false;
            foreach (var saveImageInfos in this.saveImageInfos)
            {
                if (!(UpscalingUtil.isSupportedImage(saveImageInfos.Item1)))
                {
                    exitUnspportedFile = true;
                    break;
                }
            }
            if (exitUnspportedFile)
            {
                var dlgResult = DAPMessageBox.Show(Resources.LOCAL1763, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
                if (dlgResult == DialogResult.No)
                {
                    return false;
                }
                else
                {
                    // The narrowing is stored in the field, so the RAW-only filter, the HEIF
                    // checks and CreateBatchParameter see only the supported images.
                    Tuple<DSFImage, DSFSaveImage>[] tmp_array = Array.FindAll(this.saveImageInfos, info => UpscalingUtil.isSupportedImage(info.Item1));
                    this.saveImageInfos = tmp_array;
                }
            }
            return true;
        }

        /// <summary>
        ///   okButton、saveOnlyRawButtonのClickハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Undoes a RAW-only narrowing left by an earlier click, so the following click starts
            // from the list as it was before that narrowing.
            if (this.imageInfosBeforeRawOnly != null)
            {
                this.saveImageInfos = this.imageInfosBeforeRawOnly;
                this.imageInfosBeforeRawOnly = null;
            }

            // Upscaling filtering runs before the RAW-only split, so a RAW-only save works on the
            // images left after it; No ends the click with nothing saved.
            if (!canDoUpscaling()) return;

            // Both buttons share this handler, and the sender decides whether only RAW images are
            // saved.
            bool doSaveOnlyRAW = (sender as Button) == this.saveOnlyRawButton;
            if (doSaveOnlyRAW)
            {
                // Keeps only RAW images. With none, the user is warned and the click ends before
                // anything is narrowed or saved.
                var tmp = Array.FindAll(this.saveImageInfos, info => info != null && info.Item1.IsRawImage);
                if (tmp.Length == 0)
                {
                    DAPMessageBox.Show(Resources.LOCAL0703, MessageBoxIcon.Warning);
                    return;
                }

                // The list before narrowing is kept so the next click can restore it.
                this.imageInfosBeforeRawOnly = this.saveImageInfos;
                this.saveImageInfos = tmp;
            }

            var selectedFileType = this.outputSettingsControl.FileType;
            // HEIF output takes three steps. A batch task runs over the images behind a progress
            // dialog. Each image is then sorted by its HDR mode and HEVC capability. Finally the
            // user confirms any images that were dropped.
            if (selectedFileType == FileType.HEIF)
            {
                // HEIFを選択している場合、制限事項に該当する可能性がある場合にダイアログを出す
                var images = new DSFImage[this.saveImageInfos.Length];
                for (int i = 0; i < this.saveImageInfos.Length; i++)
                {
                    images[i] = this.saveImageInfos[i].Item1;
                }

                // The dialog runs the task over these images; unless it both succeeds and is not
                // canceled, the click ends here.
                using (var progress = new DAPBatchTaskProgressDlg(this.mainController, 0x0B000007u, images))
                {
                    progress.ShowDialog();
                    if (progress.Succeeded == false
                        || progress.Canceled == true)
                    {
                        // エラー終了かキャンセルの場合は終了
                        return;
                    }
                }

                // Only images with HDRProcessMode 1 that can use HEVC are kept. The two flags
                // record which kinds were dropped, so each question is asked at most once.
                var filteredInfoList = new List<Tuple<DSFImage, DSFSaveImage>>();
                var isShowNotHEVCWarning = false;
                var isShowHEIFProhibitedConditionWarning = false;
                foreach (var info in this.saveImageInfos)
                {
                    var image = info.Item1;
                    // Example: four images, two HDR with HEVC, one HDR without HEVC and one not
                    // HDR. Both questions are asked, and if both are answered Yes, two images
                    // remain.
                    if (image.HDRProcessMode == 1)
                    {
                        // HDRの場合
                        if (image.CanUseHEVCCodec)
                        {
                            // HEVCデータを使用できるのでそのまま出力可能
                            filteredInfoList.Add(info);
                        }
                        else
                        {
                            // HEVCデータを生成できないためおかしな出力をするという警告を出す
                            isShowNotHEVCWarning = true;
                        }
                    }
                    else
                    {
                        // HDR以外の場合
                        isShowHEIFProhibitedConditionWarning = true;
                    }
                }
                // Answering No to either question ends the click before the filtered list is
                // stored.
                if (isShowHEIFProhibitedConditionWarning
                    && DAPMessageBox.Show(Resources.LOCAL1466, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                if (isShowNotHEVCWarning
                    && DAPMessageBox.Show(Resources.LOCAL1575, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // 現像画像が残っていない場合は出力できないため確認ダイアログを出して出力をキャンセル
                if (filteredInfoList.Count == 0)
                {
                    DAPMessageBox.Show(Resources.LOCAL0703, MessageBoxIcon.Warning);
                    return;
                }
                // From here the HEIF-filtered list replaces saveImageInfos, so the parameter and
                // the stored item count use it.
                this.saveImageInfos = filteredInfoList.ToArray();
            }

            // The parameter is built from the narrowed list; for a RAW-only click,
            // CreateBatchParameter filters for RAW once more, which keeps the same entries.
            var param = this.CreateBatchParameter(doSaveOnlyRAW);
            // Validation can create output folders, and it shows its own message when it fails.
            if (false == this.ValidateBatchSaveSettings(param))
            {
                return;
            }

            // Declared outside the try so the finally block can check the outcome and delete the
            // script file.
            var tempFile = string.Empty;
            var result = false;

            try
            {
                // バッチ処理が実行中でない場合のみ、一時フォルダの中を全削除。
                // バッチ処理実行中では一時フォルダの中にコマンドファイルやバッチ処理実行が存在している場合があり、
                // 一時フォルダの中を全削除すると取り返しのつかない状態となるため避ける。
                if (DAPProcessUtility.IsBatchProcessRunning() == false)
                {
                    DAPProcessUtility.CleanupBatchTempFolder();
                }

                bool cancel = false;
                // Writes the batch script to a temporary file whose path comes back in tempFile.
                // An error code from this call is shown through
                // DAPMessageBox.ShowWarningSaveFileOrScript; the cancel flag is reported
                // separately below.
                var ret = DAPProcessUtility.CreateBatchScriptSaveBatch(param, out tempFile, out cancel);
                // IsError comes from the statically imported DPPMWare and judges the returned
                // code.
                if (IsError.Invoke(ret))
                {
                    DAPMessageBox.ShowWarningSaveFileOrScript(ret);
                    return;
                }

                // A cancel reported by script creation gets a plain warning instead of the error
                // message.
                if (cancel)
                {
                    DAPMessageBox.Show(Resources.LOCAL0700, MessageBoxIcon.Warning);
                    return;
                }

                // Only a true result from the batch save counts as success.
                result = DAPProcessUtility.ExecuteBatchSave(param, tempFile);
            }
            finally
            {
                // Runs for every exit from the try, including early returns and exceptions. On
                // success, the dialog's and the embedded control's settings are stored, and
                // DialogResult OK closes the modal dialog; otherwise the script file is deleted.
                if (result)
                {
                    // The count of images actually passed to the batch advances the stored
                    // sequence number in SaveDlgSettings.
                    this.SaveDlgSettings(param.SaveImageInfos.Length);
                    this.outputSettingsControl.SaveDlgSettings();
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // 処理が実行されなかった時には、一時ファイルを削除する。
                    JALLETORUtility.FileDelete(tempFile);
                }
            }
        }

        /// <summary>
        ///   cancelButton のClickハンドラです。
        /// </summary>
        /// <param name="sender"> イベント元 </param>
        /// <param name="e"> イベントデータ </param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog with Cancel; no settings are stored.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region メソッド

        /// <summary>
        ///   テキストを設定します。
        /// </summary>
        private void SetText()
        {
            // Replaces the designer's placeholder texts with localized resources.
            this.Text = _Resources.LOCAL0467;
            this.saveFolderGroupBox.Text = _Resources.LOCAL0618;
            this.originalFolderRadioButton.Text = _Resources.LOCAL0468;
            this.followingFolderRadioButton.Text = _Resources.LOCAL0469;
            this.referFolderButton.Text = _Resources.LOCAL0303_E;
            this.createSubFolderCheckBox.Text = _Resources.LOCAL0470;
            // Entries are added in slot order (0 ExifJpeg, 1 ExifTiff, 2 Tiff, then 3 Heif when
            // available), so SelectedIndex indexes fileTypeSubFolderNames directly.
            this.createSubFolderComboBox.Items.Add(_Resources.LOCAL0838);
            this.createSubFolderComboBox.Items.Add(_Resources.LOCAL0839);
            this.createSubFolderComboBox.Items.Add(_Resources.LOCAL0840);
            if (this.mainController.EventGetSystemPropertyData.Request(JalletorSystemPropertyID.DPPSYSPROP_SAVEHEIF_SETTING_AVAILABLE))
            {
                this.createSubFolderComboBox.Items.Add(_Resources.LOCAL1451);
            }

            // Selecting 0 gives every later SelectedIndex lookup a valid slot, though the cache is
            // not filled until LoadSaveDlgSettings.
            this.createSubFolderComboBox.SelectedIndex = 0;
            this.createSubFolderLabel.Text = _Resources.LOCAL0474;
            this.fileNameGroupBox.Text = _Resources.LOCAL0938;
            this.originalFileRadioButton.Text = _Resources.LOCAL0480;
            this.newFileRadioButton.Text = _Resources.LOCAL0481;
            this.firstStringLabel.Text = _Resources.LOCAL0482;
            this.fileNoLabel.Text = _Resources.LOCAL0385;
            this.additionalStringLabel.Text = _Resources.LOCAL0483;
            this.fileNoIncrementCheckBox.Text = _Resources.LOCAL0484;
            this.exampleTitleLabel.Text = _Resources.LOCAL0485_C;
            this.transferGroupBox.Text = _Resources.LOCAL0486;
            this.imageProcessingAppCheckBox.Text = _Resources.LOCAL0487;
            this.referFileButton.Text = _Resources.LOCAL0303_E;
            this.saveOnlyRawButton.Text = _Resources.LOCAL0488;
            this.okButton.Text = _Resources.LOCAL0013;
            this.cancelButton.Text = _Resources.LOCAL0003;
        }

        /// <summary>
        /// Sizeを調整します。
        /// 長い表示文字に対応しているので、言語コードによって表示後に呼び出した方がいい
        /// </summary>
        public void SetLabelSize()
        {
            // Each right-adjusted label resizes for its current text, so this must follow SetText.
            this.exampleTitleLabel.UpdateRightAdjustSize();
            this.createSubFolderLabel.UpdateRightAdjustSize();
            this.outputSettingsControl.UpdateControlSize();
        }

        /// <summary>
        ///   サブフォルダ名設定を読み込みます。
        /// </summary>
        private void LoadSubFolderName()
        {
            // SetText selects index 0 before any user action, and the list never exceeds four
            // entries, so the index is within the cache here.
            this.subFolderNameTextBox.Text = this.fileTypeSubFolderNames[this.createSubFolderComboBox.SelectedIndex];
        }

        /// <summary>
        ///   サブフォルダ名設定を保存します。
        /// </summary>
        private void SaveSubFolderName()
        {
            // Writes the text into the slot of the format still selected; the DropDown and
            // Validated handlers call this before a switch or after an edit.
            this.fileTypeSubFolderNames[this.createSubFolderComboBox.SelectedIndex] = this.subFolderNameTextBox.Text;
        }

        /// <summary>
        ///   ファイル名設定のOriginalFileRadioButton、NewFileRadioButtonの設定を変更する処理です。
        /// </summary>
        /// <param name="originalFileChecked">
        ///   OriginalFileRadioButtonがON : 【true】、OFF : 【false】
        /// </param>
        private void UpdateFileNameGroup(bool originalFileChecked)
        {
            // Example: in new-name mode with prefix A_ and suffix _x, switching to original-name
            // mode stores A_ and _x in newFileNameAdditions and shows the original-mode pair;
            // switching back shows A_ and _x again.
            if (originalFileChecked)
            {
                // 新ファイル名設定を保存
                this.newFileNameAdditions[0] = this.firstStringTextBox.Text;
                this.newFileNameAdditions[1] = this.additionalStringTextBox.Text;

                // 元ファイル名設定を表示
                this.firstStringTextBox.Text = this.originalFileNameAdditions[0];
                this.additionalStringTextBox.Text = this.originalFileNameAdditions[1];
            }
            else
            {
                // 元ファイル名設定を保存
                this.originalFileNameAdditions[0] = this.firstStringTextBox.Text;
                this.originalFileNameAdditions[1] = this.additionalStringTextBox.Text;

                // 新ファイル名設定を表示
                this.firstStringTextBox.Text = this.newFileNameAdditions[0];
                this.additionalStringTextBox.Text = this.newFileNameAdditions[1];
            }

            // Rebuilt after both boxes change; their TextChanged events have already rebuilt it
            // along the way.
            this.exampleTextBox.Text = this.CreateExample();
        }

        /// <summary>
        ///   ファイル名の例を作成します。
        /// </summary>
        /// <returns> ファイル名の例 </returns>
        private string CreateExample()
        {
            // Returns an empty sample when original-name mode has no listed file, or when new-name
            // mode has an empty number.
            var sample = string.Empty;
            try
            {
                var isOriginalFileName = this.originalFileRadioButton.Checked;
                // && binds tighter than ||, so each mode is tested only with its own condition.
                if (isOriginalFileName && this.targetFileNameListView.Items.Count <= 0
                    || !isOriginalFileName && this.fileNoTextBox.Text.IsNullOrEmpty())
                {
                    return sample;
                }

                string originalFileName = string.Empty;
                string extension = string.Empty;
                int fileNo = 0;
                if (isOriginalFileName)
                {
                    originalFileName = this.targetFileNameListView.Items[0].Text;
                }
                else
                {
                    // A number that fails to parse leaves fileNo at 0.
                    int.TryParse(this.fileNoTextBox.Text, out fileNo);
                }

                var type = this.outputSettingsControl.FileType;
                // Single formats show two names: the first two listed files, or this number and
                // the next. Dual formats show the JPEG name and then the TIFF name for the same
                // base.
                switch (type)
                {
                    case FileType.ExifJPEG:
                    case FileType.ExifTIFF8:
                    case FileType.TIFF16:
                    case FileType.HEIF:
                        switch (type)
                        {
                            case FileType.HEIF:
                                extension = JALLETORConst.HEIFExtension; // .HIF
                                break;
                            case FileType.ExifTIFF8:
                                extension = JALLETORConst.Tiff8Extension; // .TIF
                                break;
                            case FileType.ExifJPEG:
                                extension = JALLETORConst.JpgExtension; // .JPG
                                break;
                            default: // TIFF16
                                extension = JALLETORConst.Tiff16Extension; // .TIF
                                break;
                        }

                        // Example in new-name mode: prefix A_, suffix _x, number 0009 and ExifJPEG
                        // give A_0009_x with the JPEG extension, then A_0010_x with the same
                        // extension.
                        sample = isOriginalFileName ?
                            this.CreateExampleFileName(originalFileName, extension) : this.CreateExampleFileName(fileNo, extension);
                        if (isOriginalFileName)
                        {
                            // With one listed file, only one name is shown.
                            if (this.targetFileNameListView.Items.Count >= 2)
                            {
                                originalFileName = this.targetFileNameListView.Items[1].Text;
                                sample += ", ";
                                sample += this.CreateExampleFileName(originalFileName, extension);
                            }
                        }
                        else
                        {
                            // The second sample uses the next number, padded to the same length as
                            // the box's text.
                            fileNo++;
                            sample += ", ";
                            sample += this.CreateExampleFileName(fileNo, extension);
                        }

                        break;
                    case FileType.ExifTIFF8AndExifJPEG:
                    case FileType.TIFF16AndExifJPEG:
                        extension = JALLETORConst.JpgExtension;
                        sample = isOriginalFileName ?
                            this.CreateExampleFileName(originalFileName, extension) : this.CreateExampleFileName(fileNo, extension);

                        // The second name uses the TIFF extension of the selected bit depth.
                        extension = type == FileType.ExifTIFF8AndExifJPEG ? JALLETORConst.Tiff8Extension : JALLETORConst.Tiff16Extension;
                        sample += ", ";
                        sample += isOriginalFileName ?
                            this.CreateExampleFileName(originalFileName, extension) : this.CreateExampleFileName(fileNo, extension);
                        break;
                }

                return sample;
            }
            finally
            {
                // The finally block also runs on the early return, so an empty sample blanks the
                // example title too.
                this.exampleTitleLabel.Text = !sample.IsNullOrEmpty() ? _Resources.LOCAL0485_C : string.Empty;
            }
        }

        /// <summary>
        ///   ファイル名の例を作成します。
        /// </summary>
        /// <param name="originalFileName"> 元ファイル名 </param>
        /// <param name="extension"> 拡張子 </param>
        /// <returns> ファイル名の例 </returns>
        private string CreateExampleFileName(string originalFileName, string extension)
        {
            // Path.GetFileNameWithoutExtension drops the source extension: IMG_0001.CR3 with
            // prefix A_ and suffix _x gives A_IMG_0001_x followed by the new extension.
            return this.firstStringTextBox.Text
                   + Path.GetFileNameWithoutExtension(originalFileName)
                   + this.additionalStringTextBox.Text
                   + extension;
        }

        /// <summary>
        ///   ファイル名の例を作成します。
        /// </summary>
        /// <param name="number"> 通し番号 </param>
        /// <param name="extension"> 拡張子 </param>
        /// <returns> ファイル名の例 </returns>
        private string CreateExampleFileName(int number, string extension)
        {
            // Pads to the box's current text length, not MaxLength: text 009 gives {0:D3}, so 10
            // shows as 010. D never truncates, so 1000 stays 1000 even with three digits.
            return this.firstStringTextBox.Text
                   + string.Format("{0:D" + this.fileNoTextBox.TextLength + "}", number)
                   + this.additionalStringTextBox.Text
                   + extension;
        }

        /// <summary>
        ///   アプリケーション参照ダイアログを表示します。
        /// </summary>
        /// <returns>
        ///   アプリケーション参照ダイアログの戻り値
        /// </returns>
        private DialogResult ShowApplicationReferDialog()
        {
            // Cancel is returned unless the picker reports another result.
            var result = DialogResult.Cancel;

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Starts in the Program Files path; only the file name of the current path is
                // prefilled, not its folder.
                dialog.InitialDirectory = JALLETORUtility.GetProgramFilesPath();
                dialog.FileName = this.imageProcessingAppPathTextBox.Text.IsNullOrEmpty() ? string.Empty : Path.GetFileName(this.imageProcessingAppPathTextBox.Text);
                dialog.Filter = string.Empty;
                result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // The path box is read-only, so this picker is where the program path is set.
                    this.imageProcessingAppPathTextBox.Text = dialog.FileName;
                }
            }

            return result;
        }

        /// <summary>
        ///   バッチ現像保存用パラメータを作成します。
        /// </summary>
        /// <param name="saveOnlyRawClicked"> RAW画像のみ保存ボタンが押下されたかどうか </param>
        /// <returns> バッチ現像保存用設定 </returns>
        private DSFBatchSaveParameter CreateBatchParameter(bool saveOnlyRawClicked)
        {
            var param = new DSFBatchSaveParameter();
            param.SaveOnlyRAW = saveOnlyRawClicked;
            // After okButton_Click the list is already RAW-only for a RAW-only click, so this
            // filter keeps the same entries.
            param.SaveImageInfos = saveOnlyRawClicked
                ? this.saveImageInfos.Where(info => info.Item1.IsRawImage).ToArray()
                : this.saveImageInfos;

            // 保存フォルダの設定
            param.SelectOutputFolder = this.followingFolderRadioButton.Checked;
            // The typed folder is passed only when the other-folder option is checked; otherwise
            // the path is empty and SelectOutputFolder is false.
            param.OutputFolderPath = this.followingFolderRadioButton.Checked
                ? this.outputFolderPathTextBox.Text
                : string.Empty;
            param.CreateSubFolder = this.createSubFolderCheckBox.Checked;

            // サブフォルダ名の設定
            param.ExifJpegSubFolderName = this.fileTypeSubFolderNames[0];
            param.ExifTiffSubFolderName = this.fileTypeSubFolderNames[1];
            param.TiffSubFolderName = this.fileTypeSubFolderNames[2];
            param.HeifSubFolderName = this.fileTypeSubFolderNames[3];
            // The cached slot of the selected format is replaced by the live text, which may hold
            // edits that Validated or DropDown have not yet stored.
            switch (this.createSubFolderComboBox.SelectedIndex)
            {
                case 0:
                    param.ExifJpegSubFolderName = this.subFolderNameTextBox.Text;
                    break;
                case 1:
                    param.ExifTiffSubFolderName = this.subFolderNameTextBox.Text;
                    break;
                case 2:
                    param.TiffSubFolderName = this.subFolderNameTextBox.Text;
                    break;
                case 3:
                    param.HeifSubFolderName = this.subFolderNameTextBox.Text;
                    break;
            }

            // 保存画像形式の設定
            switch (this.outputSettingsControl.FileType)
            {
                case FileType.ExifJPEG:
                    param.ImageType = JalletorImageType.DPPIMAGETYPE_JPEG;
                    break;
                case FileType.ExifTIFF8:
                    param.ImageType = JalletorImageType.DPPIMAGETYPE_TIFF8BIT;
                    break;
                case FileType.TIFF16:
                    param.ImageType = JalletorImageType.DPPIMAGETYPE_TIFF16BIT;
                    break;
                // Dual formats set JPEG as the main type and the chosen TIFF depth as
                // ImageTypeSub.
                case FileType.ExifTIFF8AndExifJPEG:
                    param.ImageType = JalletorImageType.DPPIMAGETYPE_JPEG;
                    param.ImageTypeSub = JalletorImageType.DPPIMAGETYPE_TIFF8BIT;
                    break;
                case FileType.TIFF16AndExifJPEG:
                    param.ImageType = JalletorImageType.DPPIMAGETYPE_JPEG;
                    param.ImageTypeSub = JalletorImageType.DPPIMAGETYPE_TIFF16BIT;
                    break;
                case FileType.HEIF:
                    param.ImageType = JalletorImageType.DPPIMAGETYPE_HIF;
                    break;
            }

            // JPEGQuality is set only for formats that include JPEG; for TIFF and HEIF it keeps
            // whatever the new parameter holds.
            switch (this.outputSettingsControl.FileType)
            {
                case FileType.ExifJPEG:
                case FileType.ExifTIFF8AndExifJPEG:
                case FileType.TIFF16AndExifJPEG:
                    param.JPEGQuality = (uint)this.outputSettingsControl.Quality;
                    break;
            }

            param.ImageResolution = (uint)this.outputSettingsControl.ConvertResolution;

            // リサイズ設定をセット
            param.IsChangeImageSize = this.outputSettingsControl.ChangeImageSize;
            param.OutputImageSize = new Size(this.outputSettingsControl.ConvertSize.Width, this.outputSettingsControl.ConvertSize.Height);
            param.FixedAspect = this.outputSettingsControl.CheckFixSize;

            // ICCプロファイル設定
            param.ICCProfile = this.outputSettingsControl.CheckICCProfile;

            // レシピファイル設定
            param.RecipeName = this.outputSettingsControl.CheckRecipe
                ? this.outputSettingsControl.RecipeFilePath
                : string.Empty;

            // Exif情報保存レベルの設定
            param.SaveExifInfoLevel = (JalletorSaveExifInfoLevel)this.outputSettingsControl.SaveExifInfoLevel;

            // ファイル名の設定
            param.PrefixString = this.firstStringTextBox.Text;
            // In original-name mode the sequence string is empty, and ValidateOutputFilePath then
            // parses it as 0.
            param.SequenceNumberString = this.newFileRadioButton.Checked ? this.fileNoTextBox.Text : string.Empty;
            param.AddtionalString = this.additionalStringTextBox.Text;

            // 転送の設定
            if (this.imageProcessingAppCheckBox.Checked
                && JALLETORUtility.FileExists(this.imageProcessingAppPathTextBox.Text))
            {
                // The program is passed only when it is checked and the file exists; a checked but
                // missing program is rejected later by ExistsImageProcessingApp.
                param.ForwardSoftwareFilePath = this.imageProcessingAppPathTextBox.Text;
            }

            param.IsUpscaling = this.outputSettingsControl.CheckedUpscaling;

            return param;
        }

        /// <summary>
        ///  現像設定の保存に関する入力チェックを行います。
        /// </summary>
        /// <param name="param"> バッチ現像保存用パラメータ </param>
        /// <returns> チェック結果 </returns>
        private bool ValidateBatchSaveSettings(DSFBatchSaveParameter param)
        {
            // The checks run in this order and stop at the first failure, each showing its own
            // message. The path check runs first and can create folders even when a later check
            // fails.
            if (this.ValidateOutputFilePath(param) == false)
            {
                return false;
            }

            if (this.ValidateApplyRecipeFile() == false)
            {
                return false;
            }

            if (this.ExistsImageProcessingApp() == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  出力ファイルパスが設定可能かどうかを確認します。
        /// </summary>
        /// <param name="param"> バッチ現像保存用パラメータ </param>
        /// <returns> チェック結果 </returns>
        private bool ValidateOutputFilePath(DSFBatchSaveParameter param)
        {
            // Subfolder names come from the stored cache for the selected file type; an empty
            // array means no subfolders.
            var targetFileSubFolderNames = this.GetFileTypeSubFolderNames();
            if (this.ValidateFolderOrFileName(targetFileSubFolderNames) == false)
            {
                return false;
            }

            var outputFilePathsList = new List<string[]>();
            var outputFolderPathList = new List<string>();
            var fileNameList = new List<string>();

            int fileNo = 0;
            // Numbering starts at the parsed sequence string, or at 0 when the string is empty or
            // not a number, and goes up by one per image.
            int.TryParse(param.SequenceNumberString, out fileNo);
            foreach (var info in this.saveImageInfos)
            {
                if (info.Item2 == null)
                {
                    continue;
                }

                var orgPath = info.Item2.FilePath;
                // Output goes next to each source file, or else into the typed folder for every
                // image.
                var parentDirPath =
                    this.originalFolderRadioButton.Checked ? JALLETORUtility.GetParentDirectoryPath(orgPath) : this.outputFolderPathTextBox.Text;

                // There is one name per output format, two for the dual formats, paired by
                // position with targetFileSubFolderNames.
                var outputFileNames = DAPProcessUtility.CreateConvertedFileNames(orgPath, fileNo++, param);
                var fileTypeCount = outputFileNames.Length;
                var outputFilePaths = new string[fileTypeCount];
                for (var i = 0; i < fileTypeCount; i++)
                {
                    // フォルダ作成オプションを考慮した場合の、出力先パス
                    var fileTypeFolderPath = targetFileSubFolderNames.Length > 0
                        ? Path.Combine(parentDirPath, targetFileSubFolderNames[i])
                        : parentDirPath;

                    // Example: parent C:\Out, subfolder JPG and name A_1.JPG give
                    // C:\Out\JPG\A_1.JPG; with no subfolders the file sits in C:\Out.
                    outputFilePaths[i] = Path.Combine(fileTypeFolderPath, outputFileNames[i]);

                    // サブフォルダ作成オプションが無いものについても判定を行いたいため、以下を判定する
                    if (!outputFolderPathList.Exists(path => path == fileTypeFolderPath))
                    {
                        // Each distinct folder is listed once. Folders without a subfolder are
                        // listed too, so they are created and tested like the rest.
                        outputFolderPathList.Add(fileTypeFolderPath);
                    }
                }

                // Full paths are kept per image for the final length check.
                outputFilePathsList.Add(outputFilePaths);

                // 重複は一つでよい
                if (!fileNameList.Exists(name => name == outputFileNames[0]))
                {
                    // Only the first name of each image is checked for leading dots, leading
                    // spaces and reserved names, and each distinct name only once.
                    fileNameList.Add(outputFileNames[0]);
                }
            }

            // Folders are created before the writability check, which tests them; the file-name
            // check follows, and the length check comes last.
            if (this.CreateOutputFolder(outputFolderPathList) == false)
            {
                return false;
            }

            if (this.ValidateOutputFolderWritable(outputFolderPathList) == false)
            {
                return false;
            }

            if (this.ValidateFolderOrFileName(fileNameList) == false)
            {
                return false;
            }

            if (this.ValidateFilePathLength(outputFilePathsList) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  フォルダ作成オプションを考慮したサブフォルダ名のリストを取得します
        /// </summary>
        /// <returns> フォルダ作成オプションを考慮したサブフォルダ名のリスト </returns>
        private string[] GetFileTypeSubFolderNames()
        {
            // Empty means no subfolder; otherwise there is one slot name per output format, with
            // the JPEG slot first for the dual formats.
            var targetFileSubFolderNames = new string[0];
            if (this.createSubFolderCheckBox.Checked)
            {
                switch (this.outputSettingsControl.FileType)
                {
                    case FileType.ExifJPEG:
                        targetFileSubFolderNames = new[] { this.fileTypeSubFolderNames[0] };
                        break;
                    case FileType.ExifTIFF8:
                        targetFileSubFolderNames = new[] { this.fileTypeSubFolderNames[1] };
                        break;
                    case FileType.TIFF16:
                        targetFileSubFolderNames = new[] { this.fileTypeSubFolderNames[2] };
                        break;
                    case FileType.ExifTIFF8AndExifJPEG:
                        targetFileSubFolderNames = new[] { this.fileTypeSubFolderNames[0], this.fileTypeSubFolderNames[1] };
                        break;
                    case FileType.TIFF16AndExifJPEG:
                        targetFileSubFolderNames = new[] { this.fileTypeSubFolderNames[0], this.fileTypeSubFolderNames[2] };
                        break;
                    case FileType.HEIF:
                        targetFileSubFolderNames = new[] { this.fileTypeSubFolderNames[3] };
                        break;
                }
            }

            return targetFileSubFolderNames;
        }

        /// <summary>
        ///  フォルダ名やファイル名として有効かどうかを確認します。
        /// </summary>
        /// <param name="targetNames">フォルダ名またはファイル名</param>
        /// <returns> チェック結果 </returns>
        private bool ValidateFolderOrFileName(IEnumerable<string> targetNames)
        {
            // Stops at the first bad name with one message. Empty names are skipped; an empty
            // subfolder name adds no folder level in Path.Combine.
            foreach (var name in targetNames)
            {
                if (name.IsNullOrEmpty())
                {
                    continue;
                }

                // A leading dot or space gives one message, and a reserved name gives another.
                if (name.StartsWithDot() || name.StartsWithSpace())
                {
                    DAPMessageBox.Show(_Resources.LOCAL1048, MessageBoxIcon.Warning);
                    return false;
                }

                if (name.IsReservedName())
                {
                    DAPMessageBox.Show(_Resources.LOCAL1046, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///  保存フォルダを作成します。
        /// </summary>
        /// <param name="outputFolderPathList">保存フォルダパスのリスト</param>
        /// <returns>チェック結果</returns>
        private bool CreateOutputFolder(List<string> outputFolderPathList)
        {
            try
            {
                // A folder for which ExceededMaxDir is true throws PathTooLongException, which
                // stops creation and shows the long-path message; folders earlier in the list may
                // already have been created.
                outputFolderPathList.ForEach(folderPath =>
                {
                    if (folderPath.ExceededMaxDir())
                    {
                        throw new PathTooLongException();
                    }

                    JALLETORUtility.CreateDirectory(folderPath);
                });
            }
            catch (PathTooLongException)
            {
                DAPMessageBox.Show(_Resources.LOCAL0875, MessageBoxIcon.Warning);
                return false;
            }
            catch (Exception)
            {
            }

            // Other exceptions stop the loop but still return true, leaving
            // ValidateOutputFolderWritable as the next check on these folders.
            return true;
        }

        /// <summary>
        ///  出力フォルダが書き込み可能かチェックします。
        /// </summary>
        /// <param name="outputFolderPathList">チェック対象の出力フォルダパスのリスト</param>
        /// <returns>【true】書き込み可能 【false】書き込み不可</returns>
        private bool ValidateOutputFolderWritable(List<string> outputFolderPathList)
        {
            // Stops at the first folder that CanWriteFile rejects.
            foreach (var folderPath in outputFolderPathList)
            {
                if (!JALLETORUtility.CanWriteFile(folderPath))
                {
                    DAPMessageBox.Show(_Resources.LOCAL0706, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///  ファイルパスの文字列長が上限を超えているかどうかを確認します。
        /// </summary>
        /// <param name="outputFilePathsList">出力ファイルパスのリスト</param>
        /// <returns>チェック結果</returns>
        private bool ValidateFilePathLength(List<string[]> outputFilePathsList)
        {
            // The break leaves only the inner loop, but tooLong stays true, so one message is
            // shown however many paths are too long.
            bool tooLong = false;
            foreach (var filePaths in outputFilePathsList)
            {
                foreach (var filePath in filePaths)
                {
                    if (filePath.IsTooLongPath())
                    {
                        tooLong = true;
                        break;
                    }
                }
            }

            if (tooLong)
            {
                DAPMessageBox.Show(_Resources.LOCAL0875, MessageBoxIcon.Warning);
            }

            return !tooLong;
        }

        /// <summary>
        ///  レシピファイルが存在するかどうかを確認します。
        /// </summary>
        /// <returns>レシピファイルがあるかどうか。レシピ保存設定がOFFの場合はtrueを返却</returns>
        private bool ValidateApplyRecipeFile()
        {
            var recipeFilePath = this.outputSettingsControl.RecipeFilePath;
            // The recipe is checked only when the recipe option is on; the message names the file
            // without its folder.
            if (this.outputSettingsControl.CheckRecipe &&
                DAPRecipeUtility.IsValidRecipeFile(recipeFilePath) == false)
            {
                DAPMessageBox.Show(string.Format(_Resources.LOCAL0876, Path.GetFileName(recipeFilePath)), MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        ///  転送先ソフトが存在するかどうかを確認します。
        /// </summary>
        /// <returns>転送先ソフトが存在するかどうか。転送ソフトを利用しない設定の場合はtrueを返却</returns>
        private bool ExistsImageProcessingApp()
        {
            var targetPath = this.imageProcessingAppPathTextBox.Text;
            // Uses the same message as the recipe check, filled with the program's file name.
            if (this.imageProcessingAppCheckBox.Checked
                && JALLETORUtility.FileExists(targetPath) == false)
            {
                DAPMessageBox.Show(string.Format(_Resources.LOCAL0876, Path.GetFileName(targetPath)), MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        ///   設定情報を読み込みます。
        /// </summary>
        private void LoadSaveDlgSettings()
        {
            // When the stored flag is off, the designer default keeps the original-folder option
            // checked.
            if (DAPLayoutManager.Instance.SaveDlgSettings.UseDefaultFolder)
            {
                this.followingFolderRadioButton.Checked = true;
            }

            // The folder text is loaded whether or not it is used, so switching to the
            // other-folder option shows the last folder used.
            this.outputFolderPathTextBox.Text = Utility.DAPExtension.GetOpenSaveFileDialogInitialDirectoryC(Properties.Settings.Default);
            this.createSubFolderCheckBox.Checked = DAPLayoutManager.Instance.SaveDlgSettings.IsCreateSubFolder;
            // A stored index past the end of the list falls back to the back index. If HEIF (index
            // 3) was stored but HEIF is now unavailable, the list has three entries, and the last
            // non-HEIF choice is selected instead.
            if (this.createSubFolderComboBox.Items.Count <= DAPLayoutManager.Instance.SaveDlgSettings.ExtensionSelectedIndex)
            {
                this.createSubFolderComboBox.SelectedIndex = DAPLayoutManager.Instance.SaveDlgSettings.ExtensionSelectedBackIndex;
            }
            else
            {
                this.createSubFolderComboBox.SelectedIndex = DAPLayoutManager.Instance.SaveDlgSettings.ExtensionSelectedIndex;
            }

            this.fileTypeSubFolderNames[0] = DAPLayoutManager.Instance.SaveDlgSettings.ExifJpegSubFolderName;
            this.fileTypeSubFolderNames[1] = DAPLayoutManager.Instance.SaveDlgSettings.ExifTiffSubFolderName;
            this.fileTypeSubFolderNames[2] = DAPLayoutManager.Instance.SaveDlgSettings.TiffSubFolderName;
            this.fileTypeSubFolderNames[3] = DAPLayoutManager.Instance.SaveDlgSettings.HeifSubFolderName;
            // The selection change above may have run LoadSubFolderName before the cache was
            // filled; this line shows the loaded name for the selected slot.
            this.subFolderNameTextBox.Text = this.fileTypeSubFolderNames[this.createSubFolderComboBox.SelectedIndex];

            if (this.saveImageInfos.Length != 0)
            {
                // ターゲット画像を取得
                // ファイル名設定の例表示やファイルサイズ表示で利用するので、先に設定
                var info = Array.Find(this.saveImageInfos, i => i != null && i.Item1 != null && i.Item1.Focused);
                // The focused image sets the embedded control's OriginalSize; with none focused,
                // the first image is used.
                if (info == null)
                {
                    info = this.saveImageInfos.First();
                }

                var rect = new JalletorRect();
                // Reads a rectangle property by numeric ID; its size becomes the reference size
                // for the resize options.
                info.Item1.GetPropertyDataWithID(0x00030100u, out rect);

                this.outputSettingsControl.OriginalSize = rect.ConvertToRectangle().Size;
            }

            this.newFileNameAdditions[0] = DAPLayoutManager.Instance.SaveDlgSettings.NewFirstString;
            this.newFileNameAdditions[1] = DAPLayoutManager.Instance.SaveDlgSettings.NewAdditionalString;
            this.originalFileNameAdditions[0] = DAPLayoutManager.Instance.SaveDlgSettings.FirstString;
            this.originalFileNameAdditions[1] = DAPLayoutManager.Instance.SaveDlgSettings.AdditionalString;
            // The handler is detached while the radio button is set, so UpdateFileNameGroup does
            // not swap the text boxes before they hold loaded values; the active mode's pair is
            // then written directly.
            if (DAPLayoutManager.Instance.SaveDlgSettings.UseNewFileName)
            {
                this.newFileRadioButton.CheckedChanged -= this.fileTypeRadioButton_CheckedChanged;
                this.newFileRadioButton.Checked = true;
                this.newFileRadioButton.CheckedChanged += this.fileTypeRadioButton_CheckedChanged;
                this.firstStringTextBox.Text = this.newFileNameAdditions[0];
                this.additionalStringTextBox.Text = this.newFileNameAdditions[1];
            }
            else
            {
                this.originalFileRadioButton.CheckedChanged -= this.fileTypeRadioButton_CheckedChanged;
                this.originalFileRadioButton.Checked = true;
                this.originalFileRadioButton.CheckedChanged += this.fileTypeRadioButton_CheckedChanged;
                this.firstStringTextBox.Text = this.originalFileNameAdditions[0];
                this.additionalStringTextBox.Text = this.originalFileNameAdditions[1];
            }

            // The stored number string replaces the padded default set in the constructor.
            this.fileNoTextBox.Text = DAPLayoutManager.Instance.SaveDlgSettings.NewSequenceNumberString;
            this.fileNoIncrementCheckBox.Checked = DAPLayoutManager.Instance.SaveDlgSettings.NewSaveSequenceNumber;
            // The example is built once all the naming inputs above are in place.
            this.exampleTextBox.Text = this.CreateExample();

            // Set while the form is not visible, so imageForwardAppCheckBox_CheckedChanged does
            // not open the picker, even though the path is filled only on the next line.
            this.imageProcessingAppCheckBox.Checked = DAPLayoutManager.Instance.SaveDlgSettings.UseSoftware;
            this.imageProcessingAppPathTextBox.Text = DAPLayoutManager.Instance.SaveDlgSettings.SoftwareFilePath;
        }

        /// <summary>
        ///   設定情報を保存します。
        /// </summary>
        /// <param name="itemCount">保存枚数</param>
        private void SaveDlgSettings(int itemCount)
        {
            // The folder path is stored only when the other-folder option is used; otherwise the
            // previous one is kept.
            DAPLayoutManager.Instance.SaveDlgSettings.UseDefaultFolder = this.followingFolderRadioButton.Checked;
            if (this.followingFolderRadioButton.Checked)
            {
                Utility.DAPExtension.SetOpenSaveFileDialogInitialDirectoryC(Properties.Settings.Default, this.outputFolderPathTextBox.Text);
            }

            DAPLayoutManager.Instance.SaveDlgSettings.IsCreateSubFolder = this.createSubFolderCheckBox.Checked;

            DAPLayoutManager.Instance.SaveDlgSettings.ExtensionSelectedIndex = this.createSubFolderComboBox.SelectedIndex;
            // The back index records only non-HEIF choices; LoadSaveDlgSettings falls back to it
            // when the stored index is past the end of the list.
            if (this.createSubFolderComboBox.SelectedIndex < HeifFileTypeComboBoxIndex)
            {
                DAPLayoutManager.Instance.SaveDlgSettings.ExtensionSelectedBackIndex = this.createSubFolderComboBox.SelectedIndex;
            }

            DAPLayoutManager.Instance.SaveDlgSettings.ExifJpegSubFolderName = this.fileTypeSubFolderNames[0];
            DAPLayoutManager.Instance.SaveDlgSettings.ExifTiffSubFolderName = this.fileTypeSubFolderNames[1];
            DAPLayoutManager.Instance.SaveDlgSettings.TiffSubFolderName = this.fileTypeSubFolderNames[2];
            DAPLayoutManager.Instance.SaveDlgSettings.HeifSubFolderName = this.fileTypeSubFolderNames[3];
            // As in CreateBatchParameter, the live text box overrides the selected slot.
            switch (this.createSubFolderComboBox.SelectedIndex)
            {
                case 0:
                    DAPLayoutManager.Instance.SaveDlgSettings.ExifJpegSubFolderName = this.subFolderNameTextBox.Text;
                    break;
                case 1:
                    DAPLayoutManager.Instance.SaveDlgSettings.ExifTiffSubFolderName = this.subFolderNameTextBox.Text;
                    break;
                case 2:
                    DAPLayoutManager.Instance.SaveDlgSettings.TiffSubFolderName = this.subFolderNameTextBox.Text;
                    break;
                case 3:
                    DAPLayoutManager.Instance.SaveDlgSettings.HeifSubFolderName = this.subFolderNameTextBox.Text;
                    break;
            }

            DAPLayoutManager.Instance.SaveDlgSettings.UseNewFileName = this.newFileRadioButton.Checked;
            if (this.newFileRadioButton.Checked)
            {
                // The next number is stored only in new-name mode, with the increment option
                // checked and the box enabled; otherwise the string stored earlier stays.
                DAPLayoutManager.Instance.SaveDlgSettings.NewSaveSequenceNumber = this.fileNoIncrementCheckBox.Checked;
                if (this.fileNoIncrementCheckBox.Checked && this.fileNoTextBox.Enabled)
                {
                    var fileNo = 0;
                    // Text that does not parse as a number leaves the stored number unchanged.
                    if (int.TryParse(this.fileNoTextBox.Text, out fileNo))
                    {
                        var saveFileSeqMax = JALLETORConst.SaveFileSeqNoMax;

                        // Example: text 0098 with five images saved gives 103, stored as 0103. A
                        // result past JALLETORConst.SaveFileSeqNoMax restarts at DefaultFileNo,
                        // padded the same way (0001 for four digits).
                        fileNo += itemCount;
                        fileNo = fileNo > saveFileSeqMax ? DefaultFileNo : fileNo;
                        DAPLayoutManager.Instance.SaveDlgSettings.NewSequenceNumberString = string.Format("{0:D" + this.fileNoTextBox.TextLength + "}", fileNo);
                    }
                }
            }

            // The active mode's pair is taken from the text boxes and the other mode's from its
            // cache, so both modes keep their prefix and suffix.
            DAPLayoutManager.Instance.SaveDlgSettings.NewFirstString = this.newFileRadioButton.Checked ? this.firstStringTextBox.Text : this.newFileNameAdditions[0];
            DAPLayoutManager.Instance.SaveDlgSettings.NewAdditionalString = this.newFileRadioButton.Checked ? this.additionalStringTextBox.Text : this.newFileNameAdditions[1];
            DAPLayoutManager.Instance.SaveDlgSettings.FirstString = this.newFileRadioButton.Checked ? this.originalFileNameAdditions[0] : this.firstStringTextBox.Text;
            DAPLayoutManager.Instance.SaveDlgSettings.AdditionalString = this.newFileRadioButton.Checked ? this.originalFileNameAdditions[1] : this.additionalStringTextBox.Text;

            DAPLayoutManager.Instance.SaveDlgSettings.UseSoftware = this.imageProcessingAppCheckBox.Checked;
            DAPLayoutManager.Instance.SaveDlgSettings.SoftwareFilePath = this.imageProcessingAppPathTextBox.Text;
        }

        #endregion

        #region コンポーネント デザイナによって生成されたコード

        /// <summary>
        ///   使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"> マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。 </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on the managed path and only when it exists,
            // then defers to the base class.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.saveOnlyRawButton = new System.Windows.Forms.Button();
            this.transferGroupBox = new System.Windows.Forms.GroupBox();
            this.referFileButton = new System.Windows.Forms.Button();
            this.imageProcessingAppPathTextBox = new System.Windows.Forms.TextBox();
            this.imageProcessingAppCheckBox = new System.Windows.Forms.CheckBox();
            this.fileNameGroupBox = new System.Windows.Forms.GroupBox();
            this.additionalStringTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPFileNameTextBox();
            this.exampleTitleLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.fileNoIncrementCheckBox = new System.Windows.Forms.CheckBox();
            this.fileNoLabel = new System.Windows.Forms.Label();
            this.fileNoTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericTextBox();
            this.firstStringTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPFileNameTextBox();
            this.firstStringLabel = new System.Windows.Forms.Label();
            this.newFileRadioButton = new System.Windows.Forms.RadioButton();
            this.originalFileRadioButton = new System.Windows.Forms.RadioButton();
            this.exampleTextBox = new System.Windows.Forms.TextBox();
            this.additionalStringLabel = new System.Windows.Forms.Label();
            this.saveFolderGroupBox = new System.Windows.Forms.GroupBox();
            this.createSubFolderLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.createSubFolderComboBox = new System.Windows.Forms.ComboBox();
            this.createSubFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.followingFolderRadioButton = new System.Windows.Forms.RadioButton();
            this.originalFolderRadioButton = new System.Windows.Forms.RadioButton();
            this.referFolderButton = new System.Windows.Forms.Button();
            this.outputFolderPathTextBox = new System.Windows.Forms.TextBox();
            this.subFolderNameTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPFileNameTextBox();
            this.targetFileNameListView = new System.Windows.Forms.ListView();
            this.fileNameColumns = new System.Windows.Forms.ColumnHeader();
            this.outputSettingsControl = new Selnevel.Jalletor.App.View.CustomControl.DAPSaveFileImageSizeControl();
            this.transferGroupBox.SuspendLayout();
            this.fileNameGroupBox.SuspendLayout();
            this.saveFolderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(616, 673);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "*CommonDlgExecute";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(722, 673);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "*CommonDlgCancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveOnlyRawButton
            // 
            this.saveOnlyRawButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveOnlyRawButton.Location = new System.Drawing.Point(340, 673);
            this.saveOnlyRawButton.Name = "saveOnlyRawButton";
            this.saveOnlyRawButton.Size = new System.Drawing.Size(260, 23);
            this.saveOnlyRawButton.TabIndex = 5;
            this.saveOnlyRawButton.Text = "*SaveBatchExecuteRawOnly";
            this.saveOnlyRawButton.UseVisualStyleBackColor = true;
            this.saveOnlyRawButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // transferGroupBox
            // 
            this.transferGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transferGroupBox.Controls.Add(this.referFileButton);
            this.transferGroupBox.Controls.Add(this.imageProcessingAppPathTextBox);
            this.transferGroupBox.Controls.Add(this.imageProcessingAppCheckBox);
            this.transferGroupBox.Location = new System.Drawing.Point(202, 596);
            this.transferGroupBox.Name = "transferGroupBox";
            this.transferGroupBox.Size = new System.Drawing.Size(620, 75);
            this.transferGroupBox.TabIndex = 4;
            this.transferGroupBox.TabStop = false;
            this.transferGroupBox.Text = "*SaveBatchImageTransfer";
            // 
            // referFileButton
            // 
            this.referFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.referFileButton.Enabled = false;
            this.referFileButton.Location = new System.Drawing.Point(491, 40);
            this.referFileButton.Name = "referFileButton";
            this.referFileButton.Size = new System.Drawing.Size(114, 23);
            this.referFileButton.TabIndex = 2;
            this.referFileButton.Text = "*ButtonBrowse";
            this.referFileButton.UseVisualStyleBackColor = true;
            this.referFileButton.Click += new System.EventHandler(this.referFileButton_Click);
            // 
            // imageProcessingAppPathTextBox
            // 
            this.imageProcessingAppPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageProcessingAppPathTextBox.Enabled = false;
            this.imageProcessingAppPathTextBox.Location = new System.Drawing.Point(25, 42);
            this.imageProcessingAppPathTextBox.Name = "imageProcessingAppPathTextBox";
            this.imageProcessingAppPathTextBox.ReadOnly = true;
            this.imageProcessingAppPathTextBox.Size = new System.Drawing.Size(460, 19);
            this.imageProcessingAppPathTextBox.TabIndex = 1;
            this.imageProcessingAppPathTextBox.TabStop = false;
            // 
            // imageProcessingAppCheckBox
            // 
            this.imageProcessingAppCheckBox.AutoSize = true;
            this.imageProcessingAppCheckBox.Location = new System.Drawing.Point(10, 20);
            this.imageProcessingAppCheckBox.Name = "imageProcessingAppCheckBox";
            this.imageProcessingAppCheckBox.Size = new System.Drawing.Size(150, 16);
            this.imageProcessingAppCheckBox.TabIndex = 0;
            this.imageProcessingAppCheckBox.Text = "*SaveBatchUseSoftware";
            this.imageProcessingAppCheckBox.UseVisualStyleBackColor = true;
            this.imageProcessingAppCheckBox.CheckedChanged += new System.EventHandler(this.imageForwardAppCheckBox_CheckedChanged);
            // 
            // fileNameGroupBox
            // 
            this.fileNameGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileNameGroupBox.Controls.Add(this.additionalStringTextBox);
            this.fileNameGroupBox.Controls.Add(this.exampleTitleLabel);
            this.fileNameGroupBox.Controls.Add(this.fileNoIncrementCheckBox);
            this.fileNameGroupBox.Controls.Add(this.fileNoLabel);
            this.fileNameGroupBox.Controls.Add(this.fileNoTextBox);
            this.fileNameGroupBox.Controls.Add(this.firstStringTextBox);
            this.fileNameGroupBox.Controls.Add(this.firstStringLabel);
            this.fileNameGroupBox.Controls.Add(this.newFileRadioButton);
            this.fileNameGroupBox.Controls.Add(this.originalFileRadioButton);
            this.fileNameGroupBox.Controls.Add(this.exampleTextBox);
            this.fileNameGroupBox.Controls.Add(this.additionalStringLabel);
            this.fileNameGroupBox.Location = new System.Drawing.Point(202, 431);
            this.fileNameGroupBox.Name = "fileNameGroupBox";
            this.fileNameGroupBox.Size = new System.Drawing.Size(620, 159);
            this.fileNameGroupBox.TabIndex = 3;
            this.fileNameGroupBox.TabStop = false;
            this.fileNameGroupBox.Text = "*SortKeyFileName";
            // 
            // additionalStringTextBox
            // 
            this.additionalStringTextBox.Location = new System.Drawing.Point(291, 84);
            this.additionalStringTextBox.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.additionalStringTextBox.MaxLength = 32;
            this.additionalStringTextBox.Name = "additionalStringTextBox";
            this.additionalStringTextBox.Size = new System.Drawing.Size(90, 19);
            this.additionalStringTextBox.TabIndex = 7;
            this.additionalStringTextBox.TextChanged += new System.EventHandler(this.FileName_TextChanged);
            // 
            // exampleTitleLabel
            // 
            this.exampleTitleLabel.AutoSize = true;
            this.exampleTitleLabel.LabelSize = new System.Drawing.Size(60, 17);
            this.exampleTitleLabel.Location = new System.Drawing.Point(23, 133);
            this.exampleTitleLabel.MaximumSize = new System.Drawing.Size(60, 17);
            this.exampleTitleLabel.MinimumSize = new System.Drawing.Size(60, 17);
            this.exampleTitleLabel.Name = "exampleTitleLabel";
            this.exampleTitleLabel.Size = new System.Drawing.Size(60, 17);
            this.exampleTitleLabel.TabIndex = 9;
            this.exampleTitleLabel.Text = "*SaveBatchFileNameExample";
            this.exampleTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fileNoIncrementCheckBox
            // 
            this.fileNoIncrementCheckBox.AutoSize = true;
            this.fileNoIncrementCheckBox.Checked = true;
            this.fileNoIncrementCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fileNoIncrementCheckBox.Enabled = false;
            this.fileNoIncrementCheckBox.Location = new System.Drawing.Point(158, 109);
            this.fileNoIncrementCheckBox.Name = "fileNoIncrementCheckBox";
            this.fileNoIncrementCheckBox.Size = new System.Drawing.Size(198, 16);
            this.fileNoIncrementCheckBox.TabIndex = 8;
            this.fileNoIncrementCheckBox.Text = "*SaveBatchSaveSequenceNumber";
            this.fileNoIncrementCheckBox.UseVisualStyleBackColor = true;
            // 
            // fileNoLabel
            // 
            this.fileNoLabel.AutoSize = true;
            this.fileNoLabel.Enabled = false;
            this.fileNoLabel.Location = new System.Drawing.Point(158, 66);
            this.fileNoLabel.Name = "fileNoLabel";
            this.fileNoLabel.Size = new System.Drawing.Size(170, 12);
            this.fileNoLabel.TabIndex = 4;
            this.fileNoLabel.Text = "*SaveFilenameSequenceNumber";
            // 
            // fileNoTextBox
            // 
            this.fileNoTextBox.AdjustDigitsFunc = null;
            this.fileNoTextBox.Enabled = false;
            this.fileNoTextBox.FormatString = null;
            this.fileNoTextBox.IsDecimal = false;
            this.fileNoTextBox.IsText = true;
            this.fileNoTextBox.Location = new System.Drawing.Point(158, 84);
            this.fileNoTextBox.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.fileNoTextBox.Maximum = 0D;
            this.fileNoTextBox.MaxLength = 8;
            this.fileNoTextBox.Minimum = 0D;
            this.fileNoTextBox.Name = "fileNoTextBox";
            this.fileNoTextBox.Size = new System.Drawing.Size(90, 19);
            this.fileNoTextBox.TabIndex = 5;
            this.fileNoTextBox.TextChanged += new System.EventHandler(this.FileName_TextChanged);
            this.fileNoTextBox.Validated += new System.EventHandler(this.fileNoTextBox_Validated);
            // 
            // firstStringTextBox
            // 
            this.firstStringTextBox.Location = new System.Drawing.Point(25, 84);
            this.firstStringTextBox.MaxLength = 32;
            this.firstStringTextBox.Name = "firstStringTextBox";
            this.firstStringTextBox.Size = new System.Drawing.Size(90, 19);
            this.firstStringTextBox.TabIndex = 3;
            this.firstStringTextBox.TextChanged += new System.EventHandler(this.FileName_TextChanged);
            this.firstStringTextBox.LostFocus += new System.EventHandler(this.FileName_LostFocus);
            // 
            // firstStringLabel
            // 
            this.firstStringLabel.AutoSize = true;
            this.firstStringLabel.Location = new System.Drawing.Point(25, 66);
            this.firstStringLabel.Margin = new System.Windows.Forms.Padding(3);
            this.firstStringLabel.Name = "firstStringLabel";
            this.firstStringLabel.Size = new System.Drawing.Size(144, 12);
            this.firstStringLabel.TabIndex = 2;
            this.firstStringLabel.Text = "*SaveBatchFileNamePrefix";
            // 
            // newFileRadioButton
            // 
            this.newFileRadioButton.AutoSize = true;
            this.newFileRadioButton.Location = new System.Drawing.Point(10, 44);
            this.newFileRadioButton.Name = "newFileRadioButton";
            this.newFileRadioButton.Size = new System.Drawing.Size(154, 16);
            this.newFileRadioButton.TabIndex = 1;
            this.newFileRadioButton.Text = "*SaveBatchNewFileName";
            this.newFileRadioButton.UseVisualStyleBackColor = true;
            this.newFileRadioButton.CheckedChanged += new System.EventHandler(this.fileTypeRadioButton_CheckedChanged);
            // 
            // originalFileRadioButton
            // 
            this.originalFileRadioButton.AutoSize = true;
            this.originalFileRadioButton.Checked = true;
            this.originalFileRadioButton.Location = new System.Drawing.Point(10, 20);
            this.originalFileRadioButton.Name = "originalFileRadioButton";
            this.originalFileRadioButton.Size = new System.Drawing.Size(170, 16);
            this.originalFileRadioButton.TabIndex = 0;
            this.originalFileRadioButton.TabStop = true;
            this.originalFileRadioButton.Text = "*SaveBatchCurrentFileName";
            this.originalFileRadioButton.UseVisualStyleBackColor = true;
            this.originalFileRadioButton.CheckedChanged += new System.EventHandler(this.fileTypeRadioButton_CheckedChanged);
            // 
            // exampleTextBox
            // 
            this.exampleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exampleTextBox.Location = new System.Drawing.Point(89, 135);
            this.exampleTextBox.Name = "exampleTextBox";
            this.exampleTextBox.ReadOnly = true;
            this.exampleTextBox.Size = new System.Drawing.Size(516, 12);
            this.exampleTextBox.TabIndex = 10;
            this.exampleTextBox.TabStop = false;
            this.exampleTextBox.Text = "XXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // additionalStringLabel
            // 
            this.additionalStringLabel.AutoSize = true;
            this.additionalStringLabel.Location = new System.Drawing.Point(291, 66);
            this.additionalStringLabel.Name = "additionalStringLabel";
            this.additionalStringLabel.Size = new System.Drawing.Size(144, 12);
            this.additionalStringLabel.TabIndex = 6;
            this.additionalStringLabel.Text = "*SaveBatchFileNameSuffix";
            // 
            // saveFolderGroupBox
            // 
            this.saveFolderGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.saveFolderGroupBox.Controls.Add(this.createSubFolderLabel);
            this.saveFolderGroupBox.Controls.Add(this.createSubFolderComboBox);
            this.saveFolderGroupBox.Controls.Add(this.createSubFolderCheckBox);
            this.saveFolderGroupBox.Controls.Add(this.followingFolderRadioButton);
            this.saveFolderGroupBox.Controls.Add(this.originalFolderRadioButton);
            this.saveFolderGroupBox.Controls.Add(this.referFolderButton);
            this.saveFolderGroupBox.Controls.Add(this.outputFolderPathTextBox);
            this.saveFolderGroupBox.Controls.Add(this.subFolderNameTextBox);
            this.saveFolderGroupBox.Location = new System.Drawing.Point(202, 12);
            this.saveFolderGroupBox.Name = "saveFolderGroupBox";
            this.saveFolderGroupBox.Size = new System.Drawing.Size(620, 153);
            this.saveFolderGroupBox.TabIndex = 1;
            this.saveFolderGroupBox.TabStop = false;
            this.saveFolderGroupBox.Text = "*BatchSaveDlgSaveFolder";
            // 
            // createSubFolderLabel
            // 
            this.createSubFolderLabel.AutoSize = true;
            this.createSubFolderLabel.LabelSize = new System.Drawing.Size(144, 17);
            this.createSubFolderLabel.Location = new System.Drawing.Point(189, 124);
            this.createSubFolderLabel.MaximumSize = new System.Drawing.Size(144, 17);
            this.createSubFolderLabel.MinimumSize = new System.Drawing.Size(144, 17);
            this.createSubFolderLabel.Name = "createSubFolderLabel";
            this.createSubFolderLabel.Size = new System.Drawing.Size(144, 17);
            this.createSubFolderLabel.TabIndex = 6;
            this.createSubFolderLabel.Text = "*SaveBatchSubfolder";
            this.createSubFolderLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // createSubFolderComboBox
            // 
            this.createSubFolderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.createSubFolderComboBox.Enabled = false;
            this.createSubFolderComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.createSubFolderComboBox.FormattingEnabled = true;
            this.createSubFolderComboBox.Location = new System.Drawing.Point(40, 121);
            this.createSubFolderComboBox.Name = "createSubFolderComboBox";
            this.createSubFolderComboBox.Size = new System.Drawing.Size(124, 20);
            this.createSubFolderComboBox.TabIndex = 5;
            this.createSubFolderComboBox.DropDown += new System.EventHandler(this.createSubFolderComboBox_DropDown);
            this.createSubFolderComboBox.SelectedIndexChanged += new System.EventHandler(this.createSubFolderComboBox_SelectedIndexChanged);
            // 
            // createSubFolderCheckBox
            // 
            this.createSubFolderCheckBox.AutoSize = true;
            this.createSubFolderCheckBox.Location = new System.Drawing.Point(25, 99);
            this.createSubFolderCheckBox.Name = "createSubFolderCheckBox";
            this.createSubFolderCheckBox.Size = new System.Drawing.Size(167, 16);
            this.createSubFolderCheckBox.TabIndex = 4;
            this.createSubFolderCheckBox.Text = "*SaveBatchCreateSubfolder";
            this.createSubFolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // followingFolderRadioButton
            // 
            this.followingFolderRadioButton.AutoSize = true;
            this.followingFolderRadioButton.Location = new System.Drawing.Point(10, 44);
            this.followingFolderRadioButton.Name = "followingFolderRadioButton";
            this.followingFolderRadioButton.Size = new System.Drawing.Size(164, 16);
            this.followingFolderRadioButton.TabIndex = 1;
            this.followingFolderRadioButton.Text = "*SaveBatchFollowingFolder";
            this.followingFolderRadioButton.UseVisualStyleBackColor = true;
            // 
            // originalFolderRadioButton
            // 
            this.originalFolderRadioButton.AutoSize = true;
            this.originalFolderRadioButton.Checked = true;
            this.originalFolderRadioButton.Location = new System.Drawing.Point(10, 20);
            this.originalFolderRadioButton.Name = "originalFolderRadioButton";
            this.originalFolderRadioButton.Size = new System.Drawing.Size(165, 16);
            this.originalFolderRadioButton.TabIndex = 0;
            this.originalFolderRadioButton.TabStop = true;
            this.originalFolderRadioButton.Text = "*SaveBatchOriginalFilePath";
            this.originalFolderRadioButton.UseVisualStyleBackColor = true;
            // 
            // referFolderButton
            // 
            this.referFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.referFolderButton.Enabled = false;
            this.referFolderButton.Location = new System.Drawing.Point(491, 66);
            this.referFolderButton.Name = "referFolderButton";
            this.referFolderButton.Size = new System.Drawing.Size(114, 23);
            this.referFolderButton.TabIndex = 3;
            this.referFolderButton.Text = "*ButtonBrowse";
            this.referFolderButton.UseVisualStyleBackColor = true;
            this.referFolderButton.Click += new System.EventHandler(this.referFolderButton_Click);
            // 
            // outputFolderPathTextBox
            // 
            this.outputFolderPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputFolderPathTextBox.Enabled = false;
            this.outputFolderPathTextBox.Location = new System.Drawing.Point(25, 68);
            this.outputFolderPathTextBox.Name = "outputFolderPathTextBox";
            this.outputFolderPathTextBox.ReadOnly = true;
            this.outputFolderPathTextBox.Size = new System.Drawing.Size(460, 19);
            this.outputFolderPathTextBox.TabIndex = 2;
            this.outputFolderPathTextBox.TabStop = false;
            // 
            // subFolderNameTextBox 
            // 
            this.subFolderNameTextBox.Enabled = false;
            this.subFolderNameTextBox.Location = new System.Drawing.Point(339, 121);
            this.subFolderNameTextBox.MaxLength = 32;
            this.subFolderNameTextBox.Name = "subFolderNameTextBox";
            this.subFolderNameTextBox.Size = new System.Drawing.Size(185, 19);
            this.subFolderNameTextBox.TabIndex = 7;
            this.subFolderNameTextBox.Validated += new System.EventHandler(this.createSubFolderTextBox_Validated);
            // 
            // targetFileNameListView
            // 
            this.targetFileNameListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.targetFileNameListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fileNameColumns});
            this.targetFileNameListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.targetFileNameListView.HideSelection = false;
            this.targetFileNameListView.LabelWrap = false;
            this.targetFileNameListView.Location = new System.Drawing.Point(2, 12);
            this.targetFileNameListView.MultiSelect = false;
            this.targetFileNameListView.Name = "targetFileNameListView";
            this.targetFileNameListView.Size = new System.Drawing.Size(192, 682);
            this.targetFileNameListView.TabIndex = 0;
            this.targetFileNameListView.TileSize = new System.Drawing.Size(250, 15);
            this.targetFileNameListView.UseCompatibleStateImageBehavior = false;
            this.targetFileNameListView.View = System.Windows.Forms.View.Details;
            // 
            // fileNameColumns
            // 
            this.fileNameColumns.Width = 25;
            // 
            // outputSettingsControl
            // 
            this.outputSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputSettingsControl.FileType = Selnevel.Jalletor.App.Utility.DAPSaveFileType.ExifJPEG;
            this.outputSettingsControl.Location = new System.Drawing.Point(202, 171);
            this.outputSettingsControl.Name = "outputSettingsControl";
            this.outputSettingsControl.OriginalSize = new System.Drawing.Size(100, 100);
            this.outputSettingsControl.Size = new System.Drawing.Size(620, 254);
            this.outputSettingsControl.TabIndex = 2;
            this.outputSettingsControl.VisibleChangeImageSize = true;
            this.outputSettingsControl.VisibleFileTypeAndRecipe = true;
            this.outputSettingsControl.VisibleSaveExifInfoLevel = true;
            this.outputSettingsControl.VisibleUpscaling = Selnevel.Jalletor.App.View.CustomControl.DAPSaveFileImageSizeControl.UpscalingDispState.enable;
            // 
            // DAPFileSaveDlg
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(827, 703);
            this.Controls.Add(this.outputSettingsControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveOnlyRawButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.transferGroupBox);
            this.Controls.Add(this.fileNameGroupBox);
            this.Controls.Add(this.saveFolderGroupBox);
            this.Controls.Add(this.targetFileNameListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPFileSaveDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "*SaveBatchSetting";
            this.transferGroupBox.ResumeLayout(false);
            this.transferGroupBox.PerformLayout();
            this.fileNameGroupBox.ResumeLayout(false);
            this.fileNameGroupBox.PerformLayout();
            this.saveFolderGroupBox.ResumeLayout(false);
            this.saveFolderGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
