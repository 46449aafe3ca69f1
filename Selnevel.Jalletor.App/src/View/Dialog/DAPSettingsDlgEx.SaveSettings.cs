/*
 * Copies the settings dialog's control states into Settings.Default and handles the dialog's
 * events. SaveUserSetting is the bulk path: it reads each control and writes the matching setting
 * in one pass, and two helpers supply profile file and intent pairs. The display-item editor uses
 * two list boxes. The sort list holds the chosen items in order. The base list holds the remaining
 * entries of propertyGroupIDListBoxList, which is the tuple list picked through displayIndex for
 * thumbnail, second thumbnail or preview. Most list edits end in
 * UpdateDisplayParamForSelectedList, which stores the sort list's IDs under the setting for that
 * displayIndex and asks mainController to refresh the view right away; checkbox and font handlers
 * persist their own settings immediately.
 */
#region Using ディレクティブ

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using DMWareString = Selnevel.Jalletor.Dsf.DPPMWare.JalletorStringResources;
using DAPString = DAPStrings.Properties.Resources;
using System.Threading.Tasks;

#endregion

namespace Selnevel.Jalletor.App.View.Dialog
{
    public partial class DAPSettingsDlgEx : DAPDialog
    {
        #region Private Method

        /// <summary>
        /// ユーザ設定更新
        /// </summary>
        private void SaveUserSetting()
        {
            // 画像再生・移動先に選択されているフォルダ
            Settings.Default.SettingDlgDefaultFolder = (lastFolderRadioButton.Checked) ? 0 : 1;

            // 予約したフォルダ
            if (reservedFolderRadioButton.Checked && !reservedFolderPathTextBox.Text.IsNullOrEmpty())
            {
                // The reserved folder is stored only when its radio button is checked and the path
                // text passes the IsNullOrEmpty test. Otherwise the earlier value is left
                // untouched rather than overwritten with an empty path.
                Settings.Default.SetOpenSaveFileDialogInitialDirectoryG(reservedFolderPathTextBox.Text);
            }

            // レシピを名前を付けて保存するダイアログで確認しない
            Settings.Default.SettingDlgRecipeSave = confirmSaveRecipeRadioButton.Checked ? 0 : 1;

            // サムネイルシーケンシャル表示で現在の表示順を保存する
            Settings.Default.SettingDlgThumbnailSeq = saveSeqCheckBox.Checked;

            // シングルクリックでフィットズーム
            Settings.Default.SettingDlgChangeFitZoomOperationSingleClick = singleClickRadioButton.Checked;

            // 受信ファイルのフォーカスチェックを自動実施
            Settings.Default.SettingDlgReceiveFileAutoFocus = receiveFileAutoFocusCheckBox.Checked;

            // 出力画像解像度
            Settings.Default.SettingDlgOutputImageResolution = (uint)outputImageResolutionTextBox.CurrentValue;

            // 動画プレビューはDPPを使用する
            Settings.Default.SettingDlgMoviePreview = (useJALLETORRadioButton.Checked) ?
                2 : (useEOSMovieUtilityRadioButton.Checked ?
                1 : 0);

            // サムネイルキャッシュの最大サイズ
            Settings.Default.SettingDlgMaxThumbnailCacheSize = maxCacheSizeTrackBar.Value;

            // DAPサムネイルキャッシュ保存先
            Settings.Default.SettingDlgFolderPathForCache = savePathElipsisTextBox.Text;

            // JPEG高輝度ノイズ低減
            Settings.Default.SettingDlgJpegNoiseReduction = jpegNoiseReductionCheckBox.Checked;

            // ピクチャースタイル毎に画像設定値を調整する
            Settings.Default.SettingDlgSettingsPerPictureStyle = settingsPerPictureStyleCheckBox.Checked;

            // コピースタンプをプレビュー画面に反映する
            Settings.Default.SettingDlgApplyCopyStampToPreview = applyCopyStampToPreviewCheckBox.Checked;

            // 表示倍率100％未満時にノイズ低減を初期値で有効にする
            Settings.Default.SettingDlgNRSetInitParam = initSettingNRSetParamRadioButton.Checked;

            // 低減量（輝度）
            Settings.Default.SettingDlgNoiseReductionY = yNoiseReductionNumeric.Value;

            // 低減量（色）
            Settings.Default.SettingDlgNoiseReductionC = cNoiseReductionNumeric.Value;

            // 表示倍率100％未満時にシャープネスを初期値で有効にする
            Settings.Default.SettingDlgSharpnessSetInitParam = sharpnessSetParamRadioButton.Checked;

            // シャープモード
            Settings.Default.SettingDlgIsSharpnessMode = (sharpnessModeComboBox.SelectedIndex == 0);

            // シャープ度
            Settings.Default.SettingDlgSharpness = sharpnessNumeric.Value;

            // 強さ（レベル）
            Settings.Default.SettingDlgSharpnessLevel = sharpnessLevelNumeric.Value;

            // 細かさ（周波数）
            Settings.Default.SettingDlgSharpnessFrequency = sharpnessFrequencyNumeric.Value;

            // しきい値
            Settings.Default.SettingDlgSharpnessThreshold = sharpnessThresholdNumeric.Value;

            // クイック選択はレシピの設定で反映する
            Settings.Default.SettingDlgQuickSelectUseRecipe = useRecipeSettingRadioButton.Checked;

            // GPUで現像
            Settings.Default.SettingDlgUseGPU = useGPUCheckBox.Checked;

            // DPP設定の画質
            Settings.Default.SettingDlgCRAW = cRAWComboBox.SelectedIndex == 0 ? 1 :
                cRAWComboBox.SelectedIndex == 1 ? 2 :
                3;

            // HDR互換
            Settings.Default.HDRCompatibility = hdrCompatibilityCheckBox.Checked;

            // 速度優先モード
            Settings.Default.SettingDlgSpeedFirstMode = useSpeedFirstRadioButton.Checked;

            // カラースペース
            Settings.Default.SettingDlgDefaultColorSpace = sRgbRadioButton.Checked ? DAPColorSpaceIndex.sRGB :
                adobeRgbRadioButton.Checked ? DAPColorSpaceIndex.AdobeRGB : wideGamutRgbRadioButton.Checked ?
                DAPColorSpaceIndex.WideGamutRGB : appleRgbRadioButton.Checked ? DAPColorSpaceIndex.AppleRGB :
                DAPColorSpaceIndex.ColorMatchRGB;

            // カラースペースの不一致をチェック
            Settings.Default.SettingDlgCheckColorSpace = colorSpaceCheckBox.Checked;

            // 使用モニタファイル
            Settings.Default.SettingDlgMonitorProfileFileName = string.Empty;

            // Two radio buttons are tested in turn, and anything else falls through to
            // UserSpecified. So when neither the sRGB nor the OS-settings button is checked, the
            // user-specified profile mode is saved.
            if (sRgbDisplayRadioButton.Checked)
            {
                // 「sRGB」を選択
                Settings.Default.SettingDlgColorMatching = DAPColorMatchingType.sRGB;
            }
            else if (osSettingsRadioButton.Checked)
            {
                // 「OSの設定を使用する」を選択
                Settings.Default.SettingDlgColorMatching = DAPColorMatchingType.OSSetting;
            }
            else
            {
                // 「以下のカラープロファイルを適用する」を選択
                Settings.Default.SettingDlgColorMatching = DAPColorMatchingType.UserSpecified;
            }
            // The text box shows only the file name, while ShowMoniterProfileDialog puts the full
            // path in Tag. The full path is what gets saved here, and an empty string is saved
            // when Tag holds no string, for example if no file was ever chosen.
            Settings.Default.SettingDlgMonitorProfileFileName = moniterProfilePathTextBox.Tag is string ? (string)moniterProfilePathTextBox.Tag : string.Empty;

            // プリンタープロファイルコントロールの情報取得
            Tuple<string, UInt32> currentPrintProfileControlSetings = GetCurrentPrintProfileControlSetings();
            // Item1 is the selected combo item's Data, or empty when nothing usable is selected.
            // Item2 is the rendering intent code computed by the helper.
            Settings.Default.SettingDlgPrintProfileFile = currentPrintProfileControlSetings.Item1;
            Settings.Default.SettingDlgPrintIntent = currentPrintProfileControlSetings.Item2;

            // CMYKプロファイルコントロールの情報を取得
            Tuple<string, UInt32> currentCMYKProfileControlSetings = GetCurrentCMYKProfileControlSetings();
            // Same pair as for the printer profile, taken from the CMYK combo box and its own
            // intent radio buttons.
            Settings.Default.SettingDlgCMYKProfileFile = currentCMYKProfileControlSetings.Item1;
            Settings.Default.SettingDlgCMYKIntent = currentCMYKProfileControlSetings.Item2;

            // マウス移動で説明文を表示する
            Settings.Default.SettingDlgToolTip = toolTipCheckBox.Checked;
            // Besides persisting the flag, the tooltip manager singleton is switched at once, so
            // the change applies without waiting for the setting to be read again.
            DAPToolTipManager.Instance.EnableToolTip = toolTipCheckBox.Checked;

            // レイアウトを初期化する
            Settings.Default.SettingDlgInitUILocSize = initUILocSizeCheckBox.Checked;

            // レイアウトを初期化する場合の初期化方法
            Settings.Default.SettingDlgInitUIType = selectUIRestroeToRestoreType();

            // 画像の背景色を設定する
            Settings.Default.SettingDlgImageBGColor = imageBgColorComboBox.SelectedIndex;

            // デフォルトのソートキー
            Settings.Default.SettingDlgDefaultSortKeyIndex = DAPSortFilterUtility.SelectedIndexToSortKeyIndex(defaultSortKeyComboBox.SelectedIndex);

            // デフォルトのソートオーダー
            Settings.Default.SettingDlgDefaultSortOrderAscend = defaultSortOrderAscendRadioButton.Checked;

            // HDR表示する
            Settings.Default.SettingDlgHDRDisplay = hdrCheckBox.Checked;

            // HDR動画アシスト表示方法
            Settings.Default.MovieViewAssistMode = (uint)(hdrMovieViewAssist1RadioButton.Checked ? 0 : 1);
        }

