/*
 * Sets up and runs the settings dialog's OK and Cancel flows. SetText loads the localized texts
 * and fills the tab list and the sort-key and CR3 quality combo boxes. ReadUserSetting copies the
 * values in Settings.Default into the controls, and it needs SetText to have run first because it
 * sets SelectedIndex on combo boxes that SetText fills. On OK, SaveUserSetting writes the controls
 * back, the main controller is told about the changes, and Settings.Default.Save persists
 * everything. On Cancel, only the preview-property and HDR-icon settings are rolled back from old*
 * fields, so those fields must be captured before the user edits anything.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Application.Model.Impl;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Message;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// 環境設定ダイアログ
    /// </summary>
    public partial class DAPSettingsDlgEx : DAPDialog
    {
        #region イベントハンドラ

        /// <summary>
        /// OKボタンがクリックされた時に呼ばれます。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // 設定を保存
            SaveUserSetting();

            // ズーム操作変更時処理
            mainController.EventChangeFitZoom.Request(singleClickRadioButton.Checked);

            // システムプロファイル変更時処理
            if (Settings.Default.SettingDlgColorMatching == DAPColorMatchingType.OSSetting)
            {
                // This runs after SaveUserSetting, so the check sees the mode just chosen in the
                // dialog. The profile reload is requested only for the OS-setting mode; sRGB and
                // monitor-profile modes send nothing here.
                mainController.EventChangeSystemMonitorProfile.Request(true);
            }

            // コピースタンプ反映設定
            uint isON = 0;
            // In a 32-bit process isON stays 0, so the copy-stamp preview flag is sent as off
            // whatever the checkbox says.
            if (!JALLETORUtility.Is32BitProcess())
            {
                // The stored bool is mapped to the uint the property expects: true becomes 1 and
                // false becomes 0.
                isON = Settings.Default.SettingDlgApplyCopyStampToPreview ? (uint)1 : (uint)0;
            }
            // The property is sent on every OK, on both 32-bit and 64-bit, so the engine always
            // receives an explicit value instead of keeping a stale one.
            mainController.EventSetSystemPropertyData.Request<uint>(
                JalletorSystemPropertyID.ApplyCopyStampOnPreview, isON);

            // サムネイルソートのリセット
            if (!Settings.Default.SettingDlgThumbnailSeq)
            {
                // When per-folder thumbnail order is not kept, any saved sort data is deleted, so
                // folders fall back to the default sort below.
                mainController.EventDeleteSortedData.Request();
            }

            // デフォルトサムネイルソート設定を反映させる
            Settings.Default.SettingDlgDefaultSortKeyIndex =
                DAPSortFilterUtility.SelectedIndexToSortKeyIndex(defaultSortKeyComboBox.SelectedIndex);
            // The combo index is converted to a sort key index before storing, because combo
            // positions and stored key indexes are different numberings. Both values are written
            // before SetDefaultSortKeyAndOrder is called, so that call runs after Settings.Default
            // holds the new defaults.
            Settings.Default.SettingDlgDefaultSortOrderAscend = defaultSortOrderAscendRadioButton.Checked;


            // カレントフォルダがユーザーズライブラリの場合は、フォルダの内容を再取得後ソートする。
            mainController.SetDefaultSortKeyAndOrder();

            // DialogResultをセット
            this.DialogResult = DialogResult.OK;

            // ユーザー設定の保存
            Settings.Default.Save();

            // 閉じる
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンがクリックされた時に呼ばれます。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // プロパティメタデータ画面を「キャンセル」で閉じた際にプロパティメタデータがキャンセル前の表示になるように対応
            // キャンセルで閉じる時は以下の値を元に戻す
            Settings.Default.PreviewPropatyDisplayThumbnailMount = oldThumbnailMountChecked;
			// Each value comes from an old* field that must hold the state from before the
			// dialog's edits. If a field were never captured, Cancel would write that field's
			// default into the live setting. Settings other than these preview-property and
			// HDR-icon values are not rolled back here.
			Settings.Default.PreviewPropatyDisplayThumbnailMountRecipe = oldThumbnailMountRecipeChecked;
			Settings.Default.PreviewPropatyDisplayIndex = oldDisplayIndex;
            Settings.Default.PreviewPropatyFontName = oldPreviewPropatyFontName;
            Settings.Default.PreviewPropatyFontSize = oldPreviewPropatyFontSize;
            Settings.Default.PreviewPropatyFontStyle = oldPreviewPropatyFontStyle;
            Settings.Default.PreviewPropatyShowItemThumbnail = oldPreviewPropertyShowItemThumbnail;
            Settings.Default.PreviewPropatyShowItemThumbnail2 = oldPreviewPropertyShowItemThumbnail2;
            // The three item-visibility flags (thumbnail, second thumbnail, preview) are restored
            // together with the font and index values above, so the property display returns to
            // one consistent earlier state.
            Settings.Default.PreviewPropatyShowItemPreview = oldPreviewPropertyShowItemPreview;
            // HDRアイコン表示のキャンセル戻し
            Settings.Default.HDRIconOnThumbnail = oldHDRIconOnThumbnailCheck;
            // UpdateDisplayParam runs after every restore in this handler, so it works from the
            // rolled-back values rather than the edited ones.
            Settings.Default.HDRIconOnPreview = oldHDRIconOnPreviewCheck;
			// initialize
			UpdateDisplayParam();

			// DialogResultをセット
			this.DialogResult = DialogResult.Cancel;

            // 閉じる
            this.Close();
        }

        #endregion
        #region プライベートメソッド

        /// <summary>
        /// 画面を文字列ロードします。
        /// </summary>
        private void SetText()
        {
            // タイトル
            this.Text = DAPStrings.Properties.Resources.LOCAL0624;   // 環境設定

            // タブリスト
            settingTabControl.Items.Add(DAPStrings.Properties.Resources.LOCAL0625);     // "一般設定"
            // Tabs are appended in this order, so a tab's position in the list is fixed by the
            // order of these calls. Calling SetText a second time would add the tabs again.
            settingTabControl.Items.Add(DAPStrings.Properties.Resources.LOCAL0821);     // "動作設定"
            settingTabControl.Items.Add(DAPStrings.Properties.Resources.LOCAL1177);     // "サムネールマウンター設定"
            settingTabControl.Items.Add(DAPStrings.Properties.Resources.LOCAL0822);     // "カラー管理設定"
            settingTabControl.Items.Add(DAPStrings.Properties.Resources.LOCAL0654);     // "ユーザーインターフェース設定
            settingTabControl.Items.Add(DAPStrings.Properties.Resources.LOCAL1312);     // "サムネール設定"
            // The HDR tab is appended last, after the thumbnail tab.
            settingTabControl.Items.Add(DAPStrings.Properties.Resources.LOCAL1518);     // "HDR設定"
            // 起動時の最初のフォルダ
            startFolderGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0626;   // 起動時の最初のフォルダ
            // These two radio buttons are set from SettingDlgDefaultFolder in ReadUserSetting,
            // where 0 means the last folder.
            lastFolderRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0627; // 前回開いていたフォルダ
            reservedFolderRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0628; // 次のフォルダを開く
            referReservedFolderButton.Text = DAPStrings.Properties.Resources.LOCAL0303_E;   // 参照...
            // The path box is only cleared here. ReadUserSetting later fills it with the initial
            // directory from Settings.Default.
            reservedFolderPathTextBox.Text = string.Empty;  // 全て削除(環境設定のダイアログのデフォルト取得位置が違う)

            // 画像再生成確認
            saveRecipeGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0629;    // 画像再生成確認
            confirmSaveRecipeRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0630;  // 毎回確認する
            // ReadUserSetting checks one of these two from SettingDlgRecipeSave, where 0 means
            // confirm each time.
            autoSaveRecipeRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0631;   // 確認しないで適用する

            // ムービー再生
            moviePreviewGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1104;   // ムービー再生
            useJALLETORRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1384;  // DPPを使用する（前回終了時の状態）
            useEOSMovieUtilityRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1105;   // EOSムービーユーティリティ
            // These three options map to SettingDlgMoviePreview values 2, 1 and 0 in
            // ReadUserSetting.
            useOSRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1385;  // OSを使用する
            useEMUDescriptionLabel.Text = DAPStrings.Properties.Resources.LOCAL1386;    // 既定の動画プレーヤで「EOSムービーユーティリティ」再生されます。

            // 画像のダウンロードオプション
            receiveFileGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1370;   // 画像のダウンロードオプション
            receiveFileAutoFocusCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0638;  // ダウンロード画像を自動でフォーカスする

            // プレビュー表示の大表示倍率
            largeDispChangeGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0634;   // プレビュー表示の大表示倍率
            singleClickRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0635;    // シングルクリック
            doubleClickRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0636;    // ダブルクリック

            // 出力画像の解像度
            outputImageResolutionGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0641;  // 出力画像の解像度
            dpiLabel.Text = DAPStrings.Properties.Resources.LOCAL0642;  // dpi

            // キャッシュのクリア
			clearCacheGroupBox_for44.Text = DAPStrings.Properties.Resources.LOCAL1123;  // 現像キャッシュのクリア
            clearCacheExecuteButton_for44.Text = DAPStrings.Properties.Resources.LOCAL1141; // 今すぐ実行
            // The unit label gets its text here, and SetLabelSize later resizes it as a
            // right-adjusted label.
            cacheSizeUnitLabel_for44.Text = DAPStrings.Properties.Resources.LOCAL1144;  // GB

            // キャッシュの保存場所
            currentCacheSizeLabel.Text = DAPStrings.Properties.Resources.LOCAL1160;    // 現在のキャッシュサイズ：
            cacheSizeUnitDPRAWLabel.Text = DAPStrings.Properties.Resources.LOCAL1144;   // GB
            clearCacheDPRAWExecuteButton.Text = DAPStrings.Properties.Resources.LOCAL1141;    // 今すぐ実行
			currentCacheSizeDPRAWLabel.Text = DAPStrings.Properties.Resources.LOCAL1650;       // 現在のキャッシュサイズ：
			maxCacheSizeLabel.Text = DAPStrings.Properties.Resources.LOCAL1161;        // キャッシュの最大サイズ
            // Both cache-size rows reuse the "run now" button text. The maximum-size row has its
            // own unit label.
            maxCacheSizeUnitLabel.Text = DAPStrings.Properties.Resources.LOCAL1163;     // GB

            // The range labels are built from the track bar's own Minimum and Maximum, so they
            // follow any change to its range without a resource edit.
            minValueLabel.Text = maxCacheSizeTrackBar.Minimum.ToString();
            maxValueLabel.Text = maxCacheSizeTrackBar.Maximum.ToString();

            saveCacheFilePathLabel.Text = DAPStrings.Properties.Resources.LOCAL1162;   // キャッシュの保存場所
            saveFolderButton.Text = DAPStrings.Properties.Resources.LOCAL0303_E;      // 参照...
            // Cleared here. ReadUserSetting fills it with the cache folder path, fetching a
            // default path from the controller when none is stored.
            savePathElipsisTextBox.Text = string.Empty;  // 全て削除(環境設定のダイアログのデフォルト取得位置が違う)
            resetPathButton.Text = DAPStrings.Properties.Resources.LOCAL1182;      // 既定の場所

            // JPEG/TIFFの画質
            jpegImageQualityGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0643;  // JPEG/TIFFの画質
            jpegNoiseReductionCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0644;   // ノイズ除去

            // ピクチャスタイルに応じた現像設定
            settingsPerPictureStyleGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0645;   // ピクチャスタイルに応じた現像設定
            settingsPerPictureStyleCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0646;   // 有効にする

            // プレビュー表示操作設定
            previewSettingGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1062;    // プレビュー表示操作設定
            applyCopyStampToPreviewCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1063;   // プレビューにコピースタンプの表示を反映
            applyCopyStampDescriptionLabel.Text = DAPStrings.Properties.Resources.LOCAL1064;    // チェックを外した場合、コピースタンプの変更はプレビューウィンドウへ反映されません。

            // 初期設定
            initNRSettingGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1125;    // ノイズリダクション
            initSettingNRUseCameraRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1126;    // カメラの設定値で表示
            initSettingNRSetParamRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1127;    // 以下のパラメータで表示
            yNoiseReductionLabel.Text = DAPStrings.Properties.Resources.LOCAL0268;    // 輝度
            cNoiseReductionLabel.Text = DAPStrings.Properties.Resources.LOCAL0269;    // 色
            // The RAW-only note is right-adjusted by SetLabelSize, so its size is recalculated
            // after this text is set.
            noiseForRAWImageDiscriptionLabel.Text = DAPStrings.Properties.Resources.LOCAL1143; // RAW画像のみ有効

            sharpnessGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1128;    // シャープネス
            sharpnessUseCameraRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1129;    // カメラの設定値で表示
            sharpnessSetParamRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1130;    // 以下のパラメータで表示
            sharpnessLabel.Text = DAPStrings.Properties.Resources.LOCAL0261;          // シャープネス
            sharpnessLevelLabel.Text = DAPStrings.Properties.Resources.LOCAL0261;     // 強さ
            sharpnessFrequencyLabel.Text = DAPStrings.Properties.Resources.LOCAL0262; // 鮮鋭度
            sharpnessThresholdLabel.Text = DAPStrings.Properties.Resources.LOCAL0263; // しきい値
            sharpnessForRAWImageDiscriptionLabel.Text = DAPStrings.Properties.Resources.LOCAL1143; // RAW画像のみ有効

            // クイック調整
            quickCheckSettingGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1164; // クイック調整モード
            useCameraSettingRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1165; // カメラの設定値で表示
            // ReadUserSetting checks exactly one of these two from the single bool
            // SettingDlgQuickSelectUseRecipe.
            useRecipeSettingRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1166; // 変換レシピを適用する

            // GPU利用
            GPUSettingsGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1167; // GPU利用
            useGPUCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1168; // GPUを利用する
            useGPUDescriptionLabel.Text = DAPStrings.Properties.Resources.LOCAL1176;    // RAW現像画質優先モード選択時にチェックが入ります。

            // スピード優先モード
            speedFirstModeGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1735;  //スピード優先モード
            useQualityFirstRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1732;
            useSpeedFirstRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1655;
            // ReadUserSetting checks exactly one of the two speed-mode radio buttons from
            // SettingDlgSpeedFirstMode.
            UseSpeedFirstdescriptionlabel.Text = DAPStrings.Properties.Resources.LOCAL1736; // スピード優先モード選択時は、起動時のリサイズが適用されません。

            // CRAW設定
            CRAWSettingsGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1395; // CR3ファイルの画質
            // The combo box is passed by ref and filled here. ReadUserSetting later selects index
            // 0, 1 or 2, so it relies on this call leaving at least three entries.
            DAPComboBoxUtility.InitializeCRAWComboBoxData(ref cRAWComboBox);
            cRAWLabel.Text = DAPStrings.Properties.Resources.LOCAL1400; // 優先する画質

            // HDR互換
            HDRCompatibilityGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1513; // 高明度対応OS・ハードウェア以外での動作
            hdrCompatibilityCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1514; // HDR拡張モード互換モードを使用する
            // Only the texts are set here. The checkbox state comes from
            // Settings.Default.HDRCompatibility in ReadUserSetting.
            hdrCompatibilityDescriptionLabel.Text = DAPStrings.Properties.Resources.LOCAL1515; // 高性能モードが選択されている時のみ、設定が有効になるようになりました。

            // 既定の色空間(「作業色空間」に変更)
            defaultColorSpaceGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0647;  // 作業色空間(変更)
            sRgbRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0932;             // sRGB
            adobeRgbRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0933;         // AdobeRGB
            wideGamutRgbRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0934;     // WideGamutRGB
            appleRgbRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0935;         // AppleRGB
            colorMatchRgbRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0936;    // ColorMatchRGB
            // ReadUserSetting checks one of these five radio buttons, and any unrecognised stored
            // color space selects ColorMatchRGB.
            colorSpaceCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0648;          // ファイルの色空間がマッチングに使用する作業色空間と異なる場合に警告を表示

            // カラーマッチング(既定のモニタプロファイル)
            colorMatchingGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0590; // 既定のモニタープロファイル
            displayLabel.Text = DAPStrings.Properties.Resources.LOCAL0649;              // モニター
            sRgbDisplayRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0932;    // sRGB
            osSettingsRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0650;     // OSの設定に従う
            // The profile path box is cleared below and later shows only the file name, while the
            // full path is kept in its Tag.
            monitorProfileRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0651;     // モニタープロファイルを使用
            referMoniterProfileButton.Text = DAPStrings.Properties.Resources.LOCAL0303_E; // 参照...
            moniterProfilePathTextBox.Text = string.Empty; // 全て削除(環境設定のダイアログのデフォルト取得位置が違う)

            printProfileLabel.Text = DAPStrings.Properties.Resources.LOCAL0591;         // プリンタープロファイル
            cmykProfileLabel.Text = DAPStrings.Properties.Resources.LOCAL0592;          // CMYKプロファイル
            printMattchingLabel.Text = DAPStrings.Properties.Resources.LOCAL0593;       // カラーマッチングレンダリングインテント
            printMatchingPerceiveRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0569; // 色相優先
            printMatchingRelativelyRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0570;   // 色域調整優先
            cmykMattchingLabel.Text = DAPStrings.Properties.Resources.LOCAL0593;   // カラーマッチングレンダリングインテント
            cmykMatchingPerceiveRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0569; // 色相優先
            // The print and CMYK rows share the same intent texts. Each row's stored intent value
            // picks its radio button in ReadUserSetting.
            cmykMatchingRelativelyRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0570;   // 色域調整優先
            // サムネールソート
            thumbnailSeqGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0632; // フォルダごとの並び順を保持
            // This checkbox's state decides on OK whether saved sort data is deleted.
            saveSeqCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1359; // 保持する

            // ツールチップ
            toolTipGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0655; // ツールチップ
            toolTipCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0656; // ツールチップを表示しない

            // ユーザーインターフェース
            userInterfaceGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0657; // ユーザーインターフェース
            // Only texts are set here. The restore checkbox and the restore-type radio buttons are
            // filled from Settings.Default in ReadUserSetting.
            restoreDefaultCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0658; // すべて既定値に戻す

            // 色背景
            imageBgColorGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0659;
            labelPreViewImageBGColor.Text = DAPStrings.Properties.Resources.LOCAL0660;

            userInterfaceGroupBox45.Text = DAPStrings.Properties.Resources.LOCAL1216;     // ユーザーインターフェース
            restoreSizePosRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1217;
            restoreAllRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1218;
            // This checkbox reuses the "restore defaults" text of restoreDefaultCheckBox and is
            // driven by SettingDlgInitUILocSize.
            initUILocSizeCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0658;

            // サムネールの既定の並び順
            labelDefaultThumbnailOrder.Text = DAPStrings.Properties.Resources.LOCAL1313; // サムネールの既定の並び順
            defaultSortOrderAscendRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0968; // 昇順
            defaultSortOrderDescendRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0969; // 降順
            // The sort key strings are appended here. ReadUserSetting and the OK handler convert
            // between positions in this list and stored sort key indexes, so the list's order must
            // match that conversion.
            defaultSortKeyComboBox.Items.AddRange(JALLETORConst.SortKeyStringArray);

            // マウント対象設定
            this.Tag = DAPStrings.Properties.Resources.LOCAL0540;                 // サムネールマウンター設定
            thumbnailMountSettingGroupBox.Text = DAPStrings.Properties.Resources.LOCAL0654;  // ユーザーインターフェース
            hdrIconOnThumbnailCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1464;   // サムネール画像にHDRアイコンを表示する(要再起動)
            // The rollback values for these two HDR icon settings are restored by the Cancel
            // handler.
            hdrIconOnPreviewCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1465;   // プレビューにHDRアイコンを表示する(要再起動)
            thumbnailMountCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1317; // 「画像＋カメラ設定」設定値も表示対象にする。
            // Both mount options are among the values the Cancel handler restores from old*
            // fields.
            thumbnailMountRecipeCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1364; // 「画像＋明るさ調整」設定値も表示対象にする。

            // プレビュー文字設定
            previewFontSettingGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1354; // フォント
            metaDataSettingGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1316; // プロパティメタデータ
            previewFontButton.Text = DAPStrings.Properties.Resources.LOCAL0303_E; // 参照...
            previewPropatyAddButton.Text = DAPStrings.Properties.Resources.LOCAL1322;  // 追加...
            previewPropatyDeleteButton.Text = DAPStrings.Properties.Resources.LOCAL1323;  // 削除
            previewPropatyInitButton.Text = DAPStrings.Properties.Resources.LOCAL1321; // 初期状態に戻す
            previewPropatyClearButton.Text = DAPStrings.Properties.Resources.LOCAL1366;  // サムネールマウンター(プロパティメタデータ)の設定を初期状態に戻す
            previewPropatyUpButton.Text = DAPStrings.Properties.Resources.LOCAL0516;  // 上へ
            previewPropatyDownButton.Text = DAPStrings.Properties.Resources.LOCAL0517;  // 下へ
            previewFontResetButton.Text = DAPStrings.Properties.Resources.LOCAL1321; // 初期状態に戻す
            // These buttons act on the preview-property settings, which Cancel rolls back.
            previewPropatyAllInitButton.Text = DAPStrings.Properties.Resources.LOCAL1367;  // プロパティメタデータ設定を初期状態に戻す

            // OKボタン、キャンセルボタン
            okButton.Text = DAPStrings.Properties.Resources.LOCAL0002;     // OK
            // Only the button texts are set here. The OK and Cancel handlers above set
            // DialogResult and close the dialog themselves.
            cancelButton.Text = DAPStrings.Properties.Resources.LOCAL0003;     // キャンセル
                                                                               // JALLETOR 4.5 スピード優先モード時の説明文追加
            applySettingDiscriptionLabel.Text = DAPStrings.Properties.Resources.LOCAL1139;
            
            hdrGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1446; //HDR情報の表示
            // The HDR display checkbox is filled from SettingDlgHDRDisplay in ReadUserSetting.
            hdrCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1447; //HDR情報と高明度領域を表示する

            // JALLETOR 4.9.0 HDRムービーの表示
            hdrMovieGroupBox.Text = DAPStrings.Properties.Resources.LOCAL1632;
            // The group holding these buttons is shown only when the controller reports the kit as
            // loaded, which ReadUserSetting decides.
            hdrMovieViewAssist1RadioButton.Text = DAPStrings.Properties.Resources.LOCAL1633;
            hdrMovieViewAssist2RadioButton.Text = DAPStrings.Properties.Resources.LOCAL1634;
            hdrMovieDescriptionLabel.Text = DAPStrings.Properties.Resources.LOCAL1667;
        }

        /// <summary>
        /// 右寄せラベルのサイズを更新します。
        /// </summary>
        public void SetLabelSize()
        {
            // These labels cover the cache sizes and units, the track bar range and the
            // noise-reduction and sharpness labels, whose texts SetText assigns. It is public, so
            // it can be called from outside this class.
            cacheSizeLabel_for44.UpdateRightAdjustSize();
            cacheSizeUnitLabel_for44.UpdateRightAdjustSize();
            cacheSizeDPRAWLabel.UpdateRightAdjustSize();
            cacheSizeUnitDPRAWLabel.UpdateRightAdjustSize();
            maxCacheSizeValueLabel.UpdateRightAdjustSize();
            maxCacheSizeUnitLabel.UpdateRightAdjustSize();
            minValueLabel.UpdateRightAdjustSize();
            maxValueLabel.UpdateRightAdjustSize();
            noiseForRAWImageDiscriptionLabel.UpdateRightAdjustSize();
            yNoiseReductionLabel.UpdateRightAdjustSize();
            cNoiseReductionLabel.UpdateRightAdjustSize();
            sharpnessForRAWImageDiscriptionLabel.UpdateRightAdjustSize();
            sharpnessLevelLabel.UpdateRightAdjustSize();
            sharpnessFrequencyLabel.UpdateRightAdjustSize();
            sharpnessThresholdLabel.UpdateRightAdjustSize();
        }

        /// <summary>
        /// ユーザ設定値の読み込みを行い、コントロールへ設定します。
        /// </summary>
        private void ReadUserSetting()
        {
            // 起動時の最初のフォルダ設定
            int folderFlag = Settings.Default.SettingDlgDefaultFolder;
            // Only 0 selects the last-opened folder. Any other stored value, including negatives,
            // selects the reserved folder.
            if (folderFlag == 0)
            {
                lastFolderRadioButton.Checked = true;
            }
            else
            {
                reservedFolderRadioButton.Checked = true;
            }

            // The path is filled whichever radio button is checked, so switching to the reserved
            // folder shows a path at once.
            reservedFolderPathTextBox.Text = Settings.Default.GetOpenSaveFileDialogInitialDirectoryG();

			// 画像再生成確認
			folderFlag = Settings.Default.SettingDlgRecipeSave;
            // The same 0-versus-other rule applies: 0 means confirm each time, and any other value
            // means apply without asking.
            if (folderFlag == 0)
            {
                confirmSaveRecipeRadioButton.Checked = true;
            }
            else
            {
                autoSaveRecipeRadioButton.Checked = true;
            }

            saveSeqCheckBox.Checked = Settings.Default.SettingDlgThumbnailSeq;

            singleClickRadioButton.Checked = Settings.Default.SettingDlgChangeFitZoomOperationSingleClick;
            // Both buttons come from one bool, so exactly one of single-click and double-click is
            // checked.
            doubleClickRadioButton.Checked = !Settings.Default.SettingDlgChangeFitZoomOperationSingleClick;

            receiveFileAutoFocusCheckBox.Checked = Settings.Default.SettingDlgReceiveFileAutoFocus;

            // The stored resolution is shown as plain text.
            outputImageResolutionTextBox.Text = Settings.Default.SettingDlgOutputImageResolution.ToString();

            // ムービープレビューラジオボタン
            useJALLETORRadioButton.Checked = Settings.Default.SettingDlgMoviePreview == 2;
            // Stored values 2, 1 and 0 select the built-in player, EOS Movie Utility and the OS
            // player. A value outside 0–2 leaves none of the three checked at this point.
            useEOSMovieUtilityRadioButton.Checked = Settings.Default.SettingDlgMoviePreview == 1;
            useOSRadioButton.Checked = Settings.Default.SettingDlgMoviePreview == 0;
            // JALLETOR4.9.1以降 BIG JALLETOR4の制約で隠しメニューを表示できた場合のみ表示
            bool vppKitFlag = mainController.IsLoadVppKit;
            // The HDR movie group follows the same kit flag that decides below whether the
            // built-in player option is visible.
            hdrMovieGroupBox.Visible = vppKitFlag;
            // When the kit is not loaded, the JALLETOR player option is hidden. A checked hidden button
            // is switched to the OS player so that one visible choice stays selected.
            if (!mainController.IsLoadVppKit)
            {
                useJALLETORRadioButton.Visible = false;
                if (useJALLETORRadioButton.Checked)
                {
                    // ムービープレビューラジオボタンのデフォルトがオフにしていたもの
                    // どっちかが必ず選択されている必要があるので、ないときは本来デフォルト値のOS側のラジオボタンにチェックをつける
                    useJALLETORRadioButton.Checked = false;
                    useOSRadioButton.Checked = true;
                }
            }
            else
            {
                useJALLETORRadioButton.Visible = true;
            }
            // This only enables or disables the button; its Checked state is left alone. A stored
            // value of 1 can therefore stay selected on a disabled button.
            useEOSMovieUtilityRadioButton.Enabled = mainController.ExistEMU;

            // キャッシュ最大サイズ
            maxCacheSizeTrackBar.Value = Settings.Default.SettingDlgMaxThumbnailCacheSize;

            // When no cache folder is stored, the controller's SaveFolderPath is fetched and
            // written into Settings.Default in memory. It is persisted only when
            // Settings.Default.Save runs later.
            if (Settings.Default.SettingDlgFolderPathForCache.IsNullOrEmpty())
            {
                // VPM側の初期化かどこかワンタイムで行うほうが効率が良い
                string savePathForCache = string.Empty;
                // The out variable starts empty, so an empty path is what gets stored if the
                // request leaves it unchanged.
                mainController.EventGetSystemPropertyData.Request(JalletorSystemPropertyID.SaveFolderPath, out savePathForCache);
                Settings.Default.SettingDlgFolderPathForCache = savePathForCache;
            }

            savePathElipsisTextBox.Text = Settings.Default.SettingDlgFolderPathForCache;

            // (JPEG/TIFF)JPEG/TIFFの保存品質 ノイズ除去
            jpegNoiseReductionCheckBox.Checked = Settings.Default.SettingDlgJpegNoiseReduction;

            // ピクチャスタイルに応じた現像設定
            settingsPerPictureStyleCheckBox.Checked = Settings.Default.SettingDlgSettingsPerPictureStyle;

            // プレビューにコピースタンプの表示を反映
            applyCopyStampToPreviewCheckBox.Checked = Settings.Default.SettingDlgApplyCopyStampToPreview;

            // 初期設定
            {
                // ノイズリダクション
                {
                    initSettingNRUseCameraRadioButton.Checked = !Settings.Default.SettingDlgNRSetInitParam;
                    // Both radio buttons come from SettingDlgNRSetInitParam, so exactly one is
                    // checked. The Y and C values below are loaded either way.
                    initSettingNRSetParamRadioButton.Checked = Settings.Default.SettingDlgNRSetInitParam;

                    yNoiseReductionNumeric.Value = Settings.Default.SettingDlgNoiseReductionY;
                    cNoiseReductionNumeric.Value = Settings.Default.SettingDlgNoiseReductionC;
                }

                // シャープネス
                {
                    sharpnessUseCameraRadioButton.Checked = !Settings.Default.SettingDlgSharpnessSetInitParam;
                    sharpnessSetParamRadioButton.Checked = Settings.Default.SettingDlgSharpnessSetInitParam;

                    // A true flag selects index 0 and false selects index 1. The same flag is
                    // passed to UpdateSharpnessControl, so the controls shown match the selected
                    // mode.
                    sharpnessModeComboBox.SelectedIndex = Settings.Default.SettingDlgIsSharpnessMode ? 0 : 1;
                    UpdateSharpnessControl(Settings.Default.SettingDlgIsSharpnessMode);

                    // All four sharpness values are loaded whichever mode is active, so switching
                    // modes in the dialog shows stored values.
                    sharpnessNumeric.Value = Settings.Default.SettingDlgSharpness;
                    sharpnessLevelNumeric.Value = Settings.Default.SettingDlgSharpnessLevel;
                    sharpnessFrequencyNumeric.Value = Settings.Default.SettingDlgSharpnessFrequency;
                    sharpnessThresholdNumeric.Value = Settings.Default.SettingDlgSharpnessThreshold;
                }
            }

            // クイック調整モード
            useCameraSettingRadioButton.Checked = !Settings.Default.SettingDlgQuickSelectUseRecipe;
            // A single bool drives both buttons, so camera settings and recipe are mutually
            // exclusive.
            useRecipeSettingRadioButton.Checked = Settings.Default.SettingDlgQuickSelectUseRecipe;

            // GPU利用
            useGPUCheckBox.Checked = Settings.Default.SettingDlgUseGPU;

            // CRAW設定:RAW画質
            int cRAWQuality = Settings.Default.SettingDlgCRAW;
            // Stored 1 maps to index 0 and 2 to index 1. Every other value, for example 0 or 3,
            // maps to index 2.
            cRAWComboBox.SelectedIndex = cRAWQuality == 1 ? 0
                                        : cRAWQuality == 2 ? 1
                                        : 2;
            // HDR互換モード
            hdrCompatibilityCheckBox.Checked = Settings.Default.HDRCompatibility;

            // スピード優先モード
            useQualityFirstRadioButton.Checked = !Settings.Default.SettingDlgSpeedFirstMode;
            // Quality-first is checked exactly when speed-first is not.
            useSpeedFirstRadioButton.Checked = Settings.Default.SettingDlgSpeedFirstMode;

            // 作業色空間
            // 既定の色空間
            switch (Settings.Default.SettingDlgDefaultColorSpace)
            {
                // Only four color spaces are matched explicitly. Any other stored value, including
                // ColorMatchRGB itself, reaches the default branch.
                case DAPColorSpaceIndex.sRGB:
                    sRgbRadioButton.Checked = true;
                    break;
                case DAPColorSpaceIndex.AdobeRGB:
                    adobeRgbRadioButton.Checked = true;
                    break;
                case DAPColorSpaceIndex.WideGamutRGB:
                    wideGamutRgbRadioButton.Checked = true;
                    break;
                case DAPColorSpaceIndex.AppleRGB:
                    appleRgbRadioButton.Checked = true;
                    break;
                default:
                    colorMatchRgbRadioButton.Checked = true;
                    break;
            }

            // ファイルの色空間がマッチングに使用する作業色空間と異なる場合に警告を表示
            colorSpaceCheckBox.Checked = Settings.Default.SettingDlgCheckColorSpace;


            // 表示
            // プレビュー色見本 設定
            switch (Settings.Default.SettingDlgColorMatching)
            {
                // Values other than sRGB and OSSetting all select the monitor-profile option.
                case DAPColorMatchingType.sRGB:
                    sRgbDisplayRadioButton.Checked = true;
                    break;
                case DAPColorMatchingType.OSSetting:
                    osSettingsRadioButton.Checked = true;
                    break;
                // モニタプロファイル使用
                default:
                    monitorProfileRadioButton.Checked = true;
                    break;
            }


            // モニタプロファイル ファイル名表示
            moniterProfilePathTextBox.Text = Path.GetFileName(Settings.Default.SettingDlgMonitorProfileFileName);
            // The box shows only the file name from Path.GetFileName, while its Tag keeps the full
            // stored path for later use.
            moniterProfilePathTextBox.Tag = Settings.Default.SettingDlgMonitorProfileFileName;

            // プリンタープロファイル
            printProfileComboBox.SelectedIndex = 0;
            // Index 0 is selected first and kept when the stored name is empty or has no match.
            // Matching ignores case, items that are not DAPComboBoxStringItem are skipped, and the
            // first match wins.
            string fileName = Settings.Default.SettingDlgPrintProfileFile;
            if (!fileName.IsNullOrEmpty())
            {
                // 選択する値
                for (int i = 0; i < printProfileComboBox.Items.Count; i++)
                {
                    DAPComboBoxStringItem item = printProfileComboBox.Items[i] as DAPComboBoxStringItem;
                    if (item != null && String.Compare(item.Data, fileName, true) == 0)
                    {
                        printProfileComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }

            // カラーマッチングレンダリングインテント
            if (Settings.Default.SettingDlgPrintIntent == 1u)
            {
                // Only a stored 1 selects the perceptual intent. Any other value selects the
                // relative intent.
                printMatchingPerceiveRadioButton.Checked = true;
            }
            else
            {
                printMatchingRelativelyRadioButton.Checked = true;
            }

            // CMYKプロファイル
            cmykProfileComboBox.SelectedIndex = 0;
            // The same variable is reused for the CMYK file, with the same default of index 0 and
            // the same case-insensitive, first-match search.
            fileName = Settings.Default.SettingDlgCMYKProfileFile;
            if (!fileName.IsNullOrEmpty())
            {
                // 選択する値
                for (int i = 0; i < cmykProfileComboBox.Items.Count; i++)
                {
                    DAPComboBoxStringItem item = cmykProfileComboBox.Items[i] as DAPComboBoxStringItem;
                    if (item != null && String.Compare(item.Data, fileName, true) == 0)
                    {
                        cmykProfileComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }

            // カラーマッチングレンダリングインテント
            if (Settings.Default.SettingDlgCMYKIntent == 1u)
            {
                // As with the printer intent, 1 selects perceptual and anything else selects
                // relative.
                cmykMatchingPerceiveRadioButton.Checked = true;
            }
            else
            {
                cmykMatchingRelativelyRadioButton.Checked = true;
            }

            // ツールチップを表示しない
            toolTipCheckBox.Checked = Settings.Default.SettingDlgToolTip;

            // The checkbox and the restore type are independent settings. The two radio buttons
            // are both set explicitly so exactly one is checked.
            initUILocSizeCheckBox.Checked = Settings.Default.SettingDlgInitUILocSize;
            if (Settings.Default.SettingDlgInitUIType == DAPRestoreUIType.All)
            {
                restoreAllRadioButton.Checked = true;
                restoreSizePosRadioButton.Checked = false;
            }
            else
            {
                restoreSizePosRadioButton.Checked = true;
                restoreAllRadioButton.Checked = false;
            }

            // 色背景
            imageBgColorComboBox.Items.Clear();
            // The items are cleared and rebuilt on every call, so reading the settings twice does
            // not duplicate the color entries.
            imageBgColorComboBox.SetPlaceholderItems();
            if (imageBgColorComboBox.Items.Count > 0 && Settings.Default.SettingDlgImageBGColor >= 0)
            {
                imageBgColorComboBox.SelectedIndex = Settings.Default.SettingDlgImageBGColor;
                // prevSelectedColor is updated only when a selection is made. With no items or a
                // negative stored index it keeps its earlier value.
                prevSelectedColor = imageBgColorComboBox.SelectedColor;
            }

            // デフォルトサムネイルソート設定
            defaultSortKeyComboBox.SelectedIndex =
                DAPSortFilterUtility.SortKeyIndexToSelectedIndex(Settings.Default.SettingDlgDefaultSortKeyIndex);
            // Both sort-order buttons come from one bool, so ascending and descending are mutually
            // exclusive.
            defaultSortOrderAscendRadioButton.Checked = Settings.Default.SettingDlgDefaultSortOrderAscend;
            defaultSortOrderDescendRadioButton.Checked = !Settings.Default.SettingDlgDefaultSortOrderAscend;

            // HDR
            hdrCheckBox.Checked = Settings.Default.SettingDlgHDRDisplay;

            // HDRムービーの表示
            hdrMovieViewAssist1RadioButton.Checked = Settings.Default.MovieViewAssistMode == 0u;
            // Mode 0 checks the first assist option and 1 checks the second. Any other stored
            // value leaves both unchecked.
            hdrMovieViewAssist2RadioButton.Checked = Settings.Default.MovieViewAssistMode == 1u;
        }
		#endregion
	}
}
