using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.Dialog
{
    using Selnevel.Jalletor.App.Controller;
    using Selnevel.Jalletor.App.View.CustomControl;
    using Selnevel.Jalletor.App.View.Layout;
    using Selnevel.Jalletor.Common.Utility;
    using Selnevel.Jalletor.Dcf.Utility;
    using Selnevel.Jalletor.Dsf.Image.Preview;
    using DAPStrings;

    /// <summary>
    /// Class DAPSettingsDlgEx.
    /// </summary>
    public partial class DAPSettingsDlgEx : DAPDialog
    {
        /// <summary>
        /// The prev selected color
        /// </summary>
        private Color prevSelectedColor = Color.FromArgb(96, 96, 96);
        /// <summary>
        /// The preview propaty font name
        /// </summary>
        private String previewPropatyFontName = String.Empty;
        /// <summary>
        /// The preview propaty font size
        /// </summary>
        private float previewPropatyFontSize = 16.0f;
        /// <summary>
        /// The old preview propaty font name
        /// </summary>
        private string oldPreviewPropatyFontName = string.Empty;
        /// <summary>
        /// The old preview propaty font size
        /// </summary>
        private float oldPreviewPropatyFontSize = 16f;
        /// <summary>
        /// The old preview property show item thumbnail
        /// </summary>
        private string oldPreviewPropertyShowItemThumbnail = String.Empty;
        /// <summary>
        /// The old preview property show item thumbnail2
        /// </summary>
        private string oldPreviewPropertyShowItemThumbnail2 = String.Empty;
        /// <summary>
        /// The old preview property show item preview
        /// </summary>
        private string oldPreviewPropertyShowItemPreview = String.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPSettingsDlgEx"/> class.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="selectedTabIndex">Index of the selected tab.</param>
        public DAPSettingsDlgEx(DAPController mainController, int selectedTabIndex)
        {
            InitializeComponent();
            // The pages are light (SystemColors.Control), so their text takes the system text
            // colour rather than the light text of the dark dialog base.
            this.ForeColor = SystemColors.ControlText;

            this.mainController = mainController;

            this.clearCacheGroupBox.Visible = false;
            this.clearCacheGroupBox_for44.Visible = true;

            this.userInterfaceGroupBox.Visible = false;
            this.userInterfaceGroupBox45.Visible = true;
            this.initUILocSizeCheckBox.CheckedChanged += new System.EventHandler(this.initUILocSizeCheckBox_CheckedChanged);

            if (JALLETORUtility.Is32BitProcess())
            {
                // The cache path panel is hidden in 32-bit processes, so the group box is first
                // reduced by exactly that panel's height to avoid leaving a gap.
                this.clearCacheGroupBox_for44.Height = this.clearCacheGroupBox_for44.Height - this.cachePathPanel.Height;
                this.resetPathButton.Visible = false;
                this.cachePathPanel.Visible = false;
                this.GPUSettingsGroupBox.Visible = false;
                this.useGPUCheckBox.Checked = false;

                previewSettingGroupBox.Visible = false;
                applyCopyStampToPreviewCheckBox.Checked = false;

                hdrGroupBox.Visible = false;
                hdrCheckBox.Visible = false;
                hdrIconOnThumbnailCheckBox.Visible = false;
                hdrIconOnPreviewCheckBox.Visible = false;
            }
            else
            {
                // The GPU settings are hidden and GPU use is unchecked in both 32-bit and 64-bit
                // processes. Only the preview and HDR controls depend on the bitness.
                this.GPUSettingsGroupBox.Visible = false;
                this.useGPUCheckBox.Checked = false;
            }

            // Each entry holds a display label, a property ID and a flag. In each list, the
            // entries whose flag is true are listed before all the entries whose flag is false.
            this.propertyGroupIDListBoxListForPreview = new List<Tuple<string, uint, bool>>()
            {
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0938, 260 /* 24s */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0941, 261 /* 24e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1350, 267 /* 47s */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0946, 268 /* 47e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1329, 259 /* 23 */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1330, 264 /* 31s */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1328, 271 /* 45 */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1349, 274 /* 32s */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1352, 279 /* 48s */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0955, 283 /* 471e */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0498, 2 /* creationDateTime */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0499, 3 /* modificationDateTime */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1324, 15 /* JpegLength */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1441, 17 /* JpegWidth */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0777, 9 /* Orientation */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1399, 285 /* 47o */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0270, 1 /* fileName */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0259, 4 /* fileSize */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0291, 5 /* fileType */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1523, 18 /* imageHeight */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0500, 6 /* imageSize */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0267, 7 /* imageType */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0340, 10 /* isoSpeed */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0504, 11 /* lastRecDateTime */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1294, 14 /* recordingMedia */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0349, 12 /* narrowAutoFocus */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1331, 8 /* fileNumber */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0507, 13/* resolution */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1405 , 287 /* Creator */, false ),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1639, 20 /* image_count */, false)
            };

            // This is the thumbnail list. Its IDs and flags differ from the preview list even
            // where the labels repeat, so the lists cannot be shared.
            this.propertyGroupIDListBoxListForThumbnail = new List<Tuple<string, uint, bool>>()
            {
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0941, 261 /* 24e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0944, 262 /* 31e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1351, 278 /* 48e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0945, 272 /* 45e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0949, 273 /* 45a */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0939, 277 /* 42 */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1325, 263 /* 31s */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1328, 271 /* 45 */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1350, 267 /* 47s */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0946, 268 /* 47e */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0955, 283 /* 471e */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0498, 2 /* creationDateTime */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0499, 3 /* modificationDateTime */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0777, 9 /* Orientation */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1399, 285 /* 47o */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1639, 20 /* image_count */, false)
            };

            this.propertyGroupIDListBoxListForThumbnail2 = new List<Tuple<string, uint, bool>>()
            {
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0938, 260 /* 24s */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0941, 261 /* 24e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0944, 262 /* 31e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1333, 275 /* 32e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0948, 266 /* 46e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0947, 265 /* 46a */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0946, 268 /* 47e */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0942, 257 /* 24e百分率 */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0943, 258 /* 31e百分率 */, true),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0940, 280 /* 42s */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1332, 276 /* 32s */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0945, 272 /* 45e */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL0949, 273 /* 45a */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1334, 281 /* 31o */, false),
                new Tuple<string, uint, bool>( DAPStrings.Properties.Resources.LOCAL1738, 286 /* 45o */, false),
            };

            // previewPropatyComboBoxの設定値を追加する
            this.previewPropatyComboBox.Items.Add( DAPStrings.Properties.Resources.LOCAL1318 );
            // The three items must be added in this order, because SelectedIndex 0 here and the
            // display index loaded later both refer to positions in this list.
            this.previewPropatyComboBox.Items.Add( DAPStrings.Properties.Resources.LOCAL1319 );
            this.previewPropatyComboBox.Items.Add( DAPStrings.Properties.Resources.LOCAL1320 );
            this.previewPropatyComboBox.SelectedIndex = 0;

            this.SetText();
            // The DPI is measured after SetText, and the combo box widths below are multiplied by
            // it.
            SizeF dpi = DAPControlUtility.CalcDPI(this);

            // The requested tab is selected before the tab widths are measured. The measurement
            // does not depend on which tab is selected.
            settingTabControl.SelectedIndex = selectedTabIndex;

            // OS のディスプレイ設定で拡大率を変えると、タブが欠けて表示されるので対応 拡大率が変わったとしても、文字が入らないぐらい狭くなることはなさそうなので、１回やれば良いと想います
            using (Graphics g = this.settingTabControl.CreateGraphics())
            {
                Font fnt = this.settingTabControl.Font;

                int maxTabWidth = 0;
                foreach (string title in this.settingTabControl.Items)
                {
                    // The widest tab title at the current font sets the horizontal extent, so
                    // titles are not clipped when the OS display scaling is raised. A 3 px margin
                    // is added to that width.
                    maxTabWidth = (int)Math.Max(maxTabWidth, g.MeasureString(title, fnt).Width);
                }

                settingTabControl.HorizontalExtent = maxTabWidth + 3;
                // The tab item height is 20 px at 96 DPI, scaled to the current DPI. For example,
                // at 144 DPI it becomes 30 px.
                settingTabControl.ItemHeight = (int)JALLETORUtility.ScaleY(20, JALLETORConst.DefaultDPI);
            }

            outputImageResolutionTextBox.Minimum = JALLETORConst.ResolutionMin;
            outputImageResolutionTextBox.Maximum = JALLETORConst.ResolutionMax;
            // MaxLength is the number of characters in the maximum resolution. For example, a
            // maximum of 60000 allows 5 characters.
            outputImageResolutionTextBox.MaxLength = JALLETORConst.ResolutionMax.Length();

            this.SetLabelSize();

            
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.reservedFolderRadioButton, true, this.referReservedFolderButton, this.reservedFolderPathTextBox);
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.colorSpaceCheckBox, false, this.sRgbRadioButton, this.adobeRgbRadioButton, this.wideGamutRgbRadioButton, this.appleRgbRadioButton, this.colorMatchRgbRadioButton);
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.monitorProfileRadioButton, true, this.referMoniterProfileButton, this.moniterProfilePathTextBox);
            DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected(this.printProfileComboBox, false, new List<int> { 0 }, this.printMattchingLabel, this.printMattchingPanel);
            DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected(this.cmykProfileComboBox, false, new List<int> { 0 }, this.cmykMattchingLabel, this.cmykMattchingPanel);
            // These widths are fixed at 100 % values and multiplied by the DPI factor. For
            // example, 338 at a factor of 1.25 gives 422.
            SetComboBoxSize(this.sharpnessModeComboBox, this.sharpnessModePanel, (int)(224.0f * dpi.Width));
            SetComboBoxSize(this.printProfileComboBox, this.printProfilePanel, (int)(338.0f * dpi.Width));
            SetComboBoxSize(this.cmykProfileComboBox, this.cmykProfilePanel, (int)(338.0f * dpi.Width));
            SetComboBoxSize(this.imageBgColorComboBox, this.imageBgColorPanel, (int)(180.0f * dpi.Width));

            this.InitControlHelper();

            DAPToolTipManager.Instance.SetToolTip(this.resetPathButton, DAPStrings.Properties.Resources.LOCAL1183);

            // The stored value is a sort-key index, not a combo box position, so it is converted
            // first.
            defaultSortKeyComboBox.SelectedIndex 
                = DAPSortFilterUtility.SortKeyIndexToSelectedIndex(Properties.Settings.Default.SettingDlgDefaultSortKeyIndex);
            defaultSortOrderAscendRadioButton.Checked = Properties.Settings.Default.SettingDlgDefaultSortOrderAscend;
            defaultSortOrderDescendRadioButton.Checked = !Properties.Settings.Default.SettingDlgDefaultSortOrderAscend;
            // Setting MaxDropDownItems to the item count lets the whole list open without a scroll
            // bar.
            defaultSortKeyComboBox.MaxDropDownItems = defaultSortKeyComboBox.Items.Count;

            // HighDpi(for106)各タブ2段目のレイアウトがずれる件対応
            SizeF scaleFactor = JALLETORUtility.GetScaleFactor();
            //
            // settingTabControl.Height は、上記のデザイナコードで、128 を差し込まれており DPI と連動しない点で不具合発生。
            // scaleFactor.Height で除算し本来の値に置き換えてあげると・・・ DPI 100 % 時の値に、置き換えてあげることとなるので、DPI による文字サイズ変更にも連動して新たな高さが決まります。
            //
            settingTabControl.Height = (int)(settingTabControl.Height / scaleFactor.Height);
            // This is the current gap between the bottom of the base list box and the up button,
            // in scaled pixels. It is taken before the list box height is corrected below.
            int y_diff = previewPropatyUpButton.Location.Y - (previewPropatyBaseListBox.Location.Y + previewPropatyBaseListBox.Height);
            // The two property list boxes get the same correction as the tab control, so the
            // buttons below them have to be placed again from their new heights.
            previewPropatyBaseListBox.Height = (int)(previewPropatyBaseListBox.Height / scaleFactor.Height);
            previewPropatySortListBox.Height = (int)(previewPropatySortListBox.Height / scaleFactor.Height);

            // This is the gap converted to its 100 % value. For example, at 150 % a 12 px gap
            // becomes 8 px.
            int y_diffBy100Per = (int)(y_diff / scaleFactor.Height);
            // The up and down buttons are placed directly below the corrected list box, using the
            // unscaled gap. Both use the same Y so they stay aligned.
            previewPropatyUpButton.Location = new System.Drawing.Point(previewPropatyUpButton.Location.X, previewPropatyBaseListBox.Location.Y + previewPropatyBaseListBox.Height + y_diffBy100Per);
            previewPropatyDownButton.Location = new System.Drawing.Point(previewPropatyDownButton.Location.X, previewPropatyBaseListBox.Location.Y + previewPropatyBaseListBox.Height + y_diffBy100Per);
            // The group box shrinks by the same amount the gap shrank. In the 150 % example, 12 -
            // 8 means it shrinks by 4 px; the Add and Delete buttons beside the lists keep their
            // places inside it.
            metaDataSettingGroupBox.Height = metaDataSettingGroupBox.Height - y_diff + y_diffBy100Per;
        }

        /// <summary>
        /// Sets the size of the combo box.
        /// </summary>
        /// <param name="inComboBox">The in combo box.</param>
        /// <param name="inPanel">The in panel.</param>
        /// <param name="inWidth">Width of the in.</param>
        private void SetComboBoxSize(ComboBox inComboBox, Panel inPanel, int inWidth)
                {
            // The combo box height is kept, and only its width is pinned by setting the same
            // minimum, maximum and actual size.
            int height = inComboBox.Height;

            inComboBox.MaximumSize = new Size(inWidth, height);
            inComboBox.MinimumSize = new Size(inWidth, height);
            inComboBox.Size = new Size(inWidth, height);

            // The height is read again after the resize, because applying the size can change the
            // combo box height.
            height = inComboBox.Height;
            // The panel is 2 px larger than the combo box in each direction, leaving a 1 px border
            // on every side.
            inPanel.MaximumSize = new Size(inWidth + 2, height + 2);
            inPanel.MinimumSize = new Size(inWidth + 2, height + 2);
            inPanel.Size = new Size(inWidth + 2, height + 2);
        }

        /// <summary>
        /// Handles the Load event of the DAPSettingsDlg control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DAPSettingsDlg_Load(object sender, EventArgs e)
        {
            // The cache size label is filled before any other control.
            this.UpdateCacheFileSize();

            DAPComboBox sharpnessComboBox = this.sharpnessModeComboBox;
            DAPComboBox printProfileCB = this.printProfileComboBox;
            DAPComboBox cmykProfileCB = this.cmykProfileComboBox;

            // The lists must be filled before ReadUserSetting runs below, so that the stored
            // profile choices can be found among the items.
            DAPComboBoxUtility.InitializeSharpnessComboBoxData(ref sharpnessComboBox, 0);
            DAPComboBoxUtility.InitializePrintProfileComboBoxData(ref printProfileCB, printProfileFolder);
            DAPComboBoxUtility.InitializeCMYKProfileComboBoxData(ref cmykProfileCB, cmykProfileFolder);

            //元設定を保持しておく（OKしないときはもとへもどす）
            previewPropatyFontName = Properties.Settings.Default.PreviewPropatyFontName;
            previewPropatyFontSize = Properties.Settings.Default.PreviewPropatyFontSize;
            previewPropatyFontStyle = Properties.Settings.Default.PreviewPropatyFontStyle;

            // F0 drops the fraction, so a size of 16.0 is shown as "16 pt".
            previewFontTextBox.Text = previewPropatyFontName + " " + previewPropatyFontSize.ToString("F0") + " pt";

            this.thumbnailMountCheckBox.Checked = Properties.Settings.Default.PreviewPropatyDisplayThumbnailMount;
            this.thumbnailMountRecipeCheckBox.Checked = Properties.Settings.Default.PreviewPropatyDisplayThumbnailMountRecipe;
            this.hdrIconOnThumbnailCheckBox.Checked = Properties.Settings.Default.HDRIconOnThumbnail;
            this.hdrIconOnPreviewCheckBox.Checked = Properties.Settings.Default.HDRIconOnPreview;

            this.displayIndex = Properties.Settings.Default.PreviewPropatyDisplayIndex;

            // The combo box, the sort list and the base list are filled from the stored display
            // index, in that order.
            UpdatePreviewPropatyComboBox(this.displayIndex);
            UpdateSortListBox( this.displayIndex);
            UpdataBaseListBox(0, null);

            // 初期表示を保持しておく（OKしないときはもとへもどす）
            oldThumbnailMountChecked = Properties.Settings.Default.PreviewPropatyDisplayThumbnailMount;
            oldThumbnailMountRecipeChecked = Properties.Settings.Default.PreviewPropatyDisplayThumbnailMountRecipe;
            oldHDRIconOnThumbnailCheck = Properties.Settings.Default.HDRIconOnThumbnail;
            oldHDRIconOnPreviewCheck = Properties.Settings.Default.HDRIconOnPreview;
            oldDisplayIndex = Properties.Settings.Default.PreviewPropatyDisplayIndex;

            // フォント表示の初期表示を保持しておく（OKしないときはもとへもどす）
            oldPreviewPropatyFontName = Properties.Settings.Default.PreviewPropatyFontName;
            oldPreviewPropatyFontSize = Properties.Settings.Default.PreviewPropatyFontSize;
            oldPreviewPropatyFontStyle = Properties.Settings.Default.PreviewPropatyFontStyle;

            // プロパティタブの現在の設定を記録しておく（OKしないときはもとへもどす）
            oldPreviewPropertyShowItemThumbnail = Properties.Settings.Default.PreviewPropatyShowItemThumbnail;
            oldPreviewPropertyShowItemThumbnail2 = Properties.Settings.Default.PreviewPropatyShowItemThumbnail2;
            oldPreviewPropertyShowItemPreview = Properties.Settings.Default.PreviewPropatyShowItemPreview;

            // ユーザー設定を読み込む前に、コントロールの状態更新処理を慎重にコントロールするため、ロードフラグを立てる
            try
            {
                // The flag is raised before ReadUserSetting because loading values into the
                // controls fires their change events. While the flag is set, ProfileSettingChanged
                // returns early, so those events do not push a preview color profile that is only
                // half loaded.
                this.initializingControls = true;

                this.ReadUserSetting();
            }
            finally
            {
                // The finally block resets the flag even if ReadUserSetting throws. Otherwise
                // every later profile change in the dialog would be ignored.
                this.initializingControls = false; // もし例外でたら・・・ の例外処理
            }
        }

        /// <summary>
        /// Handles the Shown event of the DAPSettingsDlg control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DAPSettingsDlg_Shown(object sender, EventArgs e)
        {
            // Print profile focus is given only when the dialog opens on the color management tab
            // and the caller asked for it.
            if (this.settingTabControl.SelectedIndex == DAPConst.SettingDialogColorManagementTabIndex && this.FocusPrintColorProfile)
            {
                this.printProfileComboBox.Focus();
            }
        }

        /// <summary>
        /// Handles the FormClosed event of the DAPSettingsDlg control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosedEventArgs"/> instance containing the event data.</param>
        private void DAPSettingsDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // The selected tab is remembered only on OK.
                initialTabIndex = this.settingTabControl.SelectedIndex;
                this.UpdateRecipeSelectedItem();
                // The thumbnail refresh comes after UpdateRecipeSelectedItem, so the thumbnails
                // are redrawn with the updated recipe selection.
                this.mainController.EventUpdateThumbnail.Request();
            }
            else
            {
                // When the dialog is not accepted, the background color is sent back to
                // prevSelectedColor, undoing the live changes made by
                // imageBgColorComboBox_SelectedIndexChanged.
                this.mainController.EventChangeImageBackgroundColor.Request(this.prevSelectedColor);
            }

            // This runs on both OK and Cancel. It rebuilds the preview color profile from the
            // saved settings, which replaces any preview-only profile that ProfileSettingChanged
            // sent while the dialog was open.
            this.mainController.EventSetColorProfileInfo.Request(DAPColorProfileUtility.CreatePreviewColorProfileInfoFromCurrentSettings()
                , Properties.Settings.Default.EnableSoftProof
                , Properties.Settings.Default.SoftProofMode
                , Properties.Settings.Default.SettingDlgPrintProfileFile
                , Properties.Settings.Default.SettingDlgCMYKProfileFile);
        }

        /// <summary>
        /// Handles the Click event of the referReservedFolderButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void referReservedFolderButton_Click(object sender, EventArgs e)
        {
            this.selectFolderPath(this.reservedFolderPathTextBox);
        }

        /// <summary>
        /// Handles the Click event of the saveFolderButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void saveFolderButton_Click(object sender, EventArgs e)
        {
            this.selectFolderPath(this.savePathElipsisTextBox);
        }

        /// <summary>
        /// Selects the folder path.
        /// </summary>
        /// <param name="target">The target.</param>
        private void selectFolderPath(TextBox target)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // The browser opens at the current text. The text box is changed only when the
                // user confirms with OK.
                dialog.SelectedPath = target.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    target.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the clearCacheButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void clearCacheButton_Click(object sender, EventArgs e)
        {
            // The cache is released only after a Yes answer, and the shown size is refreshed
            // afterwards.
            if (DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1140, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.mainController.EventReleaseImageCache.Request(DAPReleaseCacheType.ImageCache);
                this.UpdateCacheFileSize();
            }
        }

        /// <summary>
        /// Handles the Click event of the clearDPRAWCacheButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void clearDPRAWCacheButton_Click( Object sender, EventArgs e )
        {
            if ( DAPMessageBox.Show( DAPStrings.Properties.Resources.LOCAL1140, MessageBoxButtons.YesNo ) == DialogResult.Yes )
            {
                this.mainController.EventReleaseImageCache.Request( DAPReleaseCacheType.DPRAW );
                this.UpdateCacheFileSize();
            }
        }

        /// <summary>
        /// Handles the Click event of the defaultPathButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void defaultPathButton_Click(object sender, EventArgs e)
        {
            string path = string.Empty;

            // The default cache path is read from the system property. If the request does not set
            // it, the text box is cleared to an empty string.
            this.mainController.EventGetSystemPropertyData.Request(JalletorSystemPropertyID.UserDirCachePath, out path);

            this.savePathElipsisTextBox.Text = path;
            // Resetting the path also puts the cache size slider back to position 4.
            this.maxCacheSizeTrackBar.Value = 4;
        }

        /// <summary>
        /// コントロールヘルパーの初期化
        /// </summary>
        private void InitControlHelper()
            {
            // The slider position is an integer, so multiplying it by 1.0 and rounding to one
            // decimal leaves it unchanged. For example, 7 becomes 7.0. The display conversion
            // truncates back to an integer.
            Converter<int, float> valueConvert = delegate(int i)
            {
                return (float)Math.Round(i * 1.0f, 1, MidpointRounding.AwayFromZero);
            };
            Converter<float, int> dispConvert = delegate(float f)
            {
                return (int)f;
            };

            // Each helper links a track bar to its numeric box. The numeric box is passed twice,
            // as the edit control and as the last argument.
            this.yNoiseDetenteHelper = new DCFSliderEditHelper(
                this.yNoiseReductionTrackBar,
                this.yNoiseReductionNumeric,
                valueConvert,
                dispConvert,
                this.yNoiseReductionNumeric);

            this.cNoiseDetenteHelper = new DCFSliderEditHelper(
                this.cNoiseReductionTrackBar,
                this.cNoiseReductionNumeric,
                valueConvert,
                dispConvert,
                this.cNoiseReductionNumeric);

            this.sharpnessModeHelper = new DCFComboBoxEditHelper(this.sharpnessModeComboBox);
            this.sharpnessModeHelper.IndexChanged += new EventHandler<DCFComboBoxEditHelperEventArgs>(this.comboBox_SelectedIndexChanged);

            // These converters give the same result as the noise ones, so for integer positions,
            // such as 5, the value becomes 5.0 and is truncated back to 5.
            Converter<int, float> valueConvert2 = delegate(int i)
            {
                return (float)Math.Round(i / 1.0f, 1, MidpointRounding.AwayFromZero);
            };
            Converter<float, int> dispConvert2 = delegate(float f)
            {
                return (int)f;
            };
            this.sharpnessLevelHelper = new DCFSliderEditHelper(this.sharpnessLevelTrackBar, this.sharpnessLevelNumeric, valueConvert2, dispConvert2, this.sharpnessLevelNumeric);

            this.sharpnessFrequencyHelper = new DCFSliderEditHelper(this.sharpnessFrequencyTrackBar, this.sharpnessFrequencyNumeric, valueConvert2, dispConvert2, this.sharpnessFrequencyNumeric);
            this.sharpnessThresholdHelper = new DCFSliderEditHelper(this.sharpnessThresholdTrackBar, this.sharpnessThresholdNumeric, valueConvert2, dispConvert2, this.sharpnessThresholdNumeric);
            this.sharpnessHelper = new DCFSliderEditHelper(this.sharpnessTrackBar, this.sharpnessNumeric, valueConvert2, dispConvert2, this.sharpnessNumeric);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the NRSettingSetParamRadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void NRSettingSetParamRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.NRParamPanel.Enabled = this.initSettingNRSetParamRadioButton.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the SharpnessSetParamRadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SharpnessSetParamRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.sharpnessModeComboBox.Enabled = this.sharpnessSetParamRadioButton.Checked;
            this.unsharpMaskParamPanel.Enabled = this.sharpnessSetParamRadioButton.Checked;
            this.sharpnessParamPanel.Enabled = this.sharpnessSetParamRadioButton.Checked;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboBox_SelectedIndexChanged(object sender, DCFComboBoxEditHelperEventArgs e)
        {
            if (sender == this.sharpnessModeComboBox)
            {
                // 設定によってはプログラム上でフォーカスを与えてフォーカスイベントが発生しているため
                // フォーカスが当たってるかをチェックしてフォーカスが当たっているときのみ実行
                if (this.sharpnessModeComboBox.Focused)
                {
                    DAPComboBoxUintItem item = this.sharpnessModeComboBox.SelectedItem as DAPComboBoxUintItem;
                    if (item == null)
                    {
                        return;
                    }

                    // Data 0 selects the sharpness panel. Any other value shows the unsharp mask
                    // panel.
                    bool isSharpness = item.Data == 0;
                    this.UpdateSharpnessControl(isSharpness);
                }
            }
        }

        /// <summary>
        /// Updates the sharpness control.
        /// </summary>
        /// <param name="isSharpness">if set to <c>true</c> [is sharpness].</param>
        private void UpdateSharpnessControl(bool isSharpness)
        {
            // Redrawing is suspended while one panel is shown and the other hidden, so both are
            // never seen together.
            DAPControlUtility.BeginStopControlUpdate(this.sharpnessGroupBox);

            this.sharpnessParamPanel.Visible = isSharpness;
            this.unsharpMaskParamPanel.Visible = !isSharpness;

            DAPControlUtility.EndStopControlUpdate(this.sharpnessGroupBox, true);
        }

        /// <summary>
        /// Handles the Click event of the referMoniterProfileButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void referMoniterProfileButton_Click(object sender, EventArgs e)
        {
            this.ShowMoniterProfileDialog(false);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the colorMatchingDispRadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void colorMatchingDispRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbt = sender as RadioButton;
            // Choosing the monitor profile option with an empty path opens the file dialog
            // straight away, because no profile is available yet.
            if (rbt != null && rbt.Equals(this.monitorProfileRadioButton) && this.monitorProfileRadioButton.Checked 
                && this.moniterProfilePathTextBox.Text.IsNullOrEmpty())
            {
                // プロファイルが存在しないのでファイルを開くダイアログを表示
                this.ShowMoniterProfileDialog(true);
            }
        }

        /// <summary>
        /// Profiles the setting changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ProfileSettingChanged(object sender, EventArgs e)
        {
            // Events raised while ReadUserSetting fills the controls are not user edits, so they
            // are dropped here.
            if (this.initializingControls)
            {
                return;
            }

            if (sender is ComboBox)
            {
                // Only the combo box that matches the stored soft-proof mode affects the preview.
                // A change to the other mode's profile is ignored until the dialog closes.
                if (Properties.Settings.Default.SoftProofMode == DAPSoftProofMode.PrintSimulationProfile && sender == this.cmykProfileComboBox
                    || Properties.Settings.Default.SoftProofMode == DAPSoftProofMode.CMYKSimulationProfile && sender == this.printProfileComboBox)
                {
                    return;
                }
            }
            else if (sender is RadioButton)
            {
                // A RadioButton raises CheckedChanged both for the button being cleared and for
                // the one being set. Only the newly checked button is handled, so each switch is
                // processed once. Rendering-intent buttons that belong to the inactive soft-proof
                // mode are skipped, the same way as the combo boxes above.
                if (!((RadioButton)sender).Checked
                    || (Properties.Settings.Default.SoftProofMode == DAPSoftProofMode.PrintSimulationProfile && (sender == this.cmykMatchingPerceiveRadioButton || sender == this.cmykMatchingRelativelyRadioButton))
                    || (Properties.Settings.Default.SoftProofMode == DAPSoftProofMode.CMYKSimulationProfile && (sender == this.printMatchingPerceiveRadioButton || sender == this.printMatchingRelativelyRadioButton)))
                {
                    return;
                }
            }

            // Both print and CMYK settings are read on every change because both file paths are
            // passed to the controller below, whichever control raised the event.
            Tuple<string, uint> printProfileRenderingIntentTuple = this.GetCurrentPrintProfileControlSetings();
            Tuple<string, uint> cmykProfileRenderingIntentTuple = this.GetCurrentCMYKProfileControlSetings();
            // This default, an empty path with intent 1, is what gets sent when the sender is
            // neither a print nor a CMYK control.
            Tuple<string, uint> currentProfileRenderingIntentTuple = Tuple.Create<string, uint>(string.Empty, 1u);
            if (sender == this.printProfileComboBox || sender == this.printMatchingPerceiveRadioButton || sender == this.printMatchingRelativelyRadioButton)
            {
                if (Properties.Settings.Default.EnableSoftProof && Properties.Settings.Default.SoftProofMode == DAPSoftProofMode.PrintSimulationProfile)
                {
                    currentProfileRenderingIntentTuple = printProfileRenderingIntentTuple;
                }
                else
                {
                    // When soft proof is off or set to the other mode, the path is left empty so
                    // no simulation is applied. The selected rendering intent is still carried
                    // along.
                    currentProfileRenderingIntentTuple = Tuple.Create<string, uint>(string.Empty, printProfileRenderingIntentTuple.Item2);
                }
            }
            else if (sender == this.cmykProfileComboBox || sender == this.cmykMatchingPerceiveRadioButton || sender == this.cmykMatchingRelativelyRadioButton)
            {
                if (Properties.Settings.Default.EnableSoftProof && Properties.Settings.Default.SoftProofMode == DAPSoftProofMode.CMYKSimulationProfile)
                {
                    currentProfileRenderingIntentTuple = cmykProfileRenderingIntentTuple;
                }
                else
                {
                    currentProfileRenderingIntentTuple = Tuple.Create<string, uint>(string.Empty, cmykProfileRenderingIntentTuple.Item2);
                }
            }

            // This profile info is built only for the preview. The stored settings are not written
            // here, so FormClosed can restore the preview from the settings afterwards.
            DSFPreviewColorProfileInfo previewOnlyChangConfig = new DSFPreviewColorProfileInfo();

            previewOnlyChangConfig.SimulationProfileFilePath = currentProfileRenderingIntentTuple.Item1;
            previewOnlyChangConfig.SimulationRenderingIntent = currentProfileRenderingIntentTuple.Item2;
            // The monitor profile comes from the saved settings, not from the dialog's text box.
            previewOnlyChangConfig.MonitorProfileFilePath = Properties.Settings.Default.SettingDlgMonitorProfilePath();

            // The soft-proof flag and mode come from the saved settings. Only the profile and
            // intent chosen in the dialog are live.
            this.mainController.EventSetColorProfileInfo.Request(previewOnlyChangConfig, Properties.Settings.Default.EnableSoftProof, Properties.Settings.Default.SoftProofMode, printProfileRenderingIntentTuple.Item1, cmykProfileRenderingIntentTuple.Item1);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the initUILocSizeCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void initUILocSizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The two restore options can be chosen only while the restore-default box is checked.
            this.restoreSizePosRadioButton.Enabled = this.initUILocSizeCheckBox.Checked;
            this.restoreAllRadioButton.Enabled = this.initUILocSizeCheckBox.Checked;
        }

        #region 20230428 背景色変更対応
        /// <summary>
        /// 背景色の選択が変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageBgColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 背景色の変更のリクエスト
            this.mainController.EventChangeImageBackgroundColor.Request(this.imageBgColorComboBox.SelectedColor);
        }
        #endregion
    }
}