        /// <summary>
        /// プリンタープロファイルコントロールの情報取得
        /// </summary>
        /// <returns>情報</returns>
        private Tuple<string, UInt32> GetCurrentPrintProfileControlSetings()
        {
            // The as-cast yields null both when nothing is selected and when the selected object
            // is not a DAPComboBoxStringItem; the next line turns either case into an empty file
            // name.
            DAPComboBoxStringItem item = printProfileComboBox.SelectedItem as DAPComboBoxStringItem;
            string profileFile = (item != null) ? item.Data : string.Empty;

            // The intent is coded as 1 when the perceptual radio button is checked and 2
            // otherwise. With only these two outcomes, any other matching choice is saved as 2.
            UInt32 intent = (UInt32)(printMatchingPerceiveRadioButton.Checked ? 1 : 2);

            // Returns the pair so SaveUserSetting can store the file and the intent under separate
            // settings.
            return Tuple.Create(profileFile, intent);
        }

        /// <summary>
        /// CMYKプロファイルコントロールの情報取得
        /// </summary>
        /// <returns>情報</returns>
        private Tuple<string, UInt32> GetCurrentCMYKProfileControlSetings()
        {
            // Mirrors the printer helper but reads cmykProfileComboBox; a missing or differently
            // typed selection gives an empty file name.
            DAPComboBoxStringItem item = cmykProfileComboBox.SelectedItem as DAPComboBoxStringItem;
            string profileFile = (item != null) ? item.Data : string.Empty;

            // Intent is 1 for the CMYK perceptual radio button and 2 otherwise, the same coding as
            // the printer intent.
            UInt32 intent = (UInt32)(cmykMatchingPerceiveRadioButton.Checked ? 1 : 2);

            return Tuple.Create(profileFile, intent);
        }

