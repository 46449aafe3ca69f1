/*
 * Loads the persisted user settings into the settings dialog's controls, writes the controls back
 * into Settings.Default, and passes some of the results on to the main controller. ReadUserSetting
 * copies each stored value into its control. On OK, okButton_Click first calls SaveUserSetting to
 * copy the control state back, then sends follow-up requests through mainController events, saves
 * the settings and closes the dialog. Cancel only closes, with no SaveUserSetting and no
 * Settings.Default.Save. SetText fills the captions from resource strings, and SetLabelSize
 * resizes the value and unit labels. Smaller helpers read the profile combo selections, climb a
 * tree node up to its drive, open a monitor profile file picker and fetch cache sizes off the UI
 * thread.
 */
using System;
using System.IO;
using System.Diagnostics.Contracts;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.ViewModel;
using Selnevel.Jalletor.App.ViewModel.Command;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.Dialog;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Common.Dsf;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.Dialog
{
    using DAPStrings = global::DAPStrings.Properties.Resources;

    /// <summary>
    /// Class for DAPSettingsDlg.
    /// </summary>
    public partial class DAPSettingsDlg : DAPDialog
    {
        /// <summary>
        /// handling on click OK button.
        /// </summary>
        /// <param name="sender">event objct.</param>
        /// <param name="e">event param.</param>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // SaveUserSetting must run first. The checks below read Settings.Default (color
            // matching, copy stamp preview, thumbnail sequence), so they see the values just
            // chosen in the dialog rather than the values the dialog opened with.
            this.SaveUserSetting();

            // シングルクリック（確認時の操作）の設定
            this.mainController.EventChangeFitZoom.Request(this.singleClickRadioButton.Checked);

            // デスクトップの設定を再取得
            if (Settings.Default.SettingDlgColorMatching == DAPColorMatchingType.OSSetting)
            {
                // The monitor profile is re-read only when the OS-setting color matching option
                // was chosen. With sRGB or a user-specified profile, no request is sent here.
                this.mainController.EventChangeSystemMonitorProfile.Request(true);
            }

            // コピースタンプの表示設定を更新
            uint copyStampPreview = 0;
            // In a 32-bit process the value sent stays 0 whatever the checkbox shows. In a 64-bit
            // process a checked box sends 1 and an unchecked one sends 0. The stored setting
            // itself always keeps the checkbox state, because SaveUserSetting wrote it earlier.
            if (JALLETORUtility.Is32BitProcess() == false)
            {
                copyStampPreview = Settings.Default.SettingDlgApplyCopyStampToPreview ? 1u : 0u;
            }
            // 設定値を保存する
            this.mainController.EventSetSystemPropertyData.Request(JalletorSystemPropertyID.copystampPreview, copyStampPreview);

            // サムネイルの表示順を保持しない場合、保持している表示順をクリアする
            if (Settings.Default.SettingDlgThumbnailSeq == false)
            {
                // The stored display order is cleared only when the keep-order checkbox is off.
                // When it is on, nothing is sent and the existing order stays.
                this.mainController.EventDeleteSortedData.Request();
            }

            // DialogResult is set before Close so that a caller of ShowDialog sees OK. Save then
            // persists every value SaveUserSetting put into Settings.Default.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Settings.Default.Save();
            this.Close();
        }

        /// <summary>
        /// handling on click Cancel button.
        /// </summary>
        /// <param name="sender">event object.</param>
        /// <param name="e">event param.</param>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // No values are copied back or persisted here. However, ReadUserSetting may already
            // have put the desktop folder into Settings.Default in memory as the cache path, and
            // that value stays there until something else saves or reloads it.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// set string.
        /// </summary>
        private void SetText()
        {
            // Fills every caption of the dialog, its tabs, group boxes, buttons and labels from
            // the resource table, so the displayed language follows the resource culture.
            this.Text = DAPStrings.LOCAL0624;

            this.generalSettingsTabPage.Text = DAPStrings.LOCAL0625;
            this.imageProcessingTabPage.Text = DAPStrings.LOCAL0821;
            this.imageProcessingTabPage2.Text = DAPStrings.LOCAL1177;
            this.colorManagementTabPage.Text = DAPStrings.LOCAL0822;
            this.viewSettingsTabPage.Text = DAPStrings.LOCAL0654;

            this.startFolderGroupBox.Text = DAPStrings.LOCAL0626;
            this.lastFolderRadioButton.Text = DAPStrings.LOCAL0627;
            this.reservedFolderRadioButton.Text = DAPStrings.LOCAL0628;
            this.referReservedFolderButton.Text = DAPStrings.LOCAL0303_E;
            // Cleared here and filled later by ReadUserSetting. If SetText ran after
            // ReadUserSetting, it would wipe the loaded folder path, and the same holds for the
            // cache path and monitor profile text boxes below.
            this.reservedFolderPathTextBox.Text = string.Empty;
            this.saveRecipeGroupBox.Text = DAPStrings.LOCAL0629;
            this.confirmSaveRecipeRadioButton.Text = DAPStrings.LOCAL0630;
            this.autoSaveRecipeRadioButton.Text = DAPStrings.LOCAL0631;

            this.moviePreviewGroupBox.Text = DAPStrings.LOCAL1104;
            this.useEOSMovieUtilityCheckBox.Text = DAPStrings.LOCAL1105;
            this.useEMUDescriptionLabel.Text = DAPStrings.LOCAL1157;

            this.receiveFileGroupBox.Text = DAPStrings.LOCAL0637;
            this.receiveFileAutoFocusCheckBox.Text = DAPStrings.LOCAL0638;
            this.largeDispChangeGroupBox.Text = DAPStrings.LOCAL0634;
            this.singleClickRadioButton.Text = DAPStrings.LOCAL0635;
            this.doubleClickRadioButton.Text = DAPStrings.LOCAL0636;

            this.outputImageResolutionGroupBox.Text = DAPStrings.LOCAL0641;
            this.dpiLabel.Text = DAPStrings.LOCAL0642;
            this.clearCacheGroupBox_for44.Text = DAPStrings.LOCAL1123;
            this.clearCacheExecuteButton_for44.Text = DAPStrings.LOCAL1141;
            this.cacheSizeUnitLabel_for44.Text = DAPStrings.LOCAL1144;
            this.currentCacheSizeLabel.Text = DAPStrings.LOCAL1160;
            this.cacheSizeUnitDPRAWLabel.Text = DAPStrings.LOCAL1144;
            this.clearCacheDPRAWExecuteButton.Text = DAPStrings.LOCAL1141;
            this.currentCacheSizeDPRAWLabel.Text = DAPStrings.LOCAL1273;
            this.maxCacheSizeLabel.Text = DAPStrings.LOCAL1161;
            this.maxCacheSizeUnitLabel.Text = DAPStrings.LOCAL1163;
            // The range labels take the track bar's own Minimum and Maximum rather than a resource
            // string, so they stay correct whatever range the track bar is given.
            this.minValueLabel.Text = this.maxCacheSizeTrackBar.Minimum.ToString();
            this.maxValueLabel.Text = this.maxCacheSizeTrackBar.Maximum.ToString();
            this.saveCacheFilePathLabel.Text = DAPStrings.LOCAL1162;
            this.saveFolderButton.Text = DAPStrings.LOCAL0303_E;
            // Like the reserved folder box, this cache path box is left empty for ReadUserSetting
            // to fill from the stored cache folder.
            this.savePathElipsisTextBox.Text = string.Empty;
            this.resetPathButton.Text = DAPStrings.LOCAL1182;

            this.jpegImageQualityGroupBox.Text = DAPStrings.LOCAL0643;
            this.jpegNoiseReductionCheckBox.Text = DAPStrings.LOCAL0644;
            this.settingsPerPictureStyleGroupBox.Text = DAPStrings.LOCAL0645;
            this.settingsPerPictureStyleCheckBox.Text = DAPStrings.LOCAL0646;

            this.previewSettingGroupBox.Text = DAPStrings.LOCAL1062;
            this.applyCopyStampToPreviewCheckBox.Text = DAPStrings.LOCAL1063;
            this.applyCopyStampDescriptionLabel.Text = DAPStrings.LOCAL1064;

            this.initNRSettingGroupBox.Text = DAPStrings.LOCAL1125;
            this.initSettingNRUseCameraRadioButton.Text = DAPStrings.LOCAL1126;
            this.initSettingNRSetParamRadioButton.Text = DAPStrings.LOCAL1127;
            this.yNoiseReductionLabel.Text = DAPStrings.LOCAL0268;
            this.cNoiseReductionLabel.Text = DAPStrings.LOCAL0269;
            this.noiseForRAWImageDiscriptionLabel.Text = DAPStrings.LOCAL1143;

            this.sharpnessGroupBox.Text = DAPStrings.LOCAL1128;
            this.sharpnessUseCameraRadioButton.Text = DAPStrings.LOCAL1129;
            this.sharpnessSetParamRadioButton.Text = DAPStrings.LOCAL1130;
            this.sharpnessLabel.Text = DAPStrings.LOCAL0261;
            // The level label reuses the same string as the plain sharpness label, so both
            // sharpness modes show the same caption for their main value.
            this.sharpnessLevelLabel.Text = DAPStrings.LOCAL0261;
            this.sharpnessFrequencyLabel.Text = DAPStrings.LOCAL0262;
            this.sharpnessThresholdLabel.Text = DAPStrings.LOCAL0263;
            this.sharpnessForRAWImageDiscriptionLabel.Text = DAPStrings.LOCAL1143;

            this.quickCheckSettingGroupBox.Text = DAPStrings.LOCAL1164;
            this.useCameraSettingRadioButton.Text = DAPStrings.LOCAL1165;
            this.useRecipeSettingRadioButton.Text = DAPStrings.LOCAL1166;

            this.GPUSettingsGroupBox.Text = DAPStrings.LOCAL1167;
            this.useGPUCheckBox.Text = DAPStrings.LOCAL1168;
            this.useGPUDescriptionLabel.Text = DAPStrings.LOCAL1176;

            this.defaultColorSpaceGroupBox.Text = DAPStrings.LOCAL0647;
            this.sRgbRadioButton.Text = DAPStrings.LOCAL0932;
            this.adobeRgbRadioButton.Text = DAPStrings.LOCAL0933;
            this.wideGamutRgbRadioButton.Text = DAPStrings.LOCAL0934;
            this.appleRgbRadioButton.Text = DAPStrings.LOCAL0935;
            this.colorMatchRgbRadioButton.Text = DAPStrings.LOCAL0936;
            this.colorSpaceCheckBox.Text = DAPStrings.LOCAL0648;

            this.colorMatchingGroupBox.Text = DAPStrings.LOCAL0590;
            this.displayLabel.Text = DAPStrings.LOCAL0649;
            this.sRgbDisplayRadioButton.Text = DAPStrings.LOCAL0932;
            this.osSettingsRadioButton.Text = DAPStrings.LOCAL0650;
            this.monitorProfileRadioButton.Text = DAPStrings.LOCAL0651;
            this.referMoniterProfileButton.Text = DAPStrings.LOCAL0303_E;
            // Emptied here. ReadUserSetting later puts in only the file name of the stored profile
            // and keeps the full path in the Tag.
            this.moniterProfilePathTextBox.Text = string.Empty;
            this.printProfileLabel.Text = DAPStrings.LOCAL0591;
            this.cmykProfileLabel.Text = DAPStrings.LOCAL0592;
            this.printMattchingLabel.Text = DAPStrings.LOCAL0593;
            this.printMatchingPerceiveRadioButton.Text = DAPStrings.LOCAL0569;
            this.printMatchingRelativelyRadioButton.Text = DAPStrings.LOCAL0570;
            this.cmykMattchingLabel.Text = DAPStrings.LOCAL0593;
            this.cmykMatchingPerceiveRadioButton.Text = DAPStrings.LOCAL0569;
            this.cmykMatchingRelativelyRadioButton.Text = DAPStrings.LOCAL0570;

            this.thumbnailSeqGroupBox.Text = DAPStrings.LOCAL0632;
            this.saveSeqCheckBox.Text = DAPStrings.LOCAL0633;
            this.thumbnailOderDescriptionLabel.Text = DAPStrings.LOCAL1142;

            this.toolTipGroupBox.Text = DAPStrings.LOCAL0655;
            this.toolTipCheckBox.Text = DAPStrings.LOCAL0656;
            this.userInterfaceGroupBox.Text = DAPStrings.LOCAL0657;
            this.restoreDefaultCheckBox.Text = DAPStrings.LOCAL0658;

            this.imageBgColorGroupBox.Text = DAPStrings.LOCAL0659;
            this.labelPreViewImageBGColor.Text = DAPStrings.LOCAL0660;
            this.userInterfaceGroupBox45.Text = DAPStrings.LOCAL1216;
            this.restoreSizePosRadioButton.Text = DAPStrings.LOCAL1217;
            this.restoreAllRadioButton.Text = DAPStrings.LOCAL1218;
            // This checkbox shares its caption with restoreDefaultCheckBox, so both user-interface
            // group boxes show the same wording.
            this.initUILocSizeCheckBox.Text = DAPStrings.LOCAL0658;
            this.okButton.Text = DAPStrings.LOCAL0002;
            this.cancelButton.Text = DAPStrings.LOCAL0003;
            this.applySettingDiscriptionLabel.Text = DAPStrings.LOCAL1139;
        }

        /// <summary>
        /// Set control size for localization
        /// </summary>
        public void SetLabelSize()
        {
            // Each right-aligned value, unit or description label is resized through
            // UpdateRightAdjustSize. Only the labels listed here are adjusted, so a new
            // right-aligned label must be added to this list or it keeps its designer size.
            this.cacheSizeLabel_for44.UpdateRightAdjustSize();
            this.cacheSizeUnitLabel_for44.UpdateRightAdjustSize();
            this.cacheSizeDPRAWLabel.UpdateRightAdjustSize();
            this.cacheSizeUnitDPRAWLabel.UpdateRightAdjustSize();
            this.maxCacheSizeValueLabel.UpdateRightAdjustSize();
            this.maxCacheSizeUnitLabel.UpdateRightAdjustSize();
            this.minValueLabel.UpdateRightAdjustSize();
            this.maxValueLabel.UpdateRightAdjustSize();
            this.noiseForRAWImageDiscriptionLabel.UpdateRightAdjustSize();
            this.yNoiseReductionLabel.UpdateRightAdjustSize();
            this.cNoiseReductionLabel.UpdateRightAdjustSize();
            this.sharpnessForRAWImageDiscriptionLabel.UpdateRightAdjustSize();
            this.sharpnessLevelLabel.UpdateRightAdjustSize();
            this.sharpnessFrequencyLabel.UpdateRightAdjustSize();
            this.sharpnessThresholdLabel.UpdateRightAdjustSize();
        }

        /// <summary>
        /// Read user Settings.
        /// </summary>
        private void ReadUserSetting()
        {
            // 起動時のフォルダで「最後に開いたフォルダ」「指定」でラジオボタン切り替え
            if (Settings.Default.SettingDlgDefaultFolder == (int)DAPDef.DefaultFolder.LastOpen)
                this.lastFolderRadioButton.Checked = true;
            else
                this.reservedFolderRadioButton.Checked = true;
            // The stored directory is shown even when the last-opened-folder option is selected.
            // SaveUserSetting writes it back only when the reserved option is checked and the box
            // is not empty.
            this.reservedFolderPathTextBox.Text = Settings.Default.GetOpenSaveFileDialogInitialDirectoryG();

            // レシピの保存で「確認する」「自動保存」でラジオボタン切り替え
            if (Settings.Default.SettingDlgRecipeSave == (int)DAPDef.SettingRecipeSave.Confirm)
                this.confirmSaveRecipeRadioButton.Checked = true;
            else
                this.autoSaveRecipeRadioButton.Checked = true;

            // The checkbox state is read again on OK, when okButton_Click decides whether to clear
            // the stored thumbnail order.
            this.saveSeqCheckBox.Checked = Settings.Default.SettingDlgThumbnailSeq;

            // 確認時の操作」で「シングルクリック」「ダブルクリック」でラジオボタン切り替え
            this.singleClickRadioButton.Checked = Settings.Default.SettingDlgChangeFitZoomOperationSingleClick;
            // Setting both buttons from the same flag, one of them negated, keeps exactly one of
            // the pair checked.
            this.doubleClickRadioButton.Checked = !Settings.Default.SettingDlgChangeFitZoomOperationSingleClick;

            this.receiveFileAutoFocusCheckBox.Checked = Settings.Default.SettingDlgReceiveFileAutoFocus;

            this.outputImageResolutionTextBox.Text = Settings.Default.SettingDlgOutputImageResolution.ToString();

            this.useEOSMovieUtilityCheckBox.Checked = Settings.Default.SettingDlgUseEMUPreview;
            // The checkbox is greyed out when the controller reports no EMU. It still shows the
            // stored value, and SaveUserSetting saves whatever state it holds.
            this.useEOSMovieUtilityCheckBox.Enabled = this.mainController.ExistEMU;

            // The stored cache size is assigned straight to the track bar's Value. Its
            // ValueChanged handler then updates the number label shown beside it.
            this.maxCacheSizeTrackBar.Value = Settings.Default.SettingDlgMaxThumbnailCacheSize;
            // キャッシュ保存場所が空ならDesktopで初期化する。
            if (Settings.Default.SettingDlgFolderPathForCache.IsNullOrEmpty())
            {
                // When no cache folder is stored, the controller's desktop folder, returned
                // through the out parameter, is written into Settings.Default in memory. It is
                // persisted only if the OK path later calls Save.
                string desktopPath = string.Empty;
                mainController.EventGetSystemPropertyData.Request(JalletorSystemPropertyID.getDesktopFolder, out desktopPath);
                Settings.Default.SettingDlgFolderPathForCache = desktopPath;
            }
            // The text box shows the path that SaveUserSetting copies back unchanged into
            // SettingDlgFolderPathForCache.
            this.savePathElipsisTextBox.Text = Settings.Default.SettingDlgFolderPathForCache;

            this.jpegNoiseReductionCheckBox.Checked = Settings.Default.SettingDlgJpegNoiseReduction;
            this.settingsPerPictureStyleCheckBox.Checked = Settings.Default.SettingDlgSettingsPerPictureStyle;
            this.applyCopyStampToPreviewCheckBox.Checked = Settings.Default.SettingDlgApplyCopyStampToPreview;

            this.initSettingNRUseCameraRadioButton.Checked = !Settings.Default.SettingDlgNRSetInitParam;
            this.initSettingNRSetParamRadioButton.Checked = Settings.Default.SettingDlgNRSetInitParam;
            this.yNoiseReductionNumeric.Value = Settings.Default.SettingDlgNoiseReductionY;
            this.cNoiseReductionNumeric.Value = Settings.Default.SettingDlgNoiseReductionC;

            this.sharpnessUseCameraRadioButton.Checked = !Settings.Default.SettingDlgSharpnessSetInitParam;
            this.sharpnessSetParamRadioButton.Checked = Settings.Default.SettingDlgSharpnessSetInitParam;
            // Index 0 stands for sharpness mode and index 1 for the other mode. SaveUserSetting
            // turns this back into a flag by testing SelectedIndex == 0.
            this.sharpnessModeComboBox.SelectedIndex = Settings.Default.SettingDlgIsSharpnessMode ? 0 : 1;
            // The mode flag is passed before the four numeric values are loaded, so
            // UpdateSharpnessControl can adjust the sharpness controls for the chosen mode first.
            this.UpdateSharpnessControl(Settings.Default.SettingDlgIsSharpnessMode);
            this.sharpnessNumeric.Value = Settings.Default.SettingDlgSharpness;
            this.sharpnessLevelNumeric.Value = Settings.Default.SettingDlgSharpnessLevel;
            this.sharpnessFrequencyNumeric.Value = Settings.Default.SettingDlgSharpnessFrequency;
            this.sharpnessThresholdNumeric.Value = Settings.Default.SettingDlgSharpnessThreshold;

            this.useCameraSettingRadioButton.Checked = !Settings.Default.SettingDlgQuickSelectUseRecipe;
            this.useRecipeSettingRadioButton.Checked = Settings.Default.SettingDlgQuickSelectUseRecipe;

            this.useGPUCheckBox.Checked = Settings.Default.SettingDlgUseGPU;

            // Any stored value other than sRGB, AdobeRGB, WideGamutRGB or AppleRGB, including
            // ColorMatchRGB, selects the ColorMatch button. This matches the final fallback in
            // SaveUserSetting.
            switch (Settings.Default.SettingDlgDefaultColorSpace)
            {
                case DAPColorSpaceIndex.sRGB:
                    this.sRgbRadioButton.Checked = true;
                    break;

                case DAPColorSpaceIndex.AdobeRGB:
                    this.adobeRgbRadioButton.Checked = true;
                    break;

                case DAPColorSpaceIndex.WideGamutRGB:
                    this.wideGamutRgbRadioButton.Checked = true;
                    break;

                case DAPColorSpaceIndex.AppleRGB:
                    this.appleRgbRadioButton.Checked = true;
                    break;

                default:
                    this.colorMatchRgbRadioButton.Checked = true;
                    break;
            }

            this.colorSpaceCheckBox.Checked = Settings.Default.SettingDlgCheckColorSpace;

            // Any value other than sRGB or OSSetting selects the monitor profile button, which
            // SaveUserSetting stores back as UserSpecified.
            switch (Settings.Default.SettingDlgColorMatching)
            {
                case DAPColorMatchingType.sRGB:
                    this.sRgbDisplayRadioButton.Checked = true;
                    break;

                case DAPColorMatchingType.OSSetting:
                    this.osSettingsRadioButton.Checked = true;
                    break;

                default:
                    this.monitorProfileRadioButton.Checked = true;
                    break;
            }

            // The text box shows only the file name, while the Tag keeps the full path for
            // SaveUserSetting. For example, a stored path of D:\Profiles\mon.icc shows "mon.icc",
            // and the whole path stays in the Tag.
            this.moniterProfilePathTextBox.Text = Path.GetFileName(Settings.Default.SettingDlgMonitorProfileFileName);
            this.moniterProfilePathTextBox.Tag = Settings.Default.SettingDlgMonitorProfileFileName;
            // Item 0 is selected first, so it remains the choice when no profile is stored or no
            // item matches the stored path.
            this.printProfileComboBox.SelectedIndex = 0;
            string printProfileName = Settings.Default.SettingDlgPrintProfileFile;
            if (!printProfileName.IsNullOrEmpty())
            {
                // Items are compared by their Data against the stored path, ignoring case, and the
                // first match wins. Items that are not DAPComboBoxStringItem are skipped.
                for (int index = 0; index < this.printProfileComboBox.Items.Count; ++index)
                {
                    DAPComboBoxStringItem dapComboBoxStringItem = this.printProfileComboBox.Items[index] as DAPComboBoxStringItem;
                    if (dapComboBoxStringItem != null && string.Compare(dapComboBoxStringItem.Data, printProfileName, true) == 0)
                    {
                        this.printProfileComboBox.SelectedIndex = index;
                        break;
                    }
                }
            }

            // A stored intent of 1 selects perceptual, and any other value selects relative.
            // SaveUserSetting writes only 1 or 2.
            if (Settings.Default.SettingDlgPrintIntent == 1)
                this.printMatchingPerceiveRadioButton.Checked = true;
            else
                this.printMatchingRelativelyRadioButton.Checked = true;

            // The CMYK combo follows the same rule as the print combo: item 0 unless an item's
            // Data matches the stored path, ignoring case.
            this.cmykProfileComboBox.SelectedIndex = 0;
            string cmykProfileName = Settings.Default.SettingDlgCMYKProfileFile;
            if (!cmykProfileName.IsNullOrEmpty())
            {
                for (int index = 0; index < this.cmykProfileComboBox.Items.Count; ++index)
                {
                    DAPComboBoxStringItem dapComboBoxStringItem = this.cmykProfileComboBox.Items[index] as DAPComboBoxStringItem;
                    if (dapComboBoxStringItem != null && string.Compare(dapComboBoxStringItem.Data, cmykProfileName, true) == 0)
                    {
                        this.cmykProfileComboBox.SelectedIndex = index;
                        break;
                    }
                }
            }

            // As with printing, only the value 1 selects perceptual and every other value selects
            // relative.
            if (Settings.Default.SettingDlgCMYKIntent == 1)
                this.cmykMatchingPerceiveRadioButton.Checked = true;
            else
                this.cmykMatchingRelativelyRadioButton.Checked = true;

            this.toolTipCheckBox.Checked = Settings.Default.SettingDlgToolTip;
            this.initUILocSizeCheckBox.Checked = Settings.Default.SettingDlgInitUILocSize;
            // Both buttons are set explicitly, so exactly one is checked. Any stored type other
            // than All selects size and position only.
            if (Settings.Default.SettingDlgInitUIType == DAPRestoreUIType.All)
            {
                this.restoreAllRadioButton.Checked = true;
                this.restoreSizePosRadioButton.Checked = false;
            }
            else
            {
                this.restoreSizePosRadioButton.Checked = true;
                this.restoreAllRadioButton.Checked = false;
            }

            // The item list is rebuilt before the stored index is applied. The index and
            // prevSelectedColor are set only when the list has items and the stored index is not
            // negative.
            this.imageBgColorComboBox.Items.Clear();
            this.imageBgColorComboBox.SetPlaceholderItems();
            if (this.imageBgColorComboBox.Items.Count > 0 && Settings.Default.SettingDlgImageBGColor >= 0)
            {
                this.imageBgColorComboBox.SelectedIndex = Settings.Default.SettingDlgImageBGColor;
                this.prevSelectedColor = this.imageBgColorComboBox.SelectedColor;
            }
        }

        /// <summary>
        /// Save user Settings.
        /// </summary>
        private void SaveUserSetting()
        {
            // 起動時のフォルダで「最後に開いたフォルダ」の時、保存する項目を増やした。
            Settings.Default.SettingDlgDefaultFolder = (this.lastFolderRadioButton.Checked) ? (int)DAPDef.DefaultFolder.LastOpen : (int)DAPDef.DefaultFolder.Reserved;
            // When the last-opened-folder option is chosen, the stored initial directory is left
            // as it was. An empty reserved path is not saved either.
            if (this.reservedFolderRadioButton.Checked && !this.reservedFolderPathTextBox.Text.IsNullOrEmpty())
            {
                Settings.Default.SetOpenSaveFileDialogInitialDirectoryG(this.reservedFolderPathTextBox.Text);
            }

            // レシピの保存で「確認する」「自動保存」でラジオボタン切り替え
            Settings.Default.SettingDlgRecipeSave = this.confirmSaveRecipeRadioButton.Checked ? (int)DAPDef.SettingRecipeSave.Confirm : (int)DAPDef.SettingRecipeSave.AutoSave;

            Settings.Default.SettingDlgThumbnailSeq = this.saveSeqCheckBox.Checked;

            // 確認時の操作」で「シングルクリック」「ダブルクリック」でラジオボタン切り替え
            Settings.Default.SettingDlgChangeFitZoomOperationSingleClick = this.singleClickRadioButton.Checked;

            Settings.Default.SettingDlgReceiveFileAutoFocus = this.receiveFileAutoFocusCheckBox.Checked;
            // CurrentValue is cast to uint for storage. ReadUserSetting shows the stored value
            // again through ToString.
            Settings.Default.SettingDlgOutputImageResolution = (uint)this.outputImageResolutionTextBox.CurrentValue;
            Settings.Default.SettingDlgUseEMUPreview = this.useEOSMovieUtilityCheckBox.Checked;
            Settings.Default.SettingDlgMaxThumbnailCacheSize = this.maxCacheSizeTrackBar.Value;
            Settings.Default.SettingDlgFolderPathForCache = this.savePathElipsisTextBox.Text;
            Settings.Default.SettingDlgJpegNoiseReduction = this.jpegNoiseReductionCheckBox.Checked;
            Settings.Default.SettingDlgSettingsPerPictureStyle = this.settingsPerPictureStyleCheckBox.Checked;
            Settings.Default.SettingDlgApplyCopyStampToPreview = this.applyCopyStampToPreviewCheckBox.Checked;

            // Only the set-parameter button is stored, as a flag. ReadUserSetting derives the
            // use-camera button as its negation.
            Settings.Default.SettingDlgNRSetInitParam = this.initSettingNRSetParamRadioButton.Checked;
            Settings.Default.SettingDlgNoiseReductionY = this.yNoiseReductionNumeric.Value;
            Settings.Default.SettingDlgNoiseReductionC = this.cNoiseReductionNumeric.Value;

            Settings.Default.SettingDlgSharpnessSetInitParam = this.sharpnessSetParamRadioButton.Checked;
            // This turns the combo back into the mode flag: index 0 gives true, and any other
            // index gives false.
            Settings.Default.SettingDlgIsSharpnessMode = (this.sharpnessModeComboBox.SelectedIndex == 0);
            Settings.Default.SettingDlgSharpness = this.sharpnessNumeric.Value;
            Settings.Default.SettingDlgSharpnessLevel = this.sharpnessLevelNumeric.Value;
            Settings.Default.SettingDlgSharpnessFrequency = this.sharpnessFrequencyNumeric.Value;
            Settings.Default.SettingDlgSharpnessThreshold = this.sharpnessThresholdNumeric.Value;

            Settings.Default.SettingDlgQuickSelectUseRecipe = this.useRecipeSettingRadioButton.Checked;

            Settings.Default.SettingDlgUseGPU = this.useGPUCheckBox.Checked;

            // The first checked button in this chain wins. If none of the four named buttons is
            // checked, ColorMatchRGB is stored, matching the default branch in ReadUserSetting.
            Settings.Default.SettingDlgDefaultColorSpace = this.sRgbRadioButton.Checked ? DAPColorSpaceIndex.sRGB :
                                                           this.adobeRgbRadioButton.Checked ? DAPColorSpaceIndex.AdobeRGB :
                                                           this.wideGamutRgbRadioButton.Checked ? DAPColorSpaceIndex.WideGamutRGB :
                                                           this.appleRgbRadioButton.Checked ? DAPColorSpaceIndex.AppleRGB :
                                                           DAPColorSpaceIndex.ColorMatchRGB;

            Settings.Default.SettingDlgCheckColorSpace = this.colorSpaceCheckBox.Checked;

            Settings.Default.SettingDlgMonitorProfileFileName = string.Empty;

            // The UserSpecified value covers every case where neither the sRGB nor the OS-setting
            // button is checked.
            if (this.sRgbDisplayRadioButton.Checked)
                Settings.Default.SettingDlgColorMatching = DAPColorMatchingType.sRGB;
            else if (this.osSettingsRadioButton.Checked)
                Settings.Default.SettingDlgColorMatching = DAPColorMatchingType.OSSetting;
            else
                Settings.Default.SettingDlgColorMatching = DAPColorMatchingType.UserSpecified;

            // The full path comes from the Tag, which ReadUserSetting or the file dialog set. A
            // Tag that is null or not a string stores an empty path. The path is kept even when
            // sRGB or OS matching is selected.
            Settings.Default.SettingDlgMonitorProfileFileName = this.moniterProfilePathTextBox.Tag is string ? (string)this.moniterProfilePathTextBox.Tag : string.Empty;

            // Item1 is the selected profile path, or empty, and Item2 is the intent code, 1 for
            // perceptual and 2 for relative.
            var printProfile = GetCurrentPrintProfileControlSetings();
            Settings.Default.SettingDlgPrintProfileFile = printProfile.Item1;
            Settings.Default.SettingDlgPrintIntent = printProfile.Item2;

            var cmykProfile = GetCurrentCMYKProfileControlSetings();
            Settings.Default.SettingDlgCMYKProfileFile = cmykProfile.Item1;
            Settings.Default.SettingDlgCMYKIntent = cmykProfile.Item2;
            
            // tool tips
            Settings.Default.SettingDlgToolTip = this.toolTipCheckBox.Checked;
            // The tooltip manager is switched immediately, without waiting for
            // Settings.Default.Save.
            DAPToolTipManager.Instance.EnableToolTip = this.toolTipCheckBox.Checked;

            // user interface
            Settings.Default.SettingDlgInitUILocSize = this.initUILocSizeCheckBox.Checked;
            // The chosen restore type comes from the two radio buttons. If neither is checked, the
            // result is NotRestore.
            Settings.Default.SettingDlgInitUIType = this.selectUIRestroeToRestoreType();

            // image bg color
            Settings.Default.SettingDlgImageBGColor = this.imageBgColorComboBox.SelectedIndex;
        }

        /// <summary>
        /// Get Current print Profile control selection.
        /// </summary>
        /// <returns>filepath and CMM type.</returns>
        private Tuple<string, uint> GetCurrentPrintProfileControlSetings()
        {
            // With no selection, or with a selected item that is not DAPComboBoxStringItem, the
            // path is empty. The intent is 1 when perceptual is checked and 2 otherwise, the codes
            // ReadUserSetting tests for.
            var selecedProfileItem = this.printProfileComboBox.SelectedItem as DAPComboBoxStringItem;
            return Tuple.Create(selecedProfileItem != null ? selecedProfileItem.Data : string.Empty, (uint)(this.printMatchingPerceiveRadioButton.Checked ? 1 : 2));
        }

        /// <summary>
        /// Get Current cmyk Profile control selection.
        /// </summary>
        /// <returns>filepath and CMM type.</returns>
        private Tuple<string, uint> GetCurrentCMYKProfileControlSetings()
        {
            // Same rule for the CMYK controls: an empty path when nothing usable is selected,
            // intent 1 for perceptual and 2 for relative.
            var selecedProfileItem = this.cmykProfileComboBox.SelectedItem as DAPComboBoxStringItem;
            return Tuple.Create(selecedProfileItem != null ? selecedProfileItem.Data : string.Empty, (uint)(this.cmykMatchingPerceiveRadioButton.Checked ? 1 : 2));
        }

        /// <summary>
        /// Driveノードのテキストをドライブ名として取得する関数
        /// </summary>
        /// <param name="node">Driveノードまたはそこから派生したノード</param>
        /// <returns>ノードのの属するDriveノードのテキストを返す</returns>
        private string GetDriveName(TreeNode node)
        {
            // Climbs the tree recursively until the controller recognizes a drive node, then
            // returns that node's Text. For a folder two levels below a drive node, this takes two
            // recursive calls. A root that is not a drive gives an empty string.
            string driveName = string.Empty;

            if (this.mainController.EventIsDriveNode.Request(node))
            {
                // ノード自身が属するのドライブのノード
                driveName = node.Text;
            }
            else if (node.Parent != null)
            {
                // 上に見れば属するドライブノードが判る
                driveName = this.GetDriveName(node.Parent);
            }

            return driveName;
        }

        /// <summary>
        /// プリント用プロファイル選択ダイアログを表示し、モニタプロファイルのメンバの値更新します。
        /// </summary>
        /// <param name="isSelectChanged">trueの場合、ダイアログのキャンセルに合わせて選択を戻す</param>
        private void ShowMoniterProfileDialog(bool isSelectChanged)
        {
            // The using block disposes the dialog whether the user confirms or cancels.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = printProfileFolder;
                // The filter shows the localized description followed by the pattern list, and
                // only .icc and .icm files are offered.
                dialog.Filter = DAPStrings.LOCAL1044 + " (*.icc,*.icm)" + "|*.icc;*.icm";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // As in ReadUserSetting, the name goes to Text and the full path goes to Tag,
                    // which SaveUserSetting later stores.
                    this.moniterProfilePathTextBox.Text = Path.GetFileName(dialog.FileName);
                    this.moniterProfilePathTextBox.Tag = dialog.FileName;
                }
                else
                {
                    // On cancel the selection reverts to the OS setting only when the caller asks
                    // for it. The previous Text and Tag are left unchanged in either case.
                    if (isSelectChanged)
                    {
                        this.osSettingsRadioButton.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// キャッシュファイルサイズを取得
        /// </summary>
        private async void UpdateCacheFileSize()
        {
            // 各サイズ取得
            var cacheSize = await Task.Run(() => this.mainController.EventGetCacheFileSize.Request());
            // The two sizes are fetched one after the other on the thread pool. Each await resumes
            // on the calling context, so the labels below are set from that context.
            var dprawCacheSize = await Task.Run(() => this.mainController.EventGetCacheFileSize.Request(JalletorReleaseCacheType.DualPixelRaw));
            // The format uses group separators and one decimal place. For example, 1234.56 becomes
            // "1,234.6", with the separators depending on the current culture.
            this.cacheSizeLabel_for44.Text = cacheSize.ToString(",##0.0");
            this.cacheSizeDPRAWLabel.Text = dprawCacheSize.ToString(",##0.0");
        }

        /// <summary>
        /// maxCacheSizeTrackBarのValueが変更された
        /// </summary>
        /// <param name="sender">イベント発生器</param>
        /// <param name="e">イベント引数</param>
        private void maxCacheSizeTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the number label next to the track bar in step with every change of its value,
            // including the assignment in ReadUserSetting.
            this.maxCacheSizeValueLabel.Text = this.maxCacheSizeTrackBar.Value.ToString();
        }

        private DAPRestoreUIType selectUIRestroeToRestoreType()
        {
            // Size and position is tested first. ReadUserSetting always checks one of the two
            // buttons, so the final branch is reached only if both were unchecked elsewhere.
            if (this.restoreSizePosRadioButton.Checked)
            {
                return DAPRestoreUIType.SizePosition;
            }
            else if (this.restoreAllRadioButton.Checked)
            {
                return DAPRestoreUIType.All;
            }
            else
            {
                // The assertion flags the state where neither button is checked, and the method
                // then falls back to NotRestore.
                Contract.Assert(false, "RestoreAllとRestoreSizePosの両方のラジオボタを押さないとはどういうこと？");
                return DAPRestoreUIType.NotRestore;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit dispose, but the
            // base class is always given the call.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
