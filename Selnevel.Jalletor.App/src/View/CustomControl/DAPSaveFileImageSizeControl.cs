/*
 * Edits the output settings of a save (file type, JPEG quality, resolution, an optional resize,
 * ICC profile, recipe file, Exif level and upscaling) and exposes them as read-only properties.
 * The resize holds one size in three forms: cm, inch and pixel fields plus currentResolution. Each
 * edit stores the typed value in its unit, keeps each pixel side within 100–9999, derives the
 * other side from AspectRatio when the ratio is locked, then refreshes the other units,
 * ConvertSize and the display. LoadSaveDlgSettings fills the controls from DAPLayoutManager's
 * SaveDlgSettings and sizes them from OriginalSize, so OriginalSize is set first; SaveDlgSettings
 * writes the values back.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    using Properties = DAPStrings.Properties;

    public partial class DAPSaveFileImageSizeControl : UserControl
    {
        /// <summary>
        /// SelectedUnitType casts unitComboBox.SelectedIndex straight to this enum, so Cm, Inch and
        /// Pixel must stay 0, 1 and 2 to match the item order added in SetText; None is -1, the
        /// index of an empty selection.
        /// </summary>
        public enum SizeUnitType
        {
            Cm,
            Inch,
            Pixel,
            None = -1
        }

        /// <summary>
        /// upscaling inspector type.
        /// </summary>
        public enum UpscalingDispState
        {
            /// <summary>
            /// With hide, LoadSaveDlgSettings removes the upscaling panel. Any other value keeps
            /// the panel and lets updateUpscalingCheckbox decide, and canDoUpscaling allows
            /// upscaling only for enable.
            /// </summary>
            hide,
            enable,
            disable
        }

        /// <summary>
        /// Gets or sets a value indicating the state of visible fileType combo box and recipe settings.
        /// </summary>
        public bool VisibleFileTypeAndRecipe { get; set; }

        /// <summary>
        /// Gets or sets selected file type
        /// </summary>
        public DAPSaveFileType FileType
        {
            get
            {
                // No selection (-1), or an index past the array set by SetSelectableFileTypes,
                // falls back to ExifJPEG instead of indexing out of range.
                int selectedIndex = this.fileTypeComboBox.SelectedIndex;
                if (selectedIndex == -1)
                {
                    return DAPSaveFileType.ExifJPEG;
                }

                if (this.selectableFileTypes.Length <= selectedIndex)
                {
                    return DAPSaveFileType.ExifJPEG;
                }

                // Combo position and array position coincide because SetSelectableFileTypes adds
                // one item per array entry, in array order.
                return this.selectableFileTypes[selectedIndex];
            }

            set
            {
                // A type missing from the array gives -1, which clears the selection, and the
                // getter then reports ExifJPEG. A changed index also raises SelectedIndexChanged,
                // which refreshes upscaling too; the explicit call below covers the case where the
                // index stays the same.
                int index = Array.IndexOf(this.selectableFileTypes, value);
                this.fileTypeComboBox.SelectedIndex = index;
                this.updateUpscalingCheckbox();
            }
        }

        /// <summary>
        /// Get JPEG quality.
        /// </summary>
        public int Quality
        {
            // Range is 1 to 10: the designer sets Minimum to 1 and leaves the TrackBar default
            // Maximum of 10.
            get { return this.qualityTrackBar.Value; }
        }

        public Size OriginalSize
        {
            get { return this.originalSize; }
            set
            {
                // Each side is only raised to at least 100. The upper limit is applied later with
                // the proportions kept, so 12000 × 8000 is stored as is.
                originalSize.Width = Math.Max(value.Width, PixelWidthMinPixelValue);
                originalSize.Height = Math.Max(value.Height, PixelHeightMinPixelValue);
            }
        }
        
        /// <summary>
        /// Every aspect-locked step multiplies a width by this value or divides a height by it.
        /// E.g. ratio 0.6667 turns a 3001-pixel width into a 2000.67-pixel height before rounding.
        /// </summary>
        public double AspectRatio
        {
            // Height over width, e.g. 6000 × 4000 gives 0.6667. OriginalSize never goes below 100,
            // so this cannot divide by zero. The ratio is that of the stored size, so 12000 ×
            // 8000 gives 8000 / 12000.
            get { return (double)this.OriginalSize.Height / this.OriginalSize.Width; }
        }

        public Size ConvertSize
        {
            // Written only by UpdateConvertSize. It holds OriginalSize while resize is off or
            // after a recalculation from the original, and otherwise the pixel fields. It stays
            // Size.Empty until one of the Calc methods runs.
            get { return this.convertSize; }
        }

        public int ConvertResolution
        {
            // The cast truncates the box's value. This reads the text box, not currentResolution,
            // which the Calc methods may have adjusted.
            get { return (int)this.resolutionTextBox.CurrentValue; }
        }

        public bool ChangeImageSize
        {
            get { return this.imageSizeCheckBox.Checked; }
        }


        public bool CheckFixSize
        {
            get { return this.fixSizeCheckBox.Checked; }
        }

        /// <summary>
        /// Get selected unit type.
        /// </summary>
        public SizeUnitType SelectedUnitType
        {
            get
            {
                // An unselected combo box gives -1, which casts to None, so the unit switches
                // below take no branch.
                if (this.unitComboBox != null)
                {
                    return (SizeUnitType)this.unitComboBox.SelectedIndex;
                }

                return SizeUnitType.None;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating image size state of visible.
        /// </summary>
        public bool VisibleChangeImageSize { get; set; }

        /// <summary>
        /// Get a value indicating the state of checked icc profile check box.
        /// </summary>
        public bool CheckICCProfile
        {
            get { return this.iccCheckBox.Checked; }
        }

        /// <summary>
        /// Get a value indicating the state of checked recipe check box.
        /// </summary>
        public bool CheckRecipe
        {
            get { return this.recipeCheckBox.Checked; }
        }

        /// <summary>
        /// Get a value indicating recipe file path to apply to converted images.
        /// </summary>
        public string RecipeFilePath
        {
            get { return this.recipeFilePathTextBox.Text; }
        }

        /// <summary>
        /// Get a value indicating save exif information level.
        /// </summary>
        public DAPSaveExifInfoLevel SaveExifInfoLevel
        {
            // The index is cast straight to DAPSaveExifInfoLevel, so the three items added in
            // SetText must follow that enum's order. SetText selects index 0 when nothing is
            // selected.
            get { return (DAPSaveExifInfoLevel)this.exifInfoLevelComboBox.SelectedIndex; }
        }

        /// <summary>
        /// Gets or sets a value indicating save exif information level of visible.
        /// </summary>
        public bool VisibleSaveExifInfoLevel { get; set; }

        /// <summary>
        /// Gets or sets a value visible upscaling/
        /// </summary>
        public UpscalingDispState VisibleUpscaling { get; set; }

        /// <summary>
        /// Get a value indicating the state of checked upscaling check box.
        /// </summary>
        public bool CheckedUpscaling
        {
            get { return this.upscalingCheckBox.Checked; }
        }

        /// <summary>
        /// cm format.
        /// </summary>
        private const string CmSizeFormat = "#0.00";

        /// <summary>
        /// inch format.
        /// </summary>
        private const string InchSizeFormat = "#0.000";

        /// <summary>
        /// pixel format.
        /// </summary>
        private const string PixelSizeFormat = "#0";

        /// <summary>
        /// pixel min.
        /// </summary>
        private const int PixelWidthMinPixelValue = 100;

        /// <summary>
        /// pixel max.
        /// </summary>
        private const int PixelWidthMaxPixelValue = 9999;

        /// <summary>
        /// pixel min.
        /// </summary>
        private const int PixelHeightMinPixelValue = 100;

        /// <summary>
        /// pixel max.
        /// </summary>
        private const int PixelHeightMaxPixelValue = 9999;

        /// <summary>
        /// cm/inch.
        /// </summary>
        private const double CmPerInch = 2.54;

        /// <summary>
        /// size cm digits.
        /// </summary>
        private static readonly double CmSizeCoef = Math.Pow(10, CmSizeDigits);

        /// <summary>
        /// size inch digits.
        /// </summary>
        private static readonly double InchSizeCoef = Math.Pow(10, InchSizeDigits);

        /// <summary>
        /// cm max length.
        /// </summary>
        private const int MaxCmLength = 8;

        /// <summary>
        /// inch max length.
        /// </summary>
        private const int MaxInchLength = 8;

        /// <summary>
        /// cm size digits.
        /// </summary>
        private const int CmSizeDigits = 2;

        /// <summary>
        /// inch size digits.
        /// </summary>
        private const int InchSizeDigits = 3;
        
        /// <summary>
        /// pixel size digits.
        /// </summary>
        private const int PixelSizeDigits = 0;

        /// <summary>
        /// HEIF fileType combo box index.
        /// </summary>
        private const int HeifFileTypeComboBoxIndex = 5;

        /// <summary>
        /// original size.
        /// </summary>
        private Size originalSize = new Size(PixelWidthMinPixelValue, PixelHeightMinPixelValue);

        /// <summary>
        /// convert size.
        /// </summary>
        private Size convertSize = Size.Empty;

        /// <summary>
        /// convert resolution.
        /// </summary>
        private int currentResolution = 0;
        /// <summary>
        /// initial resolution.
        /// </summary>
        private int initialResolution = 0;

        /// <summary>
        /// cm width.
        /// </summary>
        private double cmWidth = 0;
        /// <summary>
        /// cm height.
        /// </summary>
        private double cmHeight = 0;

        /// <summary>
        /// inch width.
        /// </summary>
        private double inchWidth = 0;
        /// <summary>
        /// inch height.
        /// </summary>
        private double inchHeight = 0;

        /// <summary>
        /// pixel width.
        /// </summary>
        private int pixelWidth = 0;
        /// <summary>
        /// pixel height.
        /// </summary>
        private int pixelHeight = 0;

        /// <summary>
        /// selectable fileTypes.
        /// </summary>
        private DAPSaveFileType[] selectableFileTypes = new DAPSaveFileType[0];

        /// <summary>
        /// upscalingPlan status.
        /// </summary>
        private bool availableUpscalingPlan = false;

        /// <summary>
        /// Occurs when file type combo box selected index changed
        /// </summary>
        public event Action NotifyFileTypeComboBoxSelectedIndexChanged = delegate { };

        /// <summary>
        /// cm adjust digits func.
        /// </summary>
        private readonly Func<double, double> CmAdjustDigitsFunc;
        /// <summary>
        /// inch adjust digits func.
        /// </summary>
        private readonly Func<double, double> InchAdjustDigitsFunc;
        /// <summary>
        /// pixel adjust digits func.
        /// </summary>
        private readonly Func<double, double> PixelAdjustDigitsFunc;

        /// <summary>
        /// Resolution floor.
        /// </summary>
        private readonly Func<int, double, int> ResolutionFloor = (pixel, inch) => (int)Math.Floor(pixel / inch);
        /// <summary>
        /// Resolution ceiling.
        /// </summary>
        private readonly Func<int, double, int> ResolutionCeiling = (pixel, inch) => (int)Math.Ceiling(pixel / inch);

        /// <summary>
        /// Cm to pixel.
        /// </summary>
        private readonly Func<double, int, double> CmToPixel = (cm, resolution) => cm * resolution / CmPerInch;
        /// <summary>
        /// Cm to inch.
        /// </summary>
        private readonly Func<double, double> CmToInch = cm => cm / CmPerInch;
        /// <summary>
        /// Cm round.
        /// </summary>
        private readonly Func<double, double> CmRound = cm => Math.Round(cm, CmSizeDigits, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Inch to pixel.
        /// </summary>
        private readonly Func<double, int, double> InchToPixel = (inch, resolution) => inch * resolution;
        /// <summary>
        /// Inch to Cm.
        /// </summary>
        private readonly Func<double, double> InchToCm = inch => inch * CmPerInch;
        /// <summary>
        /// Inch round.
        /// </summary>
        private readonly Func<double, double> InchRound = inch => Math.Round(inch, InchSizeDigits, MidpointRounding.AwayFromZero);
        /// <summary>
        /// Inch floor.
        /// </summary>
        private readonly Func<double, double> InchFloor = inch => Math.Floor(inch * InchSizeCoef) / InchSizeCoef;
        /// <summary>
        /// Inch ceiling.
        /// </summary>
        private readonly Func<double, double> InchCeiling = inch => Math.Ceiling(inch * InchSizeCoef) / InchSizeCoef;

        /// <summary>
        /// Pixel to cm.
        /// </summary>
        private readonly Func<double, int, double> PixelToCm = (pixel, resolution) => pixel * CmPerInch / resolution;
        /// <summary>
        /// Pixel to inch.
        /// </summary>
        private readonly Func<double, int, double> PixelToInch = (pixel, resolution) => pixel / resolution;
        /// <summary>
        /// Pixel round.
        /// </summary>
        private readonly Func<double, double> PixelRound = pixel => Math.Round(pixel, PixelSizeDigits, MidpointRounding.AwayFromZero);
        /// <summary>
        /// Pixel floor.
        /// </summary>
        private readonly Func<double, double> PixelFloor = pixel => Math.Floor(pixel);
        /// <summary>
        /// Pixel ceiling.
        /// </summary>
        private readonly Func<double, double> PixelCeiling = pixel => Math.Ceiling(pixel);

        /// <summary>
        /// initialize function.
        /// </summary>
        public DAPSaveFileImageSizeControl()
        {
            // Runs first because every control used below is created here.
            this.InitializeComponent();

            // These defaults are read later by LoadSaveDlgSettings, SetSelectableFileTypes and the
            // upscaling handler, so callers change them before those calls.
            this.VisibleChangeImageSize = true;
            this.VisibleSaveExifInfoLevel = true;

            // The unit handler is attached before SetText adds the unit items. Adding items does
            // not change SelectedIndex, so no size is recalculated until LoadSaveDlgSettings
            // selects a unit.
            this.fileTypeComboBox.SelectedIndexChanged += this.fileTypeComboBox_SelectedIndexChanged;
            this.unitComboBox.SelectedIndexChanged += this.unitComboBox_SelectedIndexChanged;
            // SetControls reorders each panel's Controls, then SetText replaces the placeholder
            // texts. UpdateControlSize runs UpdateRightAdjustSize on the right-aligned labels only
            // after their resource texts are set.
            this.SetControls();
            this.SetText();
            this.UpdateControlSize();
            // Hands the resize check box and the controls that edit the size to
            // DAPControlDisableInvisibleManager. The designer starts the ratio check box, both
            // size boxes and the unit combo box disabled.
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.imageSizeCheckBox, true, this.fixSizeCheckBox, this.widthLabel, this.heightLabel,
                this.widthTextBox, this.multiLabel, this.heightTextBox, this.pixelLabel, this.unitLabel, this.unitComboBox);
            // Does the same for the recipe check box with its path box and two buttons. The
            // designer starts all four hidden and disabled, and LoadSaveDlgSettings hides them
            // again.
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.recipeCheckBox, true, this.showRecipeDetailButton, this.recipeFilePathTextBox, this.referButton);
            DAPControlDisableInvisibleManager.RegisterDisableRecipeFilePath(this.recipeFilePathTextBox, this.showRecipeDetailButton);

            // Field initializers run before this body, so CmRound, InchRound and PixelRound
            // already hold their lambdas. PixelAdjustDigitsFunc rounds half away from zero, e.g.
            // 6665.5 becomes 6666.
            this.CmAdjustDigitsFunc = this.CmRound;
            this.InchAdjustDigitsFunc = this.InchRound;
            this.PixelAdjustDigitsFunc = this.PixelRound;

            // A size edit is applied when its box loses focus. A new resolution is applied through
            // ResolutionChanged when either size box gains focus.
            this.resolutionTextBox.NotifyLostFocus += new Action(this.resolutionTextBox_LostFocus);
            this.widthTextBox.NotifyLostFocus += this.widthTextBox_LostFocus;
            this.heightTextBox.NotifyLostFocus += this.heightTextBox_LostFocus;
            this.widthTextBox.GotFocus += this.widthTextBox_GotFocus;
            this.heightTextBox.GotFocus += this.heightTextBox_GotFocus;

            // for upscaling
            this.VisibleUpscaling = UpscalingDispState.hide;
        }

        /// <summary>
        /// Occurs when file type combo box selected index changed
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void fileTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event starts with an empty delegate, so it can be raised even when no listener
            // is attached.
            this.NotifyFileTypeComboBoxSelectedIndexChanged();

            // update state upscaling CheckBox,Label
            this.updateUpscalingCheckbox();
        }

        /// <summary>
        /// Valueを表示する
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void qualityTrackBar_Scroll(object sender, EventArgs e)
        {
            // The designer subscribes this handler to qualityTrackBar, so the sender is that track
            // bar.
            this.qualityValueLabel.Text = ((TrackBar)sender).Value.ToString();
        }

        /// <summary>
        /// Resolution text box lost focus
        /// </summary>
        private void resolutionTextBox_LostFocus()
        {
        }

        /// <summary>
        /// Checked changed
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void imageSizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Turning resize on recalculates from OriginalSize, with the resolution adjusted so
            // the sides fit 100–9999 pixels. Turning it off restores the size at the resolution
            // loaded by LoadSaveDlgSettings.
            if (this.imageSizeCheckBox.Checked)
            {
                this.CalcImageSizeAndResolutionForOriginal();
            }
            else
            {
                this.CalcImageSizeForOriginal(this.initialResolution);
            }

            // update state upscaling CheckBox,Label
            this.updateUpscalingCheckbox();
        }

        /// <summary>
        /// Checked changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void fixSizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box recalculates, and it replaces typed sizes with OriginalSize at
            // currentResolution; unchecking leaves the sizes as they are. OriginalSize is at least
            // 100 × 100, so the IsEmpty test always passes.
            if (this.fixSizeCheckBox.Checked)
            {
                if (!this.OriginalSize.IsEmpty)
                {
                    this.CalcImageSizeForOriginal(this.currentResolution);
                }
            }
        }

        /// <summary>
        /// Image width text box lost focus
        /// </summary>
        private void widthTextBox_LostFocus()
        {
            this.ImageWidthChanged();
        }

        /// <summary>
        /// Image width text box got focus
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void widthTextBox_GotFocus(object sender, EventArgs e)
        {
            // Focusing either size box reads resolutionTextBox, so a new resolution is applied
            // before the user edits a size.
            this.ResolutionChanged();
        }

        /// <summary>
        /// Image height text box lost focus
        /// </summary>
        private void heightTextBox_LostFocus()
        {
            this.ImageHeightChanged();
        }

        /// <summary>
        /// Image height text box got focus
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void heightTextBox_GotFocus(object sender, EventArgs e)
        {
            this.ResolutionChanged();
        }

        /// <summary>
        /// Unit combo box selected index changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void unitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters: bounds are converted to the new unit first, then the box gets its
            // format and rounding, then the current pixel size is expressed in the new unit and
            // shown. E.g. switching to Cm at 350 dpi gives bounds 0.726–72.564 cm, and 9999 pixels
            // becomes 72.564 cm.
            this.UpdateMinMaxImageSize(this.currentResolution);
            this.UpdateNumericProperty();
            this.CalcImageSizeForUnit(this.pixelWidth, this.pixelHeight);
        }
        
        /// <summary>
        /// Recipe check box checked changed.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void recipeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // No file dialog opens while the control is not visible.
            if (this.Visible == false)
            {
                return;
            }

            // A dialog is needed only when the box is being checked and no recipe path is set yet.
            if ((this.recipeCheckBox.Checked == false) ||
                (this.recipeFilePathTextBox.Text.IsNullOrEmpty() == false))
            {
                return;
            }

            // Cancelling leaves no recipe, so the box is unchecked. That re-enters this handler,
            // which returns at the Checked test above.
            if (this.ShowRecipeReferDialog() != DialogResult.OK)
            {
                this.recipeCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// show recipe detail button.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void showRecipeDetailButton_Click(object sender, EventArgs e)
        {
            // For an invalid file, only a warning built from resource LOCAL0876 and the file name
            // is shown; no detail dialog opens.
            if (DAPRecipeUtility.IsValidRecipeFile(this.recipeFilePathTextBox.Text) == false)
            {
                string message = string.Format(Properties.Resources.LOCAL0876, Path.GetFileName(this.recipeFilePathTextBox.Text));
                DAPMessageBox.Show(message, MessageBoxIcon.Exclamation);
                return;
            }

            // The using block disposes the modal dialog after it closes.
            using (Dialog.DAPRecipeDetailDlg recipeDetailDlg = new Dialog.DAPRecipeDetailDlg(this.recipeFilePathTextBox.Text))
            {
                recipeDetailDlg.ShowDialog();
            }
        }

        /// <summary>
        /// recipe file refer button.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void referButton_Click(object sender, EventArgs e)
        {
            // The result is ignored: a valid choice has already been written to
            // recipeFilePathTextBox, and cancelling leaves the path unchanged.
            this.ShowRecipeReferDialog();
        }

        /// <summary>
        /// set control's tab index.
        /// </summary>
        /// <param name="control">control.</param>
        private void setTabIndex(Control control)
        {
            // Removing and re-adding moves the control to the end of its parent's Controls
            // collection. The control must already have a parent, so this runs after
            // InitializeComponent.
            Control parent = control.Parent;

            parent.Controls.Remove(control);
            parent.Controls.Add(control);
        }

        /// <summary>
        /// set controls.
        /// </summary>
        private void SetControls()
        {
            // Called in visual order per panel, so each panel's Controls end up in this sequence:
            // panel3 for type, quality and resolution, and panel2 for size, ICC, recipe and Exif.
            // The upscaling pair in panel1 is not listed and keeps designer order.
            this.setTabIndex(this.fileTypeLabel);
            this.setTabIndex(this.fileTypeComboBox);
            this.setTabIndex(this.qualityLabel);
            this.setTabIndex(this.qualityTrackBar);
            this.setTabIndex(this.qualityValueLabel);

            this.setTabIndex(this.resolutionLabel);
            this.setTabIndex(this.resolutionTextBox);
            this.setTabIndex(this.dpiLabel);

            this.setTabIndex(this.imageSizeCheckBox);
            this.setTabIndex(this.fixSizeCheckBox);
            this.setTabIndex(this.widthLabel);
            this.setTabIndex(this.widthTextBox);
            this.setTabIndex(this.multiLabel);
            this.setTabIndex(this.heightLabel);
            this.setTabIndex(this.heightTextBox);
            this.setTabIndex(this.pixelLabel);
            this.setTabIndex(this.unitLabel);
            this.setTabIndex(this.unitComboBox);

            this.setTabIndex(this.iccCheckBox);

            this.setTabIndex(this.recipeCheckBox);
            this.setTabIndex(this.recipeFilePathTextBox);
            this.setTabIndex(this.showRecipeDetailButton);
            this.setTabIndex(this.referButton);

            this.setTabIndex(this.exifInfoLevelLabel);
            this.setTabIndex(this.exifInfoLevelComboBox);
        }

        /// <summary>
        /// set text.
        /// </summary>
        private void SetText()
        {
            // Replaces each designer text that starts with an asterisk with a resource string.
            this.upscalingCheckBox.Text = Properties.Resources.LOCAL1715;
            this.labelUpscalingDescript.Text = Properties.Resources.LOCAL1717;

            this.outputGroupBox.Text = Properties.Resources.LOCAL0456;
            this.fileTypeLabel.Text = Properties.Resources.LOCAL0475;
            this.qualityLabel.Text = Properties.Resources.LOCAL0457;
            this.resolutionLabel.Text = Properties.Resources.LOCAL0458;
            this.imageSizeCheckBox.Text = Properties.Resources.LOCAL0461;
            this.fixSizeCheckBox.Text = Properties.Resources.LOCAL0462;
            this.widthLabel.Text = Properties.Resources.LOCAL0353;
            this.heightLabel.Text = Properties.Resources.LOCAL0354;
            this.unitLabel.Text = Properties.Resources.LOCAL0463;
            this.iccCheckBox.Text = Properties.Resources.LOCAL0460;
            this.dpiLabel.Text = Properties.Resources.LOCAL0459;
            this.recipeCheckBox.Text = Properties.Resources.LOCAL0478;
            this.showRecipeDetailButton.Text = Properties.Resources.LOCAL0479_E;
            this.referButton.Text = Properties.Resources.LOCAL0303_E;
            this.exifInfoLevelLabel.Text = Properties.Resources.LOCAL1068;

            // Items are added in the order Cm, Inch, Pixel to match SizeUnitType values 0, 1 and
            // 2. The designer adds none, so the combo box is empty before this.
            this.unitComboBox.Items.Add(Properties.Resources.LOCAL0465);
            this.unitComboBox.Items.Add(Properties.Resources.LOCAL0466);
            this.unitComboBox.Items.Add(Properties.Resources.LOCAL0464);

            // The three Exif levels are added in DAPSaveExifInfoLevel order, since
            // SaveExifInfoLevel casts the index.
            this.exifInfoLevelComboBox.Items.Add(Properties.Resources.LOCAL1069);
            this.exifInfoLevelComboBox.Items.Add(Properties.Resources.LOCAL1070);
            this.exifInfoLevelComboBox.Items.Add(Properties.Resources.LOCAL1071);
            // Ensures a selection, so SaveExifInfoLevel never casts -1 before settings are loaded.
            if (this.exifInfoLevelComboBox.SelectedIndex == -1)
            {
                this.exifInfoLevelComboBox.SelectedIndex = 0; 
            }
        }

        /// <summary>
        /// UpdateControlSize
        /// </summary>
        public void UpdateControlSize()
        {
            // Replaces the designer's 1–60000 range with the JALLETORConst limits.
            this.resolutionTextBox.Minimum = JALLETORConst.ResolutionMin;
            this.resolutionTextBox.Maximum = JALLETORConst.ResolutionMax;
            this.resolutionTextBox.MaxLength = JALLETORConst.ResolutionMax.Length();

            // The constructor calls this after SetText, so the labels are adjusted for the
            // resource texts rather than the placeholders.
            this.fileTypeLabel.UpdateRightAdjustSize();
            this.qualityLabel.UpdateRightAdjustSize();
            this.resolutionLabel.UpdateRightAdjustSize();
            this.unitLabel.UpdateRightAdjustSize();
            this.exifInfoLevelLabel.UpdateRightAdjustSize();
        }

        /// <summary>
        /// Load Save DlgSettings.
        /// </summary>
        public void LoadSaveDlgSettings()
        {
            // Without a layout manager or stored settings, the control keeps its designer and
            // constructor defaults.
            if ((DAPLayoutManager.Instance == null) || (DAPLayoutManager.Instance.SaveDlgSettings == null))
            {
                return;
            }

            // Recipe controls are hidden whatever VisibleFileTypeAndRecipe says; only the file
            // type label and combo box follow that flag.
            this.recipeCheckBox.Visible = false;
            this.recipeFilePathTextBox.Visible = false;
            this.showRecipeDetailButton.Visible = false;
            this.referButton.Visible = false;
            this.fileTypeLabel.Visible = this.VisibleFileTypeAndRecipe;
            this.fileTypeComboBox.Visible = this.VisibleFileTypeAndRecipe;

            DAPSaveDlgSettings settings = DAPLayoutManager.Instance.SaveDlgSettings;

            // FileType (FileTypeSelectedIndex) は、SelectableFileTypesで設定。
            this.qualityTrackBar.Value = settings.ImageQuality;
            this.qualityValueLabel.Text = settings.ImageQuality.ToString();
            // The box's CurrentValue for the stored text becomes both the working and the initial
            // resolution. initialResolution must be set before the next lines, which can raise
            // handlers that read it.
            this.resolutionTextBox.Text = settings.OutputDpi;
            this.currentResolution = (int)this.resolutionTextBox.CurrentValue;
            this.initialResolution = this.currentResolution;
            // Forcing resize off raises imageSizeCheckBox_CheckedChanged only if resize was on,
            // which then recalculates at initialResolution.
            this.imageSizeCheckBox.Checked = false;
            // If this checks the box, fixSizeCheckBox_CheckedChanged recalculates from
            // OriginalSize at currentResolution.
            this.fixSizeCheckBox.Checked = settings.UseFixedAspectRatio;
            this.iccCheckBox.Checked = settings.UseICCProfile;
            // Changing the index runs unitComboBox_SelectedIndexChanged, which sets the unit's
            // bounds, format and displayed size. A stored -1 leaves no unit, so Pixel is selected
            // instead.
            this.unitComboBox.SelectedIndex = settings.UnitSelectedIndex;
            if (this.SelectedUnitType == SizeUnitType.None)
            {
                this.unitComboBox.SelectedIndex = (int)SizeUnitType.Pixel;
            }

            // Recalculates once more, so the display is right even when none of the assignments
            // above changed a value and raised a handler. E.g. 12000 × 8000 shows as 9999 × 6666
            // pixels while ConvertSize stays 12000 × 8000.
            this.CalcImageSizeForOriginal(this.initialResolution);
            this.exifInfoLevelComboBox.SelectedIndex = settings.SaveExifInfoLevelIndex;

            // These flags set only Enabled; the controls stay visible.
            this.imageSizeCheckBox.Enabled = this.VisibleChangeImageSize;
            this.exifInfoLevelLabel.Enabled = this.VisibleSaveExifInfoLevel;
            this.exifInfoLevelComboBox.Enabled = this.VisibleSaveExifInfoLevel;

            // for upscaling
            if (this.VisibleUpscaling == UpscalingDispState.hide)
            {
                // Removing panel1 from the flow panel lets panel2 move up into its place.
                this.flowLayoutPanel1.Controls.Remove(this.panel1);
                this.flowLayoutPanel1.ResumeLayout(false);
                this.flowLayoutPanel1.PerformLayout();
            }
            else
            {
                // update state upscaling CheckBox,Label
                this.updateUpscalingCheckbox();
            }
        }

        /// <summary>
        /// Save Dlg settings.
        /// </summary>
        public void SaveDlgSettings()
        {
            // Passes the recipe path text to the setting that ShowRecipeReferDialog reads back
            // when the path box is empty.
            Settings.Default.SetOpenSaveFileDialogInitialDirectoryD(this.recipeFilePathTextBox.Text);

            // Changes the shared settings object in place, then asks the manager to persist it.
            DAPSaveDlgSettings settings = DAPLayoutManager.Instance.SaveDlgSettings;

            DAPSaveFileType fileType = this.FileType;
            // Stores the enum value, not the combo position. HEIF and DPX are kept out of
            // FileTypeSelectedBackIndex, which keeps the last other type.
            settings.FileTypeSelectedIndex = (int)fileType;
            if ((fileType != DAPSaveFileType.HEIF) && (fileType != DAPSaveFileType.DPX))
            {
                settings.FileTypeSelectedBackIndex = (int)fileType;
            }

            settings.ImageQuality = this.qualityTrackBar.Value;
            settings.OutputDpi = this.resolutionTextBox.Text;
            settings.UseFixedAspectRatio = this.fixSizeCheckBox.Checked;
            settings.UnitSelectedIndex = this.unitComboBox.SelectedIndex;
            settings.UseICCProfile = this.iccCheckBox.Checked;
            settings.SaveExifInfoLevelIndex = this.exifInfoLevelComboBox.SelectedIndex;

            DAPLayoutManager.Instance.SaveSaveDlgSettings();
        }

        /// <summary>
        /// calc image size and resolution for original image.
        /// </summary>
        private void CalcImageSizeAndResolutionForOriginal()
        {
            // Starts from the full, unclamped original pixel size and adjusts the resolution
            // instead, so the pixel counts never change here.
            this.pixelWidth = this.OriginalSize.Width;
            this.pixelHeight = this.OriginalSize.Height;

            DAPSaveDlgSettings settings = DAPLayoutManager.Instance.SaveDlgSettings;
            // The starting resolution is the saved OutputDpi, not the current text of
            // resolutionTextBox.
            this.currentResolution = int.Parse(settings.OutputDpi);

            double inchWidth = this.PixelToInch(this.pixelWidth, this.currentResolution);
            double inchHeight = this.PixelToInch(this.pixelHeight, this.currentResolution);
            double inchMaxWidth = this.PixelToInch(PixelWidthMaxPixelValue, this.currentResolution);
            double inchMaxHeight = this.PixelToInch(PixelHeightMaxPixelValue, this.currentResolution);
            double inchMinWidth = this.PixelToInch(PixelWidthMinPixelValue, this.currentResolution);
            double inchMinHeight = this.PixelToInch(PixelHeightMinPixelValue, this.currentResolution);

            // The longer side is tested against the maximum and the shorter against the minimum,
            // both in inches at the starting resolution; a minimum hit overrides a maximum hit.
            // E.g. 12000 × 8000 at 350 dpi: 34.286 inch exceeds 9999 / 350 = 28.569 inch, so the
            // resolution becomes floor(12000 / 28.569) = 420, giving 28.571 × 19.048 inch.
            if (this.pixelHeight < this.pixelWidth)
            {
                if (inchMaxWidth < this.InchCeiling(inchWidth))
                {
                    this.currentResolution = this.ResolutionFloor(this.pixelWidth, inchMaxWidth);
                }

                if (this.InchFloor(inchHeight) < inchMinHeight)
                {
                    this.currentResolution = this.ResolutionCeiling(this.pixelHeight, inchMinHeight);
                }
            }
            else
            {
                if (inchMaxHeight < this.InchCeiling(inchHeight))
                {
                    this.currentResolution = this.ResolutionFloor(this.pixelHeight, inchMaxHeight);
                }

                if (this.InchFloor(inchWidth) < inchMinWidth)
                {
                    this.currentResolution = this.ResolutionCeiling(this.pixelWidth, inchMinWidth);
                }
            }

            // Only the cm and inch fields reflect the new resolution; the pixel fields keep the
            // original size.
            this.cmWidth = this.PixelToCm(this.pixelWidth, this.currentResolution);
            this.cmHeight = this.PixelToCm(this.pixelHeight, this.currentResolution);

            this.inchWidth = this.PixelToInch(this.pixelWidth, this.currentResolution);
            this.inchHeight = this.PixelToInch(this.pixelHeight, this.currentResolution);

            this.UpdateMinMaxImageSize(this.currentResolution);

            // true makes ConvertSize the original size, which matches the unchanged pixel fields.
            this.UpdateConvertSize(true);
            this.UpdateDisplaySize();
        }

        /// <summary>
        /// calc image size for original image.
        /// </summary>
        /// <param name="resolution">resolution.</param>
        private void CalcImageSizeForOriginal(int resolution)
        {
            // Keeps the resolution and shrinks the pixels instead: only the longer side is clamped
            // to 100–9999, and the other side follows the ratio. E.g. 12000 × 8000 becomes 9999 ×
            // 6666, and 4000 × 12000 becomes 3333 × 9999.
            this.pixelWidth = this.OriginalSize.Width;
            this.pixelHeight = this.OriginalSize.Height;

            // A square image takes the height branch. OriginalSize is at least 100 per side, so
            // the clamp can only lower a side.
            if (this.OriginalSize.Height < this.OriginalSize.Width)
            {
                int width = JALLETORUtility.Clamp<int>(this.pixelWidth, PixelWidthMinPixelValue, PixelWidthMaxPixelValue);
                if (width != this.pixelWidth)
                {
                    this.pixelWidth = width;
                    this.pixelHeight = (int)this.PixelAdjustDigitsFunc(width * this.AspectRatio);
                }
            }
            else
            {
                int height = JALLETORUtility.Clamp<int>(this.pixelHeight, PixelHeightMinPixelValue, PixelHeightMaxPixelValue);
                if (height != this.pixelHeight)
                {
                    this.pixelWidth = (int)this.PixelAdjustDigitsFunc(height / this.AspectRatio);
                    this.pixelHeight = height;
                }
            }

            // Physical sizes derive from the possibly clamped pixels; e.g. 9999 pixels at 350 dpi
            // give 72.564 cm and 28.569 inch.
            this.cmWidth = this.PixelToCm(this.pixelWidth, resolution);
            this.cmHeight = this.PixelToCm(this.pixelHeight, resolution);

            this.inchWidth = this.PixelToInch(this.pixelWidth, resolution);
            this.inchHeight = this.PixelToInch(this.pixelHeight, resolution);

            this.UpdateMinMaxImageSize(resolution);

            // ConvertSize still becomes OriginalSize, not the clamped pixels shown in the label.
            this.UpdateConvertSize(true);
            this.UpdateDisplaySize();
        }

        /// <summary>
        /// update min max image size.
        /// </summary>
        /// <param name="resolution">resolution.</param>
        private void UpdateMinMaxImageSize(int resolution)
        {
            // Bounds are the pixel limits expressed in the selected unit; at 350 dpi, Cm gives
            // 0.726 to 72.564 and Inch gives 0.286 to 28.569. With no unit selected, the boxes
            // keep their earlier bounds.
            switch (this.SelectedUnitType)
            {
                case SizeUnitType.Cm:
                    this.widthTextBox.Minimum = this.PixelToCm(PixelWidthMinPixelValue, resolution);
                    this.widthTextBox.Maximum = this.PixelToCm(PixelWidthMaxPixelValue, resolution);
                    // MaxLength 8 caps the typed characters for cm and inch alike.
                    this.widthTextBox.MaxLength = MaxCmLength;
                    this.heightTextBox.Minimum = this.PixelToCm(PixelHeightMinPixelValue, resolution);
                    this.heightTextBox.Maximum = this.PixelToCm(PixelHeightMaxPixelValue, resolution);
                    this.heightTextBox.MaxLength = MaxCmLength;
                    break;
                case SizeUnitType.Inch:
                    this.widthTextBox.Minimum = this.PixelToInch(PixelWidthMinPixelValue, resolution);
                    this.widthTextBox.Maximum = this.PixelToInch(PixelWidthMaxPixelValue, resolution);
                    this.widthTextBox.MaxLength = MaxInchLength;
                    this.heightTextBox.Minimum = this.PixelToInch(PixelHeightMinPixelValue, resolution);
                    this.heightTextBox.Maximum = this.PixelToInch(PixelHeightMaxPixelValue, resolution);
                    this.heightTextBox.MaxLength = MaxInchLength;
                    break;
                case SizeUnitType.Pixel:
                    this.widthTextBox.Minimum = PixelWidthMinPixelValue;
                    this.widthTextBox.Maximum = PixelWidthMaxPixelValue;
                    this.widthTextBox.MaxLength = PixelWidthMaxPixelValue.Length();
                    this.heightTextBox.Minimum = PixelHeightMinPixelValue;
                    this.heightTextBox.Maximum = PixelHeightMaxPixelValue;
                    this.heightTextBox.MaxLength = PixelHeightMaxPixelValue.Length();
                    break;
            }
        }

        /// <summary>
        /// update numeric property.
        /// </summary>
        private void UpdateNumericProperty()
        {
            // Decimal input, display format and rounding must agree for each unit: Cm uses two
            // decimals with CmRound, Inch three with InchRound, and Pixel none. With no unit
            // selected, the boxes get an empty format and no rounding function.
            bool isDecimal = false;
            string formatString = string.Empty;
            Func<double, double> adjustDigitsFunc = null;
            switch (this.SelectedUnitType)
            {
                case SizeUnitType.Cm:
                    isDecimal = true;
                    formatString = CmSizeFormat;
                    adjustDigitsFunc = this.CmAdjustDigitsFunc;
                    break;
                case SizeUnitType.Inch:
                    isDecimal = true;
                    formatString = InchSizeFormat;
                    adjustDigitsFunc = this.InchAdjustDigitsFunc;
                    break;
                case SizeUnitType.Pixel:
                    isDecimal = false;
                    formatString = PixelSizeFormat;
                    adjustDigitsFunc = this.PixelAdjustDigitsFunc;
                    break;
                default:
                    isDecimal = false;
                    formatString = string.Empty;
                    adjustDigitsFunc = null;
                    break;
            }

            this.widthTextBox.IsDecimal = isDecimal;
            this.widthTextBox.FormatString = formatString;
            this.widthTextBox.AdjustDigitsFunc = adjustDigitsFunc;
            this.heightTextBox.IsDecimal = isDecimal;
            this.heightTextBox.FormatString = formatString;
            this.heightTextBox.AdjustDigitsFunc = adjustDigitsFunc;
        }

        /// <summary>
        /// calc image size for unit.
        /// </summary>
        /// <param name="width">width.</param>
        /// <param name="height">height.</param>
        private void CalcImageSizeForUnit(int width, int height)
        {
            // Only the selected unit's fields are recomputed from the given pixels at
            // currentResolution. From the unit handler, the Pixel case stores the same values
            // back.
            switch (this.SelectedUnitType)
            {
                case SizeUnitType.Cm:
                    this.cmWidth = this.PixelToCm(width, this.currentResolution);
                    this.cmHeight = this.PixelToCm(height, this.currentResolution);
                    break;
                case SizeUnitType.Inch:
                    this.inchWidth = this.PixelToInch(width, this.currentResolution);
                    this.inchHeight = this.PixelToInch(height, this.currentResolution);
                    break;
                case SizeUnitType.Pixel:
                    this.pixelWidth = width;
                    this.pixelHeight = height;
                    break;
            }

            // false lets ConvertSize take the pixel fields while resize is on.
            this.UpdateConvertSize(false);
            this.UpdateDisplaySize();
        }

        /// <summary>
        /// update convert size.
        /// </summary>
        /// <param name="setOriginalSize">set original size.</param>
        private void UpdateConvertSize(bool setOriginalSize)
        {
            // Resize off, or setOriginalSize true, gives OriginalSize; otherwise the edited pixel
            // size.
            this.convertSize = 
                (this.imageSizeCheckBox.Checked == false || setOriginalSize == true) ? 
                this.OriginalSize : new Size(this.pixelWidth, this.pixelHeight);
        }

        /// <summary>
        /// update display size.
        /// </summary>
        private void UpdateDisplaySize()
        {
            this.UpdateDisplaySize(true);
        }

        /// <summary>
        /// update display size.
        /// </summary>
        /// <param name="updateTextBox">update size text.</param>
        private void UpdateDisplaySize(bool updateTextBox)
        {
            // With updateTextBox false the size boxes keep their text. The pixel label is
            // refreshed from the pixel fields in every case.
            if (updateTextBox == true)
            {
                switch (SelectedUnitType)
                {
                    case SizeUnitType.Cm:
                        this.widthTextBox.Format(this.cmWidth);
                        this.heightTextBox.Format(this.cmHeight);
                        break;
                    case SizeUnitType.Inch:
                        this.widthTextBox.Format(this.inchWidth);
                        this.heightTextBox.Format(this.inchHeight);
                        break;
                    case SizeUnitType.Pixel:
                        this.widthTextBox.Format(this.pixelWidth);
                        this.heightTextBox.Format(this.pixelHeight);
                        break;
                }
            }
            // The format arguments are width, then height, in pixels.
            this.pixelLabel.Text = string.Format(Properties.Resources.LOCAL0836, this.pixelWidth, this.pixelHeight);
        }

        /// <summary>
        /// Resolution changed
        /// </summary>
        private void ResolutionChanged()
        {
            // Resolution changes matter only while resizing; otherwise ConvertSize is the original
            // size and nothing is recomputed.
            if (!this.imageSizeCheckBox.Checked)
            {
                return;
            }

            // Keeps the physical inch size fixed and lets the pixel counts move with the
            // resolution. inchWidth and inchHeight must already hold a size from an earlier
            // calculation such as CalcImageSizeForOriginal.
            this.currentResolution = (int)this.resolutionTextBox.CurrentValue;

            // Despite their names, these are pixel counts: inches times resolution.
            double inchMaxWidth = this.InchToPixel(this.inchWidth, this.currentResolution);
            double inchMaxHeight = this.InchToPixel(this.inchHeight, this.currentResolution);

            // The resolution is lowered until the longer side fits in 9999 pixels, then raised if
            // the shorter side is below 100; the minimum test runs last and wins. E.g. 10 × 5 inch
            // at 1200 dpi is 12000 pixels wide, so the resolution becomes floor(9999 / 10) = 999
            // and the size 9990 × 4995. At 10 dpi, the 50-pixel height gives ceil(100 / 5) = 20.
            if (this.inchHeight < this.inchWidth)
            {
                if (PixelWidthMaxPixelValue < this.PixelCeiling(inchMaxWidth))
                {
                    this.currentResolution = this.ResolutionFloor(PixelWidthMaxPixelValue, this.inchWidth);
                }

                if (this.PixelFloor(inchMaxHeight) < PixelHeightMinPixelValue)
                {
                    this.currentResolution = this.ResolutionCeiling(PixelHeightMinPixelValue, this.inchHeight);
                }
            }
            else
            {
                if (PixelHeightMaxPixelValue < this.PixelCeiling(inchMaxHeight))
                {
                    this.currentResolution = this.ResolutionFloor(PixelHeightMaxPixelValue, this.inchHeight);
                }

                if (this.PixelFloor(inchMaxWidth) < PixelWidthMinPixelValue)
                {
                    this.currentResolution = this.ResolutionCeiling(PixelWidthMinPixelValue, this.inchWidth);
                }
            }

            // Writes the adjusted value back, so the box and currentResolution agree.
            this.resolutionTextBox.Text = this.currentResolution.ToString();

            this.pixelWidth = (int)this.PixelAdjustDigitsFunc(this.InchToPixel(this.inchWidth, this.currentResolution));
            this.pixelHeight = (int)this.PixelAdjustDigitsFunc(this.InchToPixel(this.inchHeight, this.currentResolution));

            this.UpdateMinMaxImageSize(this.currentResolution);
            this.UpdateConvertSize(false);
            // The size boxes are rewritten only in Pixel mode, since the cm and inch values do not
            // change with the resolution.
            this.UpdateDisplaySize(this.SelectedUnitType == SizeUnitType.Pixel);
        }

        /// <summary>
        /// image width changed.
        /// </summary>
        private void ImageWidthChanged()
        {
            // The box value goes into the selected unit's field. The unit handler then clamps it,
            // applies the locked ratio and fills the other units.
            double width = this.widthTextBox.CurrentValue;
            switch (this.SelectedUnitType)
            {
                case SizeUnitType.Cm:
                    this.cmWidth = width;
                    this.CmWidthChanged();
                    break;
                case SizeUnitType.Inch:
                    this.inchWidth = width;
                    this.InchWidthChanged();
                    break;
                case SizeUnitType.Pixel:
                    // The cast drops any fraction of the box value.
                    this.pixelWidth = (int)width;
                    this.PixelWidthChanged();
                    break;
            }

            this.UpdateConvertSize(false);
            this.UpdateDisplaySize();
        }

        /// <summary>
        /// image height changed.
        /// </summary>
        private void ImageHeightChanged()
        {
            double height = this.heightTextBox.CurrentValue;
            switch (this.SelectedUnitType)
            {
                case SizeUnitType.Cm:
                    this.cmHeight = height;
                    this.CmHeightChanged();
                    break;
                case SizeUnitType.Inch:
                    this.inchHeight = height;
                    this.InchHeightChanged();
                    break;
                case SizeUnitType.Pixel:
                    this.pixelHeight = (int)height;
                    this.PixelHeightChanged();
                    break;
            }

            this.UpdateConvertSize(false);
            this.UpdateDisplaySize();
        }

        /// <summary>
        /// cm width changed.
        /// </summary>
        private void CmWidthChanged()
        {
            // The width is clamped through its pixel count: a ceiling above 9999 or a floor below
            // 100 resets it to that limit in cm. E.g. 100 cm at 350 dpi is 13779.5 pixels, so the
            // width becomes 9999 × 2.54 / 350 = 72.564 cm.
            double pixelWidth = this.CmToPixel(this.cmWidth, this.currentResolution);
            if (PixelWidthMaxPixelValue < this.PixelCeiling(pixelWidth))
            {
                this.cmWidth = this.PixelToCm(PixelWidthMaxPixelValue, this.currentResolution);
            }
            else if (this.PixelFloor(pixelWidth) < PixelWidthMinPixelValue)
            {
                this.cmWidth = this.PixelToCm(PixelWidthMinPixelValue, this.currentResolution);
            }

            // With the ratio locked, the height follows the width. If that height leaves 100–9999
            // pixels, the height is set to the limit and the width is recomputed from it, so both
            // sides stay in range. E.g. at ratio 0.6667, a width of 72.564 cm gives a height of
            // 48.376 cm, about 6666 pixels.
            if (this.fixSizeCheckBox.Checked)
            {
                double pixelHeight = this.CmToPixel(this.cmWidth, this.currentResolution) * this.AspectRatio;
                if (PixelHeightMaxPixelValue < this.PixelCeiling(pixelHeight))
                {
                    this.cmHeight = this.PixelToCm(PixelHeightMaxPixelValue, this.currentResolution);
                    this.cmWidth = this.cmHeight / this.AspectRatio;
                }
                else if (this.PixelFloor(pixelHeight) < PixelHeightMinPixelValue)
                {
                    this.cmHeight = this.PixelToCm(PixelHeightMinPixelValue, this.currentResolution);
                    this.cmWidth = this.cmHeight / this.AspectRatio;
                }
                else
                {
                    this.cmHeight = this.cmWidth * this.AspectRatio;
                }
            }

            // Converts the final cm fields to pixels and inches.
            this.RecalcImageSizeForCm();
        }

        /// <summary>
        /// cm height changed.
        /// </summary>
        private void CmHeightChanged()
        {
            // Height-led mirror of CmWidthChanged: the height is clamped, then the width is
            // derived by dividing by AspectRatio and checked against its own limits.
            double height = this.CmToPixel(this.cmHeight, this.currentResolution);
            if (PixelHeightMaxPixelValue < this.PixelCeiling(height))
            {
                this.cmHeight = this.PixelToCm(PixelHeightMaxPixelValue, this.currentResolution);
            }
            else if (this.PixelFloor(height) < PixelHeightMinPixelValue)
            {
                this.cmHeight = this.PixelToCm(PixelHeightMinPixelValue, this.currentResolution);
            }

            if (this.fixSizeCheckBox.Checked)
            {
                double width = this.CmToPixel(this.cmHeight, this.currentResolution) / this.AspectRatio;
                if (PixelWidthMaxPixelValue < this.PixelCeiling(width))
                {
                    this.cmWidth = this.PixelToCm(PixelWidthMaxPixelValue, this.currentResolution);
                    this.cmHeight = this.cmWidth * this.AspectRatio;
                }
                else if (this.PixelFloor(width) < PixelWidthMinPixelValue)
                {
                    this.cmWidth = this.PixelToCm(PixelWidthMinPixelValue, this.currentResolution);
                    this.cmHeight = this.cmWidth * this.AspectRatio;
                }
                else
                {
                    this.cmWidth = this.cmHeight / this.AspectRatio;
                }
            }

            this.RecalcImageSizeForCm();
        }

        /// <summary>
        /// inch width changed.
        /// </summary>
        private void InchWidthChanged()
        {
            // Same steps as CmWidthChanged in inches, where pixels are inches times resolution.
            // E.g. at 300 dpi, 40 inch is 12000 pixels, so the width becomes 9999 / 300 = 33.33
            // inch.
            double width = this.InchToPixel(this.inchWidth, this.currentResolution);
            if (PixelWidthMaxPixelValue < this.PixelCeiling(width))
            {
                this.inchWidth = this.PixelToInch(PixelWidthMaxPixelValue, this.currentResolution);
            }
            else if (this.PixelFloor(width) < PixelWidthMinPixelValue)
            {
                this.inchWidth = this.PixelToInch(PixelWidthMinPixelValue, this.currentResolution);
            }

            if (this.fixSizeCheckBox.Checked)
            {
                double height = this.InchToPixel(this.inchWidth, this.currentResolution) * this.AspectRatio;
                if (PixelHeightMaxPixelValue < this.PixelCeiling(height))
                {
                    this.inchHeight = this.PixelToInch(PixelHeightMaxPixelValue, this.currentResolution);
                    this.inchWidth = this.inchHeight / this.AspectRatio;
                }
                else if (this.PixelFloor(height) < PixelHeightMinPixelValue)
                {
                    this.inchHeight = this.PixelToInch(PixelHeightMinPixelValue, this.currentResolution);
                    this.inchWidth = this.inchHeight / this.AspectRatio;
                }
                else
                {
                    this.inchHeight = this.inchWidth * this.AspectRatio;
                }
            }

            this.RecalcImageSizeForInch();
        }

        /// <summary>
        /// inch height changed.
        /// </summary>
        private void InchHeightChanged()
        {
            // Height-led mirror of InchWidthChanged.
            double height = this.InchToPixel(this.inchHeight, this.currentResolution);
            if (PixelHeightMaxPixelValue < this.PixelCeiling(height))
            {
                this.inchHeight = this.PixelToInch(PixelHeightMaxPixelValue, this.currentResolution);
            }
            else if (this.PixelFloor(height) < PixelHeightMinPixelValue)
            {
                this.inchHeight = this.PixelToInch(PixelHeightMinPixelValue, this.currentResolution);
            }

            if (this.fixSizeCheckBox.Checked)
            {
                double width = this.InchToPixel(this.inchHeight, this.currentResolution) / this.AspectRatio;
                if (PixelWidthMaxPixelValue < this.PixelCeiling(width))
                {
                    this.inchWidth = this.PixelToInch(PixelWidthMaxPixelValue, this.currentResolution);
                    this.inchHeight = this.inchWidth * this.AspectRatio;
                }
                else if (this.PixelFloor(width) < PixelWidthMinPixelValue)
                {
                    this.inchWidth = this.PixelToInch(PixelWidthMinPixelValue, this.currentResolution);
                    this.inchHeight = this.inchWidth * this.AspectRatio;
                }
                else
                {
                    this.inchWidth = this.inchHeight / this.AspectRatio;
                }
            }

            this.RecalcImageSizeForInch();
        }

        /// <summary>
        /// pixel width changed.
        /// </summary>
        private void PixelWidthChanged()
        {
            // Only the derived height is range-checked here, and the derived side is rounded up.
            // E.g. ratio 0.6667 and width 3001 give a height of ceil(2000.67) = 2001.
            if (this.fixSizeCheckBox.Checked)
            {
                double height = this.pixelWidth * this.AspectRatio;
                // When the height hits a limit, the width is recomputed from it and rounded up.
                // E.g. ratio 3 and width 9999 give height 29997, so the height becomes 9999 and
                // the width 3333. Ratio 0.5 and width 150 give height 75, so the height becomes
                // 100 and the width 200.
                if (PixelHeightMaxPixelValue < this.PixelCeiling(height))
                {
                    this.pixelHeight = PixelHeightMaxPixelValue;
                    this.pixelWidth = (int)this.PixelCeiling(this.pixelHeight / this.AspectRatio);
                }
                else if (this.PixelFloor(height) < PixelHeightMinPixelValue)
                {
                    this.pixelHeight = PixelHeightMinPixelValue;
                    this.pixelWidth = (int)this.PixelCeiling(this.pixelHeight / this.AspectRatio);
                }
                else
                {
                    this.pixelHeight = (int)this.PixelCeiling(height);
                }
            }

            this.RecalcImageSizeForPixel();
        }

        /// <summary>
        /// pixel height changed.
        /// </summary>
        private void PixelHeightChanged()
        {
            if (this.fixSizeCheckBox.Checked)
            {
                // Width-from-height mirror of PixelWidthChanged, again rounding the derived side
                // up.
                double width = this.pixelHeight / this.AspectRatio;
                if (PixelWidthMaxPixelValue < this.PixelCeiling(width))
                {
                    this.pixelWidth = PixelWidthMaxPixelValue;
                    this.pixelHeight = (int)this.PixelCeiling(this.pixelWidth * this.AspectRatio);
                }
                else if (this.PixelFloor(width) < PixelWidthMinPixelValue)
                {
                    this.pixelWidth = PixelWidthMinPixelValue;
                    this.pixelHeight = (int)this.PixelCeiling(this.pixelWidth * this.AspectRatio);
                }
                else
                {
                    this.pixelWidth = (int)this.PixelCeiling(width);
                }
            }

            this.RecalcImageSizeForPixel();
        }

        /// <summary>
        /// recalc image size for cm.
        /// </summary>
        private void RecalcImageSizeForCm()
        {
            // Pixels here round half away from zero, while the Pixel handlers round the derived
            // side up.
            this.pixelWidth = (int)this.PixelAdjustDigitsFunc(this.CmToPixel(this.cmWidth, this.currentResolution));
            this.pixelHeight = (int)this.PixelAdjustDigitsFunc(this.CmToPixel(this.cmHeight, this.currentResolution));

            this.inchWidth = this.CmToInch(this.cmWidth);
            this.inchHeight = this.CmToInch(this.cmHeight);
        }

        /// <summary>
        /// recalc image size for inch.
        /// </summary>
        private void RecalcImageSizeForInch()
        {
            // Inch fields lead: pixels are inches times resolution, and cm are inches times 2.54.
            this.pixelWidth = (int)this.PixelAdjustDigitsFunc(this.InchToPixel(this.inchWidth, this.currentResolution));
            this.pixelHeight = (int)this.PixelAdjustDigitsFunc(this.InchToPixel(this.inchHeight, this.currentResolution));

            this.cmWidth = this.InchToCm(this.inchWidth);
            this.cmHeight = this.InchToCm(this.inchHeight);
        }

        /// <summary>
        /// upscaling checkbox checked changed
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void upscalingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The server check runs only while the plan is not yet known to be available. Once a
            // check succeeds, later checks go straight to the enable update below.
            if ((this.upscalingCheckBox.Checked == true) && (this.availableUpscalingPlan == false))
            {
                // Runs through DAPWaitMessageDlgThread. An exception leaves availableUpscalingPlan
                // unchanged, and any Action passed in is invoked in finally, so it runs on every
                // exit.
                Action<object> checkStatus = (object action) =>
                {
                    try
                    {
                        bool isCompleted;
                        CSAToolUtility.InvokeCSATool_Server(out isCompleted);
                        this.availableUpscalingPlan = isCompleted;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (action is Action)
                        {
                            (action as Action)();
                        }
                    }
                };

                // The flag is read after Execute returns, and the wait dialog is disposed at the
                // end of the using block.
                using (DAPWaitMessageDlgThread thread = new DAPWaitMessageDlgThread(null, checkStatus, 100))
                {
                    thread.UpdateText(Properties.Resources.LOCAL1761);
                    thread.SetTextAlignLeft();
                    thread.Execute();

                    // Unchecking re-enters this handler with Checked false, which skips this block
                    // and only updates imageSizeCheckBox. The warning is shown after that, and
                    // then InvokeCSATool is called.
                    if (this.availableUpscalingPlan == false)
                    {
                        this.upscalingCheckBox.Checked = false;

                        DAPMessageBox.Show(Properties.Resources.LOCAL1767 + "\n" + Properties.Resources.LOCAL1762, MessageBoxIcon.Warning);

                        CSAToolUtility.InvokeCSATool();
                    }
                }
            }

            // Upscaling and resize exclude each other: a checked upscaling box disables the resize
            // box, and canDoUpscaling refuses upscaling while resize is on.
            if (this.VisibleChangeImageSize == true)
            {
                this.imageSizeCheckBox.Enabled = (this.upscalingCheckBox.Checked == false);
            }
        }

        /// <summary>
        /// recalc image size for pixel.
        /// </summary>
        private void RecalcImageSizeForPixel()
        {
            // Pixel fields lead: inches are pixels over resolution, and cm are that times 2.54.
            this.inchWidth = this.PixelToInch(this.pixelWidth, this.currentResolution);
            this.inchHeight = this.PixelToInch(this.pixelHeight, this.currentResolution);

            this.cmWidth = this.PixelToCm(this.pixelWidth, this.currentResolution);
            this.cmHeight = this.PixelToCm(this.pixelHeight, this.currentResolution);
        }

        /// <summary>
        /// Show Recipe Refer Dialog
        /// </summary>
        /// <returns>The state of dialog</returns>
        private DialogResult ShowRecipeReferDialog()
        {
            // Cancel is returned unless a dialog is confirmed.
            DialogResult result = DialogResult.Cancel;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = Properties.Resources.LOCAL0509;
                string recipeFilePath = this.recipeFilePathTextBox.Text;
                // Reopens the dialog until a valid recipe is picked or the user cancels. After an
                // invalid pick, the next dialog opens in that file's folder with its name preset.
                while (true)
                {
                    // With an empty path, the dialog starts in the stored directory setting;
                    // otherwise in the parent folder of the current path.
                    openFileDialog.InitialDirectory = recipeFilePath.IsNullOrEmpty() ? Settings.Default.GetOpenSaveFileDialogInitialDirectoryD() : JALLETORUtility.GetParentDirectoryPath(recipeFilePath);
                    openFileDialog.FileName = recipeFilePath.IsNullOrEmpty() ? string.Empty : Path.GetFileName(recipeFilePath);
                    result = openFileDialog.ShowDialog(this);
                    if (result != DialogResult.OK)
                    {
                        break;
                    }

                    recipeFilePath = openFileDialog.FileName;
                    if (DAPRecipeUtility.IsValidRecipeFile(recipeFilePath) == true)
                    {
                        // The text box is written only for a valid file, so OK from this method
                        // means the path box holds a valid recipe.
                        this.recipeFilePathTextBox.Text = recipeFilePath;
                        break;
                    }

                    string message = string.Format(Properties.Resources.LOCAL0876, Path.GetFileName(recipeFilePath));
                    DAPMessageBox.Show(message, MessageBoxIcon.Exclamation);
                }
            }

            return result;
        }

        /// <summary>
        /// check available upscaling.
        /// </summary>
        public bool canDoUpscaling()
        {
            // Checks run in order: resize on, then the VisibleUpscaling state, then the output
            // type.
            if (this.imageSizeCheckBox.Checked == true)
            {
                return false;
            }

            if (this.VisibleUpscaling != UpscalingDispState.enable)
            {
                return false;
            }

            // output format
            if ((this.FileType == DAPSaveFileType.ExifTIFF8)
                || (this.FileType == DAPSaveFileType.ExifJPEG)
                || (this.FileType == DAPSaveFileType.ExifTIFF8)
                || (this.FileType == DAPSaveFileType.TIFF16)
                || (this.FileType == DAPSaveFileType.ExifTIFF8AndExifJPEG)
                || (this.FileType == DAPSaveFileType.TIFF16AndExifJPEG))
            {
                // TIFF and TIFF/JPEG  
                return true;
            }

            // Any other file type, such as HEIF or DPX, gives false.
            return false;
        }

        /// <summary>
        /// updateduring upscaling checkbox.
        /// </summary>
        public void updateUpscalingCheckbox()
        {
            // update upscaling checkbox
            bool visibleChangeUpscalChecked = this.canDoUpscaling();

            // The check box and its description are enabled by the same flag.
            this.upscalingCheckBox.Enabled = visibleChangeUpscalChecked;
            this.labelUpscalingDescript.Enabled = visibleChangeUpscalChecked;

            // Unchecking raises upscalingCheckBox_CheckedChanged, which re-enables the resize box
            // when VisibleChangeImageSize is true.
            if (visibleChangeUpscalChecked == false)
            {
                this.upscalingCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// save database fileType settings to selectable fileTypes
        /// </summary>
        /// <param name="fileTypes">selectable fileTypes.</param>
        /// <param name="selectedType">output file type.</param>
        public void SetSelectableFileTypes(DAPSaveFileType[] fileTypes, DAPSaveFileType selectedType)
        {
            // This array defines combo positions: item i shows the name of fileTypes[i], so
            // FileType can map a position back to a type.
            this.selectableFileTypes = fileTypes;

            // Names are looked up by enum value, so this table lists one name per DAPSaveFileType
            // in enum order, seven in all.
            string[] fileTypeNames = new[]
            {
                Properties.Resources.LOCAL0471,
                Properties.Resources.LOCAL0472,
                Properties.Resources.LOCAL0473,
                Properties.Resources.LOCAL0476,
                Properties.Resources.LOCAL0477,
                Properties.Resources.LOCAL1567,
                Properties.Resources.LOCAL1642,
            };

            foreach (DAPSaveFileType fileType in fileTypes)
            {
                // Each (int)fileType must be below 7 to index the table.
                string fileTypeName = fileTypeNames[(int)fileType];
                this.fileTypeComboBox.Items.Add(fileTypeName);
            }

            {
                // Quality controls are registered against the positions of ExifTIFF8, TIFF16, HEIF
                // and DPX. Types not offered are skipped, so no -1 index is registered.
                DAPSaveFileType[] types = { DAPSaveFileType.ExifTIFF8, DAPSaveFileType.TIFF16, DAPSaveFileType.HEIF, DAPSaveFileType.DPX };

                List<int> indices = new List<int>();
                foreach (DAPSaveFileType type in types)
                {
                    int index = Array.IndexOf(this.selectableFileTypes, type);
                    if (index != -1)
                    {
                        indices.Add(index);
                    }
                }

                DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected(
                    this.fileTypeComboBox, false, indices, this.qualityLabel, this.qualityTrackBar, this.qualityValueLabel);
            }
            {
                // The ICC check box is registered against the HEIF and DPX positions.
                DAPSaveFileType[] types = { DAPSaveFileType.HEIF, DAPSaveFileType.DPX };

                List<int> indices = new List<int>();
                foreach (DAPSaveFileType type in types)
                {
                    int index = Array.IndexOf(this.selectableFileTypes, type);
                    if (index != -1)
                    {
                        indices.Add(index);
                    }
                }

                DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected(
                    this.fileTypeComboBox, false, indices, this.iccCheckBox);
            }
            {
                // The resolution controls are registered against the DPX position alone.
                DAPSaveFileType[] types = { DAPSaveFileType.DPX };

                List<int> indices = new List<int>();
                foreach (DAPSaveFileType type in types)
                {
                    int index = Array.IndexOf(this.selectableFileTypes, type);
                    if (index != -1)
                    {
                        indices.Add(index);
                    }
                }

                DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected(
                    this.fileTypeComboBox, false, indices, this.resolutionLabel, this.resolutionTextBox, this.dpiLabel);

                // The Exif controls are registered against DPX only when VisibleSaveExifInfoLevel
                // is true, so that flag must be set before this call.
                if (this.VisibleSaveExifInfoLevel == true)
                {
                    types = new[] {DAPSaveFileType.DPX};

                    indices = new List<int>();
                    foreach (DAPSaveFileType type in types)
                    {
                        int index = Array.IndexOf(this.selectableFileTypes, type);
                        if (index != -1)
                        {
                            indices.Add(index);
                        }
                    }

                    DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected(
                        this.fileTypeComboBox, false, indices, this.exifInfoLevelLabel, this.exifInfoLevelComboBox);
                }
                // The selection is made after every registration and refreshes upscaling. A type
                // not in the array leaves no selection, which FileType reads as ExifJPEG.
                this.FileType = selectedType;
            }
        }
    }
}