        /// <summary>
        /// ドライブ名を取得する
        /// </summary>
        /// <param name="node">ドライブ名に該当するツリーノード</param>
        /// <returns>ドライブ名</returns>
        private string GetDriveName(TreeNode node)
        {
            string driveName = string.Empty;

            // Walks up the tree recursively, asking mainController whether each node is a drive
            // node. The text of the first match, starting with the node itself, is returned. For a
            // folder two levels below a drive, the call recurses twice and returns the drive
            // node's text. If the root is reached with no match, the result stays empty.
            if (mainController.EventIsDriveNode.Request(node) == true)
            {
                driveName = node.Text;
            }
            else if (node.Parent != null)
            {
                // Recursion depth equals the node's distance from the matching ancestor or from
                // the root, and it stops at a node whose Parent is null.
                driveName = GetDriveName(node.Parent);
            }

            return driveName;
        }

        /// <summary>
        /// モニタープロファイル選択.
        /// </summary>
        /// <param name="isSelectChanged">選択値変更時処理か</param>
        private void ShowMoniterProfileDialog(bool isSelectChanged)
        {
            // The using block disposes the file dialog whether or not the user confirms.
            using (OpenFileDialog fileDlg = new OpenFileDialog())
            {
                // The dialog opens in printProfileFolder, the same folder field used for printer
                // and monitor profiles, and is limited to .icc and .icm files by the filter below.
                fileDlg.InitialDirectory = printProfileFolder;       // プリンター・モニタープロファイル用ディレクトリ
                fileDlg.Filter = $"{DAPString.LOCAL1044} (*.icc,*.icm)|*.icc;*.icm";    // フィルタ

                // On OK the text box gets just the file name for display and Tag gets the full
                // path, which SaveUserSetting later reads from Tag.
                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    moniterProfilePathTextBox.Text = Path.GetFileName(fileDlg.FileName);
                    moniterProfilePathTextBox.Tag = fileDlg.FileName;
                }
                else
                {
                    // Only when the dialog was opened because the user selected the profile option
                    // does cancelling switch back to the OS-settings radio button. When opened any
                    // other way, cancelling leaves the current choice as it is.
                    if (isSelectChanged == true)
                    {
                        // キャンセル時は「OSの設定を使用する」に戻す
                        osSettingsRadioButton.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// サムネイルデータサイズ更新
        /// </summary>
        private async void UpdateCacheFileSize()
        {
            // Each size query runs on the thread pool so the dialog stays responsive. The two
            // awaits run one after the other, and because the method starts on the UI thread, the
            // label updates after them resume on that thread.
            double factupEosUpd = await Task.Run<double>(() => mainController.EventGetCacheFileSize.Request());
            double raw = await Task.Run<double>(() => mainController.EventGetCacheFileSize.Request(JalletorReleaseCacheType.IMAGE_RECEIPE)); // RAW画像のキャッシュデータ

            // The ",##0.0" format adds group separators and one decimal place; for example
            // 12345.67 is shown as 12,345.7, with separators taken from the current culture.
            cacheSizeLabel_for44.Text = factupEosUpd.ToString(",##0.0");
            cacheSizeDPRAWLabel.Text = raw.ToString(",##0.0");
        }

        /// <summary>
        /// キャッシュファイルの最大サイズテキストボックスに値が入力した場合
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void maxCacheSizeTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the value label in step with the track bar while it moves. The setting itself
            // is written only in SaveUserSetting.
            maxCacheSizeValueLabel.Text = maxCacheSizeTrackBar.Value.ToString();
        }


        /// <summary>
        /// 復元範囲の選択から、変更前の復元範囲を返す
        /// </summary>
        /// <returns>変更前の復元範囲</returns>
        private DAPRestoreUIType selectUIRestroeToRestoreType()
        {
            // The buttons are checked in a fixed order: size and position first, then all. If
            // neither is checked, NotRestore is returned.
            if (this.restoreSizePosRadioButton.Checked == true)
            {
                return DAPRestoreUIType.SizePosition;
            }
            else if (this.restoreAllRadioButton.Checked == true)
            {
                return DAPRestoreUIType.All;
            }

            return DAPRestoreUIType.NotRestore;
        }

        #endregion

        #region Event Method

        /// <summary>
        /// メニュー選択時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void settingTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when exactly one menu entry is selected. Each panel is made visible only
            // when idx equals its tab constant, so the panels of all other tabs are hidden.
            if (settingTabControl.SelectedIndices.Count == 1)
            {
                int idx = settingTabControl.SelectedIndices[0];
                this.generalSettingsFlowLayoutPanel.Visible = (idx == DAPConst.SettingDialogGeneralTabIndex);
                this.imageProcessingFlowLayoutPanel.Visible = (idx == DAPConst.SettingDialogImageProcessingTabIndex);
                this.imageProcessing2FlowLayoutPanel.Visible = (idx == DAPConst.SettingDialogImageProcessing2TabIndex);
                this.colorManagementFlowLayoutPanel.Visible = (idx == DAPConst.SettingDialogColorManagementTabIndex);
                this.metaDataViewSettingsFlowLayoutPanel.Visible = (idx == DAPConst.SettingDialogMetaDataViewSettingsTabIndex);
                this.viewSettingsFlowLayoutPanel.Visible = (idx == DAPConst.SettingDialogViewSettingsTabIndex);
                this.cameraSurveyProgramFlowLayoutPanel.Visible = (idx == DAPConst.SettingDialogCameraSurveyProgramTabIndex);
            }
        }

        /// <summary>
        /// メニュー項目の描画
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DrawItemEventArgs</param>
        private void settingTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-drawn menu item: the background is painted first and the focus rectangle last,
            // so the text sits between them.
            e.DrawBackground();

            // Index is -1 when there is no item to draw; then only the background and focus
            // rectangle are painted.
            if (e.Index > -1)
            {
                // アイテムを描画する
                StringFormat sf = new StringFormat();
                // Centres the text vertically within the item bounds; horizontal alignment keeps
                // the StringFormat default.
                sf.LineAlignment = StringAlignment.Center;

                Font font = settingTabControl.Font;
                Brush brush = new SolidBrush(e.ForeColor);
                // The sender is cast to ListBox, and the item's ToString result is the text drawn
                // with the control's font and the event's fore colour.
                string itemString = ((ListBox)sender).Items[e.Index].ToString();

                e.Graphics.DrawString(itemString, font, brush, e.Bounds, sf);
                // The brush is created per draw call, so it is disposed right after use.
                brush.Dispose();
            }

            e.DrawFocusRectangle();  //フォーカス枠を描画する  
        }

        /// <summary>
        /// プレビュー画面表示項目の追加
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void previewPropatyAddButton_Click(object sender, EventArgs e)
        {
            // Nothing happens when the base list is empty. The first selected index is recorded
            // before the lists change, because the base list is rebuilt below.
            if (previewPropatyBaseListBox.Items.Count > 0)
            {
                int baseListBoxSelectedIndex = previewPropatyBaseListBox.SelectedIndex;

                for (int i = 0; i < previewPropatyBaseListBox.SelectedItems.Count; i++)
                {
                    // Each selected base item is appended to the end of the sort list, in the
                    // order of SelectedItems.
                    previewPropatySortListBox.Items.Add(previewPropatyBaseListBox.SelectedItems[i]);
                }

                // 最後に挿入した項目を選択状態にする
                int nowSelectedSortListBoxIndex = previewPropatySortListBox.Items.Count - 1;
                // Selects the last entry of the sort list, which is the item appended last.
                if (nowSelectedSortListBoxIndex >= 0)
                {
                    previewPropatySortListBox.SelectedIndex = nowSelectedSortListBoxIndex;
                }

                // The base list is rebuilt without the moved items, and the entry just above the
                // old first selection is selected. For example, if index 3 was selected, index 2
                // is selected after the rebuild; if index 0 was selected, the result is -1 and the
                // code falls back to index 0.
                baseListBoxSelectedIndex--;
                if (baseListBoxSelectedIndex >= 0)
                {
                    UpdataBaseListBox(baseListBoxSelectedIndex);
                }
                else if (previewPropatyBaseListBox.Items.Count > 0)
                {
                    // This fallback checks the base list's count before the rebuild, so selection
                    // index 0 is asked for whenever the list had items when the check ran.
                    baseListBoxSelectedIndex = 0;
                    UpdataBaseListBox(baseListBoxSelectedIndex);
                }

                // Persists the new sort list order and refreshes the thumbnail or preview right
                // away.
                UpdateDisplayParamForSelectedList();
            }
        }

        /// <summary>
        /// プレビュー画面表示項目の削除
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void previewPropatyDeleteButton_Click(object sender, EventArgs e)
        {
            // For the second thumbnail list (combo index 1) one item must always stay in the sort
            // list. With minCount 1 and a single remaining item, the test 1 > 1 fails and nothing
            // is removed.
            int minCount = 0;
            if (previewPropatyComboBox.SelectedIndex == 1)
            {
                minCount = 1;
            }

            if (previewPropatySortListBox.Items.Count > minCount && previewPropatySortListBox.SelectedIndex >= 0)
            {
                string deletedString = string.Empty;
                // After the loop, deletedString holds the text of the last entry in SelectedItems.
                // It is used later to select that text in the rebuilt base list.
                for (int i = 0; i < previewPropatySortListBox.SelectedItems.Count; i++)
                {
                    deletedString = previewPropatySortListBox.SelectedItems[i].ToString();
                }

                int sortListBoxSelectedIndex = previewPropatySortListBox.SelectedIndex;
                // Only the item at SelectedIndex is removed. The selection then moves to the entry
                // above it, or to index 0 if the removed item was first and items remain.
                previewPropatySortListBox.Items.RemoveAt(sortListBoxSelectedIndex);
                sortListBoxSelectedIndex--;

                if (sortListBoxSelectedIndex >= 0)
                {
                    previewPropatySortListBox.SelectedIndex = sortListBoxSelectedIndex;
                }
                else if (previewPropatySortListBox.Items.Count > 0)
                {
                    sortListBoxSelectedIndex = 0;
                    previewPropatySortListBox.SelectedIndex = sortListBoxSelectedIndex;
                }

                // Rebuilding the base list brings the removed text back into it, and passing
                // deletedString makes that entry the selected one.
                UpdataBaseListBox(0, deletedString);
                UpdateDisplayParamForSelectedList();
            }
        }

        /// <summary>
        /// 初期化ボタン
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void previewPropatyInitButton_Click(object sender, EventArgs e)
        {
            // Resets the sort list to the default entries, rebuilds the base list with its first
            // item selected, and persists the result.
            UpdataDefaultSortListBox();
            UpdataBaseListBox(0);
            UpdateDisplayParamForSelectedList();
        }

        /// <summary>
        /// クリアボタン
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void previewPropatyClearButton_Click(object sender, EventArgs e)
        {
            // For the second thumbnail list, clearing keeps the entries whose ID is 260u, which
            // respects the one-item minimum that the delete button enforces. The other lists are
            // emptied completely.
            if (previewPropatyComboBox.SelectedIndex == 1)
            {
                UpdataClearSortListBox();
            }
            else
            {
                previewPropatySortListBox.Items.Clear();
            }
            // The base list is rebuilt after clearing so it again offers every entry not left in
            // the sort list.
            UpdataBaseListBox(0);
            UpdateDisplayParamForSelectedList();
        }

        /// <summary>
        /// 選択項目を上に移動
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void previewPropatyUpButton_Click(object sender, EventArgs e)
        {
            // Swaps the selected item with the one above it. When the first item or nothing is
            // selected, the list is unchanged, but the settings are still rewritten below.
            int index = previewPropatySortListBox.SelectedIndex;
            if (index > 0)
            {
                // 入れ替え
                object tmp = previewPropatySortListBox.Items[index - 1];
                // The swap goes through a temporary object because Items has no swap operation;
                // the selection then follows the moved item.
                previewPropatySortListBox.Items[index - 1] = previewPropatySortListBox.Items[index];
                previewPropatySortListBox.Items[index] = tmp;

                previewPropatySortListBox.SelectedIndex = index - 1;
            }

            UpdateDisplayParamForSelectedList();
        }

        /// <summary>
        /// 選択項目を下に移動
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void previewPropatyDownButton_Click(object sender, EventArgs e)
        {
            int index = previewPropatySortListBox.SelectedIndex;
            // Moving down requires a selection that is not the last item; the test index < Count -
            // 1 excludes the last position and the empty list.
            if (index >= 0 && index < previewPropatySortListBox.Items.Count - 1)
            {
                // 入れ替え
                object tmp = previewPropatySortListBox.Items[index + 1];
                previewPropatySortListBox.Items[index + 1] = previewPropatySortListBox.Items[index];
                previewPropatySortListBox.Items[index] = tmp;

                previewPropatySortListBox.SelectedIndex = index + 1;
            }

            UpdateDisplayParamForSelectedList();
        }

        /// <summary>
        /// コンボボックス変更イベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void previewPropatyComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            displayIndex = comboBox.SelectedIndex;   // 割り込みが入ると値がセットされる前にここにきてしまうので保持する

            // ソートリストとベースリストの内容を更新する
            UpdatePreviewPropatyComboBox(displayIndex);
            // Must come after UpdatePreviewPropatyComboBox: the stored IDs are mapped back to text
            // through propertyGroupIDListBoxList, which that call has just switched. The base list
            // is rebuilt last because it leaves out whatever the sort list now holds.
            UpdateSortListBox(displayIndex);
            UpdataBaseListBox(0);
        }

        /// <summary>
        /// サムネイル表示項目の「撮影情報」枠の表示をするかどうか
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void thumbnailMountCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the options saved in SaveUserSetting, this flag is persisted as soon as it
            // changes, and the thumbnails are refreshed at once.
            Settings.Default.PreviewPropatyDisplayThumbnailMount = thumbnailMountCheckBox.Checked;

            mainController.EventUpdateThumbnail.Request();
        }

        /// <summary>
        /// サムネイルにHDRアイコンを表示するかどうか
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void hdrIconOnThumbnailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Persisted immediately, followed by a thumbnail refresh so the icon change shows
            // without closing the dialog.
            Settings.Default.HDRIconOnThumbnail = hdrIconOnThumbnailCheckBox.Checked;

            mainController.EventUpdateThumbnail.Request();
        }

        /// <summary>
        /// プレビューにHDRアイコンを表示するかどうか
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void hdrIconOnPreviewCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Persisted immediately; the preview's HDR icon is refreshed through a separate event
            // instead of the thumbnail refresh.
            Settings.Default.HDRIconOnPreview = hdrIconOnPreviewCheckBox.Checked;

            mainController.EventSetPreviewPropertyHDRIcon.Request();
        }

        /// <summary>
        /// コンボボックスの内容に応じて、ソートリストとベースリストの内容を更新する
        /// </summary>
        /// <param name="displayIndex">表示するリストのインデックス(サムネイル、プレビュー)</param>
        private void UpdatePreviewPropatyComboBox(int displayIndex)
        {
            // Sets the combo index too, so calling this method from code keeps the combo box and
            // the active list in step. Index 0 selects the thumbnail list, 1 the second thumbnail
            // list, and any other value the preview list.
            previewPropatyComboBox.SelectedIndex = displayIndex;

            if (displayIndex == 0)
            {
                // サムネイルの場合
                propertyGroupIDListBoxList = propertyGroupIDListBoxListForThumbnail;
            }
            else if (displayIndex == 1)
            {
                // サムネイル2の場合
                propertyGroupIDListBoxList = propertyGroupIDListBoxListForThumbnail2;
            }
            else
            {
                // プレビューの場合
                propertyGroupIDListBoxList = propertyGroupIDListBoxListForPreview;
            }
        }

        /// <summary>
        /// ベースリストを更新する
        /// </summary>
        /// <param name="selectedIndex">次に選択するインデックス</param>
        /// <param name="selectedItem">次に選択する項目が決まっている場合は値を設定しておくとその項目が選択される。</param>
        private void UpdataBaseListBox(int selectedIndex, string selectedItem = null)
        {
            // Each tuple in the active list is compared by Item1 text with every sort list entry.
            // Tuples with no match are added, in list order. For example, with A, B, C available
            // and B in the sort list, the base list becomes A, C.
            previewPropatyBaseListBox.Items.Clear();
            propertyGroupIDListBoxList.ForEach(val =>
            {
                bool flg = false;
                for (int i = 0; i < previewPropatySortListBox.Items.Count; i++)
                {
                    if (val.Item1.ToString() == previewPropatySortListBox.Items[i].ToString())
                    {
                        flg = true;
                    }
                }

                if (flg == false)
                {
                    previewPropatyBaseListBox.Items.Add(val.Item1.ToString());
                }
            });

            // 次に選択する値が該当する項目がベースリストにあるかチェック
            if (selectedItem != null)
            {
                // 次に選択するインデックスが決まっている場合は値を設定しておく
                selectedIndex = GetSelectedBaseListBoxIndex(selectedItem);
            }

            // ベースリストの選択状態を更新する
            if (selectedIndex >= 0 && previewPropatyBaseListBox.Items.Count > 0)
            {
                // A selection is applied only when the index is non-negative and the base list has
                // items. With selectedItem given, the index comes from the text search instead of
                // the argument.
                previewPropatyBaseListBox.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// ソートリストをdefault状態のリストに変更する
        /// </summary>
        private void UpdataDefaultSortListBox()
        {
            // Fills the sort list with the text of every tuple whose Item3 is true, keeping the
            // order of the active list.
            previewPropatySortListBox.Items.Clear();
            propertyGroupIDListBoxList.ForEach(val =>
            {
                if (val.Item3 == true)
                {
                    previewPropatySortListBox.Items.Add(val.Item1.ToString());
                }
            });

            // ソートリストの選択状態を更新する
            previewPropatySortListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// ソートリストをクリア状態のリストに変更する
        /// </summary>
        private void UpdataClearSortListBox()
        {
            previewPropatySortListBox.Items.Clear();
            propertyGroupIDListBoxList.ForEach(val =>
            {
                // Keeps only the entries whose ID in Item2 is 260u; all others go back to the base
                // list when it is rebuilt.
                if (val.Item2 == 260u)
                {
                    previewPropatySortListBox.Items.Add(val.Item1.ToString());
                }
            });

            // ソートリストの選択状態を更新する
            previewPropatySortListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// ベースリストの選択インデックスを取得する
        /// </summary>
        /// <param name="selectItem">該当する文字列</param>
        /// <returns>発見したインデックスが返される(一致項目がない場合は項目数が返される)</returns>
        private int GetSelectedBaseListBoxIndex(string selectItem)
        {
            // Linear search on ToString text that stops at the first match. For base items A and
            // B, searching B gives 1, and searching a missing text gives 2, the item count.
            int selecteIndex = 0;
            for (; selecteIndex < previewPropatyBaseListBox.Items.Count; selecteIndex++)
            {
                if (previewPropatyBaseListBox.Items[selecteIndex].ToString() == selectItem)
                {
                    break;
                }
            }
            return selecteIndex;
        }

        /// <summary>
        /// レシピを設定する
        /// </summary>
        private void UpdateRecipeSelectedItem()
        {
            // サムネイル表示項目の「撮影情報」枠の表示をするかどうか
            Settings.Default.PreviewPropatyDisplayThumbnailMount = thumbnailMountCheckBox.Checked;
            // サムネイル表示項目の「現像情報」枠の表示をするかどうか
            Settings.Default.PreviewPropatyDisplayThumbnailMountRecipe = thumbnailMountRecipeCheckBox.Checked;
            // プレビュー画面表示用フォントの種類
            Settings.Default.PreviewPropatyFontName = previewPropatyFontName;
            // プレビュー画面表示用フォントのサイズ
            Settings.Default.PreviewPropatyFontSize = previewPropatyFontSize;
            // プレビュー画面表示用フォントのスタイル
            Settings.Default.PreviewPropatyFontStyle = previewPropatyFontStyle;
            // プレビュー画面表示用コンボボックスの選択インデックス
            Settings.Default.PreviewPropatyDisplayIndex = displayIndex;

            // The tab's current state is written to the settings first; after that the sort list
            // is converted and pushed to the view.
            UpdateDisplayParamForSelectedList();
        }

        /// <summary>
        /// 設定の内容を即座に反映可能なものは反映する
        /// </summary>
        private void UpdateDisplayParamForSelectedList()
        {
            // Builds the ID list from the sort list and turns it into the string form stored in
            // settings. Then, based on displayIndex, it writes the thumbnail, second thumbnail or
            // preview setting and refreshes the matching view.
            string param = DAPRecipeUtility.GetRecipeIdSplitString(GetSelectedPropIdList());

            if (displayIndex == 0)
            {
                // プレビュー画面表示用サムネイル表示項目の「現像情報」枠に表示する現像項目
                Settings.Default.PreviewPropatyShowItemThumbnail = param;

                mainController.EventUpdateThumbnail.Request();
            }
            else if (displayIndex == 1)
            {
                // サムネイル表示項目2の「現像情報」枠に表示する現像項目
                Settings.Default.PreviewPropatyShowItemThumbnail2 = param;

                mainController.EventUpdateThumbnail.Request();
            }
            else
            {
                // プレビュー表示項目にて「現像情報」枠に表示する現像項目
                Settings.Default.PreviewPropatyShowItemPreview = param;

                // The preview is updated by handing it the new parameter string directly, while
                // the thumbnail branches only request a redraw after the setting is written.
                mainController.EventSetPreviewPropertyInfo.Request(DAPPreviewPropertyType.Recipe, param);
            }
        }

        /// <summary>
        /// 設定の内容を即座に反映可能なものは反映する
        /// </summary>
        private void UpdateDisplayParam()
        {
            // Refreshes the view from what is already stored, without reading the sort list. Both
            // thumbnail indices trigger the same refresh; the preview branch resends the stored
            // item string and also refreshes the HDR icon.
            if (displayIndex == 0)
            {
                mainController.EventUpdateThumbnail.Request();
            }
            else if (displayIndex == 1)
            {
                mainController.EventUpdateThumbnail.Request();
            }
            else
            {
                string param = Settings.Default.PreviewPropatyShowItemPreview;

                mainController.EventSetPreviewPropertyInfo.Request(DAPPreviewPropertyType.Recipe, param);
                mainController.EventSetPreviewPropertyHDRIcon.Request();
            }
        }

        /// <summary>
        /// 現在ソートリストに登録されたプロパティIDリストを取得する
        /// </summary>
        /// <returns>プロパティIDリスト</returns>
        private List<UInt32> GetSelectedPropIdList()
        {
            // ソートリストに登録した値から、プロパティIDリストを作成する
            List<UInt32> propIdList = new List<UInt32>();
            // The output follows the order of the sort list. Each entry takes the ID of the first
            // tuple whose Item1 text matches, and entries with no match are skipped. With tuples
            // (A,10) and (B,20) and sort entries B, A, the result is 20, 10.
            for (int i = 0; i < this.previewPropatySortListBox.Items.Count; i++)
            {
                for (int index = 0; index < this.propertyGroupIDListBoxList.Count; index++)
                {
                    if (this.propertyGroupIDListBoxList[index].Item1.ToString() == this.previewPropatySortListBox.Items[i].ToString())
                    {
                        propIdList.Add(this.propertyGroupIDListBoxList[index].Item2);
                        break;
                    }
                }
            }

            return propIdList;
        }

        /// <summary>
        /// プロパティIDリストをソートリストに反映する
        /// </summary>
        /// <param name="list">プロパティIDリスト</param>
        private void DisplaySelectedPropIdList(List<uint> list)
        {
            // The reverse of GetSelectedPropIdList: each ID becomes the text of the first tuple
            // with that Item2, and IDs missing from the active list are dropped.
            previewPropatySortListBox.Items.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                for (int index = 0; index < this.propertyGroupIDListBoxList.Count; index++)
                {
                    if (this.propertyGroupIDListBoxList[index].Item2 == list[i])
                    {
                        previewPropatySortListBox.Items.Add(this.propertyGroupIDListBoxList[index].Item1.ToString());
                        break;
                    }
                }
            }

            // The first entry is selected when the given ID list is non-empty.
            if (list.Count > 0)
            {
                previewPropatySortListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// レシピ用ソートリスト更新
        /// </summary>
        /// <param name="displayIndex">表示するリストのインデックス(サムネイル、サムネイル2、プレビュー)</param>
        private void UpdateSortListBox(int displayIndex)
        {
            // 現在使用しているレシピ情報をプロパティにセットする
            string currentRecipeData = string.Empty;

            // The parameter shadows the displayIndex field, so the stored string is chosen by the
            // value passed in. Index 0 is thumbnail, 1 is second thumbnail, and anything else is
            // preview.
            if (displayIndex == 0)
            {
                // サムネイル表示項目:通常
                currentRecipeData = Settings.Default.PreviewPropatyShowItemThumbnail;
            }
            else if (displayIndex == 1)
            {
                // サムネイル表示項目:リネームプレビュー
                currentRecipeData = Settings.Default.PreviewPropatyShowItemThumbnail2;
            }
            else
            {
                // プレビュー用
                currentRecipeData = Settings.Default.PreviewPropatyShowItemPreview;
            }

            // 現在使用しているレシピ情報からプロパティIDリストを作成する
            List<uint> list = DAPRecipeUtility.GetRecipeIdList(currentRecipeData);
            // プロパティIDリストをソートリストに反映する
            DisplaySelectedPropIdList(list);
        }

        /// <summary>
        /// フォント設定ボタンを選択した場合は、フォント設定ダイアログを起動する
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void previewFontButton_Click(object sender, EventArgs e)
        {
            fontDialogForPreviewProperty.FontMustExist = true;          // 存在しないフォントを指定した際にエラー表示するかどうか
            fontDialogForPreviewProperty.ShowEffects = false;           // 取り消し線や下線などのオプションを表示するかどうか
            fontDialogForPreviewProperty.AllowVerticalFonts = false;    // 縦書きフォントの表示をするかどうか

            // The dialog opens showing the font held in the three preview font fields.
            fontDialogForPreviewProperty.Font = new Font(previewPropatyFontName, previewPropatyFontSize, previewPropatyFontStyle);

            if (fontDialogForPreviewProperty.ShowDialog() == DialogResult.OK)
            {
                // On OK, the fields and the settings are updated together. The preview is then
                // resent its current item string, so it redraws with the new font at once.
                previewPropatyFontName = fontDialogForPreviewProperty.Font.Name;
                previewPropatyFontSize = fontDialogForPreviewProperty.Font.Size;
                previewPropatyFontStyle = fontDialogForPreviewProperty.Font.Style;

                Settings.Default.PreviewPropatyFontName = previewPropatyFontName;
                Settings.Default.PreviewPropatyFontSize = previewPropatyFontSize;
                Settings.Default.PreviewPropatyFontStyle = previewPropatyFontStyle;

                // フォント情報が変更された場合は、リアルタイムに表示する
                string info = Settings.Default.PreviewPropatyShowItemPreview;
                mainController.EventSetPreviewPropertyInfo.Request(DAPPreviewPropertyType.Recipe, info);

                // フォント変更するダイアログの「変更」ボタンでフォントを更新したタイミングで、フォントを表示する状態にしておく
                previewFontTextBox.Text = fontDialogForPreviewProperty.Font.Name + " " + fontDialogForPreviewProperty.Font.Size.ToString("F0") + " pt";
            }
        }

        /// <summary>
        /// フォントを初期値に戻すボタンを選択した場合は、フォントを初期値に戻す
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void previewFontResetButton_Click(object sender, EventArgs e)
        {
            // The default font is the application's default UI font name at 16 points, regular
            // style. The fields, the dialog font, the text box and the settings are all set from
            // these values.
            previewPropatyFontName = JALLETORFont.DefaultUIFont.Name;
            previewPropatyFontSize = 16f;
            previewPropatyFontStyle = FontStyle.Regular;

            fontDialogForPreviewProperty.Font = new Font(previewPropatyFontName, previewPropatyFontSize, previewPropatyFontStyle);

            // フォント変更するダイアログの値表示のタイミングで、フォントを表示する状態にしておく
            previewFontTextBox.Text = fontDialogForPreviewProperty.Font.Name + " " + fontDialogForPreviewProperty.Font.Size.ToString("F0") + " pt";

            Settings.Default.PreviewPropatyFontName = previewPropatyFontName;
            Settings.Default.PreviewPropatyFontSize = previewPropatyFontSize;
            Settings.Default.PreviewPropatyFontStyle = previewPropatyFontStyle;

            // フォント情報が変更された場合は、リアルタイムに表示する
            string info = Settings.Default.PreviewPropatyShowItemPreview;
            mainController.EventSetPreviewPropertyInfo.Request(DAPPreviewPropertyType.Recipe, info);
        }

        /// <summary>
        /// 初期値に戻すボタンを押下した場合は、初期値に戻す
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void toInitialValueButton_Click(object sender, EventArgs e)
        {
            // After a yes/no confirmation, the stored sorted data is deleted. The default sort key
            // and order currently chosen in the dialog are then sent to mainController, written to
            // settings, and applied through SetDefaultSortKeyAndOrder.
            if (DAPMessageBox.Show(DAPString.LOCAL1314, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.mainController.EventDeleteSortedData.Request();
                // ソートキーの選択が変更された
                this.mainController.EventSortKeyChanged.Request(DAPSortFilterUtility.SelectedIndexToSortKeyIndex(defaultSortKeyComboBox.SelectedIndex), true);
                // ソートオーダーの選択が変更された
                this.mainController.EventSortOrderChanged.Request(defaultSortOrderAscendRadioButton.Checked, true);

                // The combo box index goes through SelectedIndexToSortKeyIndex, both here and for
                // the request above, so the stored value is a sort key index, not a combo
                // position.
                Settings.Default.SettingDlgDefaultSortKeyIndex = DAPSortFilterUtility.SelectedIndexToSortKeyIndex(this.defaultSortKeyComboBox.SelectedIndex);
                Settings.Default.SettingDlgDefaultSortOrderAscend = this.defaultSortOrderAscendRadioButton.Checked;

                this.mainController.SetDefaultSortKeyAndOrder();
            }
        }

        /// <summary>
        ///サムネイル表示項目の「現像情報」枠の表示をするかどうか
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void thumbnailMountRecipeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Persisted immediately; a thumbnail refresh makes the change to the recipe frame
            // visible at once.
            Settings.Default.PreviewPropatyDisplayThumbnailMountRecipe = thumbnailMountRecipeCheckBox.Checked;

            mainController.EventUpdateThumbnail.Request();
        }

        /// <summary>
        /// すべてを初期化ボタンを押下した場合、すべてを初期状態で提示する
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void previewPropatyAllInitButton_Click(object sender, EventArgs e)
        {
            // Setting each checkbox to true raises its CheckedChanged handler only when its value
            // actually changes; those handlers persist the flag and refresh the view. The font is
            // reset by invoking the reset button's Click handler.
            if (DAPMessageBox.Show(DAPString.LOCAL1368 /*すべての表示項目を工場出荷時の状態に戻しますか？*/, MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                // サムネイル表示項目の「撮影情報」枠を表示する
                thumbnailMountCheckBox.Checked = true;
                // サムネイル表示項目の「現像情報」枠を表示する
                thumbnailMountRecipeCheckBox.Checked = true;
                // サムネイルにHDRアイコンを表示
                hdrIconOnThumbnailCheckBox.Checked = true;
                // プレビューにHDRアイコンを表示
                hdrIconOnPreviewCheckBox.Checked = true;
                // フォントを初期状態に戻す
                previewFontResetButton.PerformClick();
                // The three passes stand for thumbnail, second thumbnail and preview, the same
                // meaning as displayIndex 0, 1 and 2. The local list shadows the field, so the
                // list shown in the editor is not switched.
                for (int i = 0; i < 3; i++)
                {
                    List<uint> propertyGroupIDList = new List<uint>();
                    List<Tuple<string, UInt32, bool>> propertyGroupIDListBoxList;

                    if (i == 0)
                    {
                        // サムネイル表示項目:通常
                        propertyGroupIDListBoxList = this.propertyGroupIDListBoxListForThumbnail;
                    }
                    else if (i == 1)
                    {
                        // サムネイル表示項目:リネームプレビュー
                        propertyGroupIDListBoxList = this.propertyGroupIDListBoxListForThumbnail2;
                    }
                    else
                    {
                        // プレビュー用
                        propertyGroupIDListBoxList = this.propertyGroupIDListBoxListForPreview;
                    }

                    // リストを元に初期設定のIDリストを作成する
                    propertyGroupIDListBoxList.ForEach(val =>
                    {
                        // Only tuples flagged true in Item3 go into the default ID list, in the
                        // order of the source list.
                        if (val.Item3 == true)
                        {
                            propertyGroupIDList.Add(val.Item2);
                        }
                    });

                    // IDリストからDBに格納する情報を作成する
                    string param = DAPRecipeUtility.GetRecipeIdSplitString(propertyGroupIDList);

                    // Writes each default string to its own setting and refreshes the matching
                    // view, exactly as UpdateDisplayParamForSelectedList does for one index.
                    if (i == 0)
                    {
                        // プレビュー画面表示用サムネイル表示項目の「現像情報」枠に表示する現像項目
                        Settings.Default.PreviewPropatyShowItemThumbnail = param;

                        mainController.EventUpdateThumbnail.Request();
                    }
                    else if (i == 1)
                    {
                        // サムネイル表示項目2の「現像情報」枠に表示する現像項目
                        Settings.Default.PreviewPropatyShowItemThumbnail2 = param;

                        mainController.EventUpdateThumbnail.Request();
                    }
                    else
                    {
                        // プレビュー表示項目にて「現像情報」枠に表示する現像項目
                        Settings.Default.PreviewPropatyShowItemPreview = param;

                        mainController.EventSetPreviewPropertyInfo.Request(DAPPreviewPropertyType.Recipe, param);
                    }
                }
                // Finally, the init button's Click handler rebuilds the sort list and base list
                // currently shown from their defaults, so the editor matches the stored values.
                this.previewPropatyInitButton.PerformClick();
            }
        }

        /// <summary>
        /// シーケンシャル表示で現在の表示順を保存するかどうか
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void saveSeqCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking asks for confirmation. Any answer other than Yes sets the box back to
            // checked, which raises this handler again, but with Checked true, so no second prompt
            // appears.
            CheckBox checkBox = sender as CheckBox;
            if ((checkBox.Checked == false) && (DAPMessageBox.Show(DAPString.LOCAL1314, MessageBoxButtons.YesNo) != DialogResult.Yes))
            {
                checkBox.Checked = true;
            }
        }
        #endregion

        #region Dispose

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components only on an explicit dispose, then lets the
            // base dialog release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

    }
}
