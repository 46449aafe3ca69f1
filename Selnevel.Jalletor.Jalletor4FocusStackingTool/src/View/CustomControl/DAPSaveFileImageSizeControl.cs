/*
 * Backs a WinForms panel for output settings (file type, quality, resolution, resize, ICC, EXIF
 * level) that converts one output size between centimetres, inches and pixels. Callers stage
 * values through the property setters, which only fill the temp fields, and then call
 * LoadSaveDlgSettings to push them into the controls; the getters read the live controls. Width,
 * height and resolution edits run through the Changed methods, which keep the pixel side of the
 * result within 100 to 9999, optionally keep the original aspect ratio, and refresh the cm, inch
 * and pixel fields together. ConvertSize, Resolution and the control getters expose the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.Utility;
using DAPStrings.Properties;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.Common.Utility;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl
{
    public partial class DAPSaveFileImageSizeControl : UserControl
    {
        #region Consts

        /// <summary>
        /// Display formats for the width and height boxes, set by UpdateNumericProperty to match
        /// the chosen unit: two decimals for cm, three for inch, none for pixels.
        /// </summary>
        private const string CmSizeFormat = "#0.00";
        private const string InchSizeFormat = "#0.000";
        private const string PixelSizeFormat = "#0";

        /// <summary>
        /// Pixel limits for either output side. Every cm or inch limit is derived from these at the
        /// current resolution, e.g. 100 px at 350 dpi is 0.2857 in.
        /// </summary>
        private const int MinPixelWidth = 100;
        private const int MaxPixelWidth = 9999;

        private const int MinPixelHeight = 100;
        private const int MaxPixelHeight = 9999;

        /// <summary>
        /// Used by all cm conversions; inch values never need it.
        /// </summary>
        private const double CmPerInch = 2.54;
        private const int MaxCmLength = 8;
        private const int MaxInchLength = 8;

        /// <summary>
        /// Decimal places per unit, matching the display formats above. CmRound and InchRound use
        /// them directly; the coefficients below turn them into powers of ten.
        /// </summary>
        private const int CmSizeDigits = 2;
        private const int InchSizeDigits = 3;
        private const int PixelSizeDigits = 0;

        /// <summary>
        /// 100 for cm and 1000 for inch, so InchFloor and InchCeiling can cut a value to three
        /// decimals by scaling, flooring or ceiling, and scaling back.
        /// </summary>
        private static readonly double CmSizeCoef = Math.Pow(10.0, CmSizeDigits);
        private static readonly double InchSizeCoef = Math.Pow(10.0, InchSizeDigits);

        /// <summary>
        /// Position of the sixth item that SetText adds to fileTypeComboBox, which is also the item
        /// RemoveHEIF takes out.
        /// </summary>
        private const int HeifFileTypeComboBoxIndex = 5;

        #endregion Consts

        #region Fields

        /// <summary>
        /// Dots per inch used by every unit conversion; it can differ from the typed resolution
        /// once a size limit forces it up or down.
        /// </summary>
        private int currentResolution;
        /// <summary>
        /// Resolution captured in LoadSaveDlgSettings; used to rebuild the size from the original
        /// when resize is unchecked.
        /// </summary>
        private int initialResolution;

        /// <summary>
        /// The same output size held in all three units; the Recalc methods keep them consistent
        /// after any edit, and the pixel pair is what ConvertSize reports.
        /// </summary>
        private double cmWidth;
        private double cmHeight;
        private double inchWidth;
        private double inchHeight;
        private int pixelWidth;
        private int pixelHeight;

        /// <summary>
        /// Values staged by the property setters; they only reach the controls in
        /// LoadSaveDlgSettings.
        /// </summary>
        private int tempQuality;
        private bool tempImageSizeCheck;
        private bool tempFixSizeCheck;
        private bool tempIccCheck;
        private int tempExifInfoLevel;
        private int tempImageSizeUnit;

        /// <summary>
        /// Rounding passed to the numeric text boxes per unit; PixelAdjustDigitsFunc also turns
        /// computed pixel doubles into whole pixels.
        /// </summary>
        private readonly Func<double, double> CmAdjustDigitsFunc;
        private readonly Func<double, double> InchAdjustDigitsFunc;
        private readonly Func<double, double> PixelAdjustDigitsFunc;

        #endregion Fields

        #region Enums

        /// <summary>
        /// Values 0 to 2 must match the order of the three unitComboBox items added in SetText,
        /// since SelectedUnitType casts the selected index straight to this enum.
        /// </summary>
        public enum SizeUnitType
        {
            Cm = 0,
            Inch,
            Pixel,
            /// <summary>
            /// Matches the -1 that a ComboBox reports when nothing is selected.
            /// </summary>
            None = -1,
        }

        #endregion Enums

        #region Events

        /// <summary>
        /// Starts as an empty lambda so it can be invoked without a null check, even with no
        /// subscribers.
        /// </summary>
        public event Action NotifyFileTypeComboBoxSelectedIndexChanged = () => { };

        #endregion Events

        #region Funcs

        #region Resolution

        /// <summary>
        /// Dots per inch that fit a pixel count into a given inch length. Floor is used when
        /// lowering resolution to stay under a maximum, Ceiling when raising it above a minimum,
        /// e.g. 12000 px over 28.5686 in gives floor(420.04) = 420.
        /// </summary>
        private readonly Func<int, double, int> ResolutionFloor = (pixel, inch) => (int)Math.Floor(pixel / inch);
        private readonly Func<int, double, int> ResolutionCeiling = (pixel, inch) => (int)Math.Ceiling(pixel / inch);

        #endregion Resolution

        #region Cm

        /// <summary>
        /// cm to pixels is cm * dpi / 2.54, e.g. 29.03 cm at 350 dpi is about 4000 px.
        /// </summary>
        private readonly Func<double, int, double> CmToPixel = (cm, resolution) => cm * resolution / CmPerInch;
        private readonly Func<double, double> CmToInch = (cm) => cm / CmPerInch;
        private readonly Func<double, double> CmRound = (cm) => Math.Round(cm, CmSizeDigits, MidpointRounding.AwayFromZero);

        #endregion Cm

        #region Inch

        private readonly Func<double, int, double> InchToPixel = (inch, resolution) => inch * resolution;
        private readonly Func<double, double> InchToCm = (inch) => inch * CmPerInch;
        private readonly Func<double, double> InchRound = (inch) => Math.Round(inch, InchSizeDigits, MidpointRounding.AwayFromZero);
        /// <summary>
        /// Truncate or raise an inch value to three decimals, e.g. InchCeiling(34.2857) = 34.286,
        /// so limit checks compare against what the box would show.
        /// </summary>
        private readonly Func<double, double> InchFloor = (inch) => Math.Floor(inch * InchSizeCoef) / InchSizeCoef;
        private readonly Func<double, double> InchCeiling = (inch) => Math.Ceiling(inch * InchSizeCoef) / InchSizeCoef;
        #endregion Inch

        #region Pixel

        /// <summary>
        /// The int resolution is widened to double, so 100 px at 350 dpi gives 0.2857 in rather
        /// than 0 from integer division.
        /// </summary>
        private readonly Func<double, int, double> PixelToCm = (pixel, resolution) => (pixel * CmPerInch) / resolution;
        private readonly Func<double, int, double> PixelToInch = (pixel, resolution) => pixel / resolution;
        /// <summary>
        /// Floor and Ceiling feed the limit checks, where any fractional pixel over 9999 counts as
        /// too wide and any short of 100 as too narrow; Round builds the final pixel values.
        /// </summary>
        private readonly Func<double, double> PixelRound = (pixel) => Math.Round(pixel, PixelSizeDigits, MidpointRounding.AwayFromZero);
        private readonly Func<double, double> PixelFloor = (pixel) => Math.Floor(pixel);
        private readonly Func<double, double> PixelCeiling = (pixel) => Math.Ceiling(pixel);

        #endregion Pixel

        #endregion Funcs

        #region Constructors

        /// <summary>
        /// Order matters: the combo box handlers are attached before SetText so that SetText
        /// selecting the first file type already raises NotifyFileTypeComboBoxSelectedIndexChanged.
        /// </summary>
        public DAPSaveFileImageSizeControl()
        {
            // All controls must exist before any handler, item or registration below touches them.
            InitializeComponent();
            VisibleChangeImageSize = true;
            VisibleSaveExifInfoLevel = true;
            // Attached here rather than in the designer code, so every file type or unit selection
            // change reaches the handlers in this class.
            this.fileTypeComboBox.SelectedIndexChanged += FileTypeComboBox_SelectedIndexChanged;
            this.unitComboBox.SelectedIndexChanged += unitComboBox_SelectedIndexChanged;
            SetControls();
            SetText();
            UpdateControlSize();
            // Hands the three quality controls to the manager together with file-type indexes 1, 2
            // and the HEIF index.
            DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected(this.fileTypeComboBox, false, new List<int>() { 1, 2, HeifFileTypeComboBoxIndex }, qualityLabel, qualityTrackBar, qualityValueLabel);
            // Same for the ICC check box, keyed to the HEIF index only.
            DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected(this.fileTypeComboBox, false, new List<int>() { HeifFileTypeComboBoxIndex }, this.iccCheckBox);
            // Ties every resize control to imageSizeCheckBox, and the recipe controls to
            // recipeCheckBox on the next line.
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(imageSizeCheckBox, true, fixSizeCheckBox, widthLabel, heightLabel, widthTextBox, multiLabel, heightTextBox, pixelLabel, unitLabel, unitComboBox);
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.recipeCheckBox, true, showRecipeDetailButton, recipeFilePathTextBox, referButton);
            DAPControlDisableInvisibleManager.RegisterDisableRecipeFilePath(this.recipeFilePathTextBox, showRecipeDetailButton);
            // The rounding functions are instance field initializers, so they already exist here;
            // these readonly fields can only be assigned in the constructor.
            CmAdjustDigitsFunc = CmRound;
            InchAdjustDigitsFunc = InchRound;
            PixelAdjustDigitsFunc = PixelRound;
            // The numeric boxes raise NotifyLostFocus after an edit, which commits it through
            // ImageWidthChanged or ImageHeightChanged.
            resolutionTextBox.NotifyLostFocus += new Action(resolutionTextBox_LostFocus);
            widthTextBox.NotifyLostFocus += new Action(widthTextBox_LostFocus);
            heightTextBox.NotifyLostFocus += new Action(heightTextBox_LostFocus);
            // Entering a size box first applies any resolution typed since the last focus change,
            // so the size edit that follows uses the new dpi.
            widthTextBox.GotFocus += WidthTextBox_GotFocus;
            heightTextBox.GotFocus += HeightTextBox_GotFocus;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Defaults to false, so LoadSaveDlgSettings hides the file type row unless a caller sets
        /// this first.
        /// </summary>
        public bool VisibleFileTypeAndRecipe { get; set; }

        /// <summary>
        /// Casts the selected index straight to the enum; SetText selects index 0, so after
        /// construction the value is never -1 unless items are removed.
        /// </summary>
        public DAPSaveFileType FileType
        {
            get
            {
                return (DAPSaveFileType)this.fileTypeComboBox.SelectedIndex;
            }
            set
            {
                this.fileTypeComboBox.SelectedIndex = (int)value;
            }
        }

        /// <summary>
        /// The setter only stages a value. LoadSaveDlgSettings assigns it to the track bar, which
        /// has a minimum of 1 and the default maximum of 10, so a staged 0 or 11 makes that
        /// assignment throw.
        /// </summary>
        public int Quality
        {
            get
            {
                return this.qualityTrackBar.Value;
            }
            set
            {
                this.tempQuality = value;
            }
        }

        private Size originalSize = new Size(MinPixelWidth, MinPixelHeight);
        /// <summary>
        /// Raises each side to at least 100 px, which also keeps AspectRatio from dividing by zero.
        /// </summary>
        public Size OriginalSize
        {
            get
            {
                return this.originalSize;
            }
            set
            {
                // Each side is only raised to at least 100 px. The 9999 px limit is applied later
                // with the proportions kept, so 12000 x 8000 is stored as is.
                this.originalSize.Width = Math.Max(value.Width, MinPixelWidth);
                this.originalSize.Height = Math.Max(value.Height, MinPixelHeight);
            }
        }

        /// <summary>
        /// Height over width of the original image, e.g. 8000 / 12000 = 0.6667 for a landscape
        /// image and 4 for a 3000 x 12000 portrait.
        /// </summary>
        public double AspectRatio
        {
            get
            {
                return (double)OriginalSize.Height / (double)OriginalSize.Width;
            }
        }

        private Size convertSize = Size.Empty;
        /// <summary>
        /// Either the original size or the edited pixel size, depending on the resize check box;
        /// see UpdateConvertSize.
        /// </summary>
        public Size ConvertSize
        {
            get { return this.convertSize; }
        }

        private string tempResolution = string.Empty;
        /// <summary>
        /// The getter reads the text box while the setter stages text for LoadSaveDlgSettings and
        /// CalcImageSizeAndResolutionForOriginal. It can differ from Resolution until
        /// ResolutionChanged copies the typed value into currentResolution.
        /// </summary>
        public int ConvertResolution
        {
            get { return (int)this.resolutionTextBox.CurrentValue; }
            set
            {
                this.tempResolution = value.ToString();
            }
        }

        public bool ChangeImageSize
        {
            get { return this.imageSizeCheckBox.Checked; }
            set
            {
                this.tempImageSizeCheck = value;
            }
        }

        public bool CheckFixSize
        {
            get { return this.fixSizeCheckBox.Checked; }
            set
            {
                this.tempFixSizeCheck = value;
            }
        }

        public SizeUnitType SelectedUnitType
        {
            get
            {
                // The combo box is only null before InitializeComponent has run.
                if (this.unitComboBox != null)
                {
                    return (SizeUnitType)this.unitComboBox.SelectedIndex;
                }
                return SizeUnitType.None;
            }
        }

        /// <summary>
        /// The constructor sets this to true; LoadSaveDlgSettings copies it to the resize check
        /// box's Enabled state.
        /// </summary>
        public bool VisibleChangeImageSize { get; set; }

        /// <summary>
        /// The dpi the current size fields were computed at, which may have been forced away from
        /// the typed value.
        /// </summary>
        public int Resolution
        {
            get { return this.currentResolution; }
        }

        public bool CheckICCProfile
        {
            get { return this.iccCheckBox.Checked; }
            set
            {
                this.tempIccCheck = value;
            }
        }

        public bool CheckRecipe
        {
            get { return this.recipeCheckBox.Checked; }
        }

        public string RecipeFilePath
        {
            get { return this.recipeFilePathTextBox.Text; }
        }

        /// <summary>
        /// The setter stages an index that LoadSaveDlgSettings applies; it must be in 0 to 2 for
        /// the three items SetText adds.
        /// </summary>
        public DAPSaveExifInfoLevel SaveExifInfoLevel
        {
            get { return (DAPSaveExifInfoLevel)this.exifInfoLevelComboBox.SelectedIndex; }
            set
            {
                this.tempExifInfoLevel = (int)value;
            }
        }

        public bool VisibleSaveExifInfoLevel { get; set; }

        /// <summary>
        /// Raw selected index; the setter stages it for LoadSaveDlgSettings, where -1 falls back to
        /// pixels.
        /// </summary>
        public int ImageSizeUnit
        {
            get { return this.unitComboBox.SelectedIndex; }
            set
            {
                this.tempImageSizeUnit = value;
            }
        }

        #endregion Properties

        #region Methods

        #region EventHandler

        #region FileTypeComboBox


        private void FileTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards every file type selection change, including ones made in code such as in
            // SetText or through FileType.
            NotifyFileTypeComboBoxSelectedIndexChanged();
        }

        #endregion FileTypeComboBox

        #region QualityTrackBar

        /// <summary>
        /// Scroll is raised for user moves only, so LoadSaveDlgSettings sets the label itself when
        /// it assigns the value in code.
        /// </summary>
        private void qualityTrackBar_Scroll(object sender, EventArgs e)
        {
            this.qualityValueLabel.Text = ((TrackBar)sender).Value.ToString();
        }

        #endregion  QualityTrackBar

        #region ResolutionTextBox

        private void resolutionTextBox_LostFocus()
        {

        }

        #endregion

        #region ImageSizeCheckBox

        /// <summary>
        /// Turning resize on restarts from the unclamped original size with a resolution fitted to
        /// it; turning it off rebuilds the clamped original size at the resolution loaded at start.
        /// </summary>
        private void imageSizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.imageSizeCheckBox.Checked)
            {
                this.CalcImageSizeAndResolutionForOriginal();
            }
            else
            {
                this.CalcImageSizeForOriginal(initialResolution);
            }
        }

        #endregion ImageSizeCheckBox

        #region FixSizeCheckBox

        /// <summary>
        /// Only acts when the box becomes checked: the size is reset to the original proportions at
        /// the current resolution, discarding a free width and height. Unchecking keeps the current
        /// values.
        /// </summary>
        private void fixSizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (fixSizeCheckBox.Checked)
            {
                // OriginalSize is raised to at least 100 px per side, so this test always passes
                // once it has been set.
                if (!this.OriginalSize.IsEmpty)
                {
                    this.CalcImageSizeForOriginal(currentResolution);
                }
            }
        }

        #endregion FixSizeCheckBox

        #region WidthTextBox
        /// <summary>
        /// Commits a typed width; GotFocus has already applied any new resolution.
        /// </summary>
        private void widthTextBox_LostFocus()
        {
            this.ImageWidthChanged();
        }

        /// <summary>
        /// Applies a new resolution before the user edits the width; with resize unchecked it
        /// returns at once.
        /// </summary>
        private void WidthTextBox_GotFocus(object sender, EventArgs e)
        {
            this.ResolutionChanged();
        }

        #endregion WidthTextBox

        #region HeightTextBox
        private void heightTextBox_LostFocus()
        {
            this.ImageHeightChanged();
        }

        private void HeightTextBox_GotFocus(object sender, EventArgs e)
        {
            this.ResolutionChanged();
        }

        #endregion HeightTextBox

        /// <summary>
        /// Order matters: the limits and the number format must match the new unit before
        /// CalcImageSizeForUnit writes the converted size into the boxes.
        /// </summary>
        private void unitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateMinMaxImageSize(currentResolution);
            this.UpdateNumericProperty();
            // The pixel size carries the value across the unit switch, e.g. 4000 px at 350 dpi
            // becomes 4000 * 2.54 / 350 = 29.03 cm.
            this.CalcImageSizeForUnit(pixelWidth, pixelHeight);
        }

        /// <summary>
        /// Checking the box while the control is visible and no path is set opens the recipe
        /// dialog; any result other than OK unchecks it again, which raises this handler once more
        /// with the box unchecked.
        /// </summary>
        private void recipeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Visible && this.recipeCheckBox.Checked && recipeFilePathTextBox.Text.IsNullOrEmpty() &&
                this.ShowRecipeReferDialog() != DialogResult.OK)
            {
                recipeCheckBox.Checked = false;
            }
        }

        private void showRecipeDetailButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The dialog result is not used here.
        /// </summary>
        private void referButton_Click(object sender, EventArgs e)
        {
            this.ShowRecipeReferDialog();
        }

        #endregion EventHandler

        #region Initialize

        /// <summary>
        /// Clears the children the designer added and re-adds the same controls, with the EXIF
        /// label and combo box moved to the end of the collection.
        /// </summary>
        private void SetControls()
        {
            this.outputGroupBox.Controls.Clear();
            this.outputGroupBox.Controls.Add(this.fileTypeLabel);
            this.outputGroupBox.Controls.Add(this.fileTypeComboBox);
            this.outputGroupBox.Controls.Add(this.qualityLabel);
            this.outputGroupBox.Controls.Add(this.qualityTrackBar);
            this.outputGroupBox.Controls.Add(this.qualityValueLabel);
            this.outputGroupBox.Controls.Add(this.resolutionLabel);
            this.outputGroupBox.Controls.Add(this.resolutionTextBox);
            this.outputGroupBox.Controls.Add(this.dpiLabel);
            this.outputGroupBox.Controls.Add(this.imageSizeCheckBox);
            this.outputGroupBox.Controls.Add(this.fixSizeCheckBox);
            this.outputGroupBox.Controls.Add(this.widthLabel);
            this.outputGroupBox.Controls.Add(this.widthTextBox);
            this.outputGroupBox.Controls.Add(this.multiLabel);
            this.outputGroupBox.Controls.Add(this.heightLabel);
            this.outputGroupBox.Controls.Add(this.heightTextBox);
            this.outputGroupBox.Controls.Add(this.pixelLabel);
            this.outputGroupBox.Controls.Add(this.unitLabel);
            this.outputGroupBox.Controls.Add(this.unitComboBox);
            this.outputGroupBox.Controls.Add(this.iccCheckBox);
            this.outputGroupBox.Controls.Add(this.recipeCheckBox);
            this.outputGroupBox.Controls.Add(this.recipeFilePathTextBox);
            this.outputGroupBox.Controls.Add(this.showRecipeDetailButton);
            this.outputGroupBox.Controls.Add(this.referButton);
            this.outputGroupBox.Controls.Add(this.exifInfoLevelLabel);
            this.outputGroupBox.Controls.Add(this.exifInfoLevelComboBox);
        }

        /// <summary>
        /// Localized texts replace the designer placeholders. The order of items added below
        /// defines the indexes used by FileType, HeifFileTypeComboBoxIndex, SizeUnitType and
        /// SaveExifInfoLevel.
        /// </summary>
        private void SetText()
        {
            outputGroupBox.Text = Resources.LOCAL0456;
            fileTypeLabel.Text = Resources.LOCAL0475;
            qualityLabel.Text = Resources.LOCAL0457;
            resolutionLabel.Text = Resources.LOCAL0458;
            imageSizeCheckBox.Text = Resources.LOCAL0461;
            fixSizeCheckBox.Text = Resources.LOCAL0462;
            widthLabel.Text = Resources.LOCAL0353;
            heightLabel.Text = Resources.LOCAL0354;
            unitLabel.Text = Resources.LOCAL0463;
            iccCheckBox.Text = Resources.LOCAL0460;
            dpiLabel.Text = Resources.LOCAL0459;
            recipeCheckBox.Text = Resources.LOCAL0478;
            showRecipeDetailButton.Text = Resources.LOCAL0479_E;
            referButton.Text = Resources.LOCAL0303_E;
            exifInfoLevelLabel.Text = Resources.LOCAL1068;

            // Six file types; the sixth is the one RemoveHEIF removes again.
            this.fileTypeComboBox.Items.Add(Resources.LOCAL0471);
            this.fileTypeComboBox.Items.Add(Resources.LOCAL0472);
            this.fileTypeComboBox.Items.Add(Resources.LOCAL0473);
            this.fileTypeComboBox.Items.Add(Resources.LOCAL0476);
            this.fileTypeComboBox.Items.Add(Resources.LOCAL0477);
            this.fileTypeComboBox.Items.Add(Resources.LOCAL1452);
            // Selecting here raises SelectedIndexChanged, already attached in the constructor.
            if (this.fileTypeComboBox.SelectedIndex == -1)
            {
                this.fileTypeComboBox.SelectedIndex = 0;
            }

            // No unit is selected yet; LoadSaveDlgSettings picks one.
            this.unitComboBox.Items.Add(Resources.LOCAL0465);
            this.unitComboBox.Items.Add(Resources.LOCAL0466);
            this.unitComboBox.Items.Add(Resources.LOCAL0464);

            this.exifInfoLevelComboBox.Items.Add(Resources.LOCAL1069);
            this.exifInfoLevelComboBox.Items.Add(Resources.LOCAL1070);
            this.exifInfoLevelComboBox.Items.Add(Resources.LOCAL1071);
            if (this.exifInfoLevelComboBox.SelectedIndex == -1)
            {
                this.exifInfoLevelComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Public so the limits and right-aligned label sizes can be reapplied later; the
        /// constructor calls it once after SetText, when the labels hold their final texts.
        /// </summary>
        public void UpdateControlSize()
        {
            this.resolutionTextBox.Minimum = JALLETORConst.ResolutionMin;
            this.resolutionTextBox.Maximum = JALLETORConst.ResolutionMax;
            this.resolutionTextBox.MaxLength = JALLETORConst.ResolutionMax.Length();
            this.fileTypeLabel.UpdateRightAdjustSize();
            this.qualityLabel.UpdateRightAdjustSize();
            this.resolutionLabel.UpdateRightAdjustSize();
            this.unitLabel.UpdateRightAdjustSize();
            this.exifInfoLevelLabel.UpdateRightAdjustSize();
        }

        /// <summary>
        /// Pushes every staged value into the controls; callers must set the properties first. The
        /// recipe controls are always hidden here.
        /// </summary>
        public void LoadSaveDlgSettings(bool isComboBoxContainingHEIF, bool isSaveConvertWithHEIF = false)
        {
            this.recipeCheckBox.Visible = false;
            this.recipeFilePathTextBox.Visible = false;
            this.showRecipeDetailButton.Visible = false;
            this.referButton.Visible = false;
            this.fileTypeLabel.Visible = this.VisibleFileTypeAndRecipe;
            this.fileTypeComboBox.Visible = this.VisibleFileTypeAndRecipe;
            // A staged quality outside the track bar's 1 to 10 range makes this assignment throw.
            this.qualityTrackBar.Value = this.tempQuality;
            this.qualityValueLabel.Text = this.tempQuality.ToString();
            // The resolution box takes the staged text, and both resolution fields start from its
            // parsed value.
            this.resolutionTextBox.Text = this.tempResolution;
            this.currentResolution = (int)this.resolutionTextBox.CurrentValue;
            this.initialResolution = this.currentResolution;
            // These assignments raise CheckedChanged when the state changes, which can run the
            // size calculations before the original-based rebuild further down.
            this.imageSizeCheckBox.Checked = this.tempImageSizeCheck;
            this.fixSizeCheckBox.Checked = this.tempFixSizeCheck;
            this.iccCheckBox.Checked = this.tempIccCheck;
            // An index of -1 or an unset staged value of 0 selects a valid state; this raises
            // unitComboBox_SelectedIndexChanged, which sets limits and format for the unit.
            this.unitComboBox.SelectedIndex = this.tempImageSizeUnit;
            // With no unit selected, pixels are used so the size boxes always have a unit.
            if (this.SelectedUnitType == SizeUnitType.None)
            {
                this.unitComboBox.SelectedIndex = (int)SizeUnitType.Pixel;
            }
            // Rebuilds all three size fields and ConvertSize from the original at the loaded
            // resolution, after every control that affects the calculation is set.
            this.CalcImageSizeForOriginal(initialResolution);
            this.exifInfoLevelComboBox.SelectedIndex = this.tempExifInfoLevel;
            // The Visible flags only switch Enabled here; the controls stay shown.
            this.imageSizeCheckBox.Enabled = this.VisibleChangeImageSize;
            this.exifInfoLevelLabel.Enabled = this.VisibleSaveExifInfoLevel;
            this.exifInfoLevelComboBox.Enabled = this.VisibleSaveExifInfoLevel;
        }

        #endregion Initialize

        #region DisplayAndCalc

        /// <summary>
        /// Keeps the original pixel count and moves the resolution so that the longer side, in
        /// inches, falls within the range 100 to 9999 pixels span at the staged resolution.
        /// Example: 12000 x 8000 at 350 dpi is 34.286 in wide but 9999 px spans only 28.569 in, so
        /// the resolution becomes floor(12000 / 28.569) = 420; the height, 22.857 in, is above the
        /// 0.286 in minimum.
        /// </summary>
        private void CalcImageSizeAndResolutionForOriginal()
        {
            this.pixelWidth = this.OriginalSize.Width;
            this.pixelHeight = this.OriginalSize.Height;
            // Starts from the staged text, not the box, so ConvertResolution must have been
            // assigned; int.Parse throws on the initial empty string.
            var resolutionText = this.tempResolution;
            this.currentResolution = int.Parse(resolutionText);
            var displayInchWidth = this.PixelToInch(pixelWidth, currentResolution);
            var displayInchHeight = this.PixelToInch(pixelHeight, currentResolution);
            // All limits here are measured at the staged resolution, before any adjustment.
            var displayMaxInchWidth = this.PixelToInch(MaxPixelWidth, currentResolution);
            var displayMaximHeight = this.PixelToInch(MaxPixelHeight, currentResolution);
            var displayMinInchWidth = this.PixelToInch(MinPixelWidth, currentResolution);
            var displayMinInchHeight = this.PixelToInch(MinPixelHeight, currentResolution);
            // Only the longer side is checked against the maximum and the shorter against the
            // minimum; a square image goes to the else branch. When both tests fire, the
            // minimum-based value wins because it is assigned last.
            if (pixelHeight < pixelWidth)
            {
                if (displayMaxInchWidth < InchCeiling(displayInchWidth))
                {
                    this.currentResolution = this.ResolutionFloor(pixelWidth, displayMaxInchWidth);
                }
                if (InchFloor(displayInchHeight) < displayMinInchHeight)
                {
                    this.currentResolution = this.ResolutionCeiling(pixelHeight, displayMinInchHeight);
                }
            }
            else
            {
                if (displayMaximHeight < InchCeiling(displayInchHeight))
                {
                    this.currentResolution = this.ResolutionFloor(pixelHeight, displayMaximHeight);
                }
                if (InchFloor(displayInchWidth) < displayMinInchWidth)
                {
                    this.currentResolution = this.ResolutionCeiling(pixelWidth, displayMinInchWidth);
                }
            }
            // The pixel pair stays at the original size; only cm and inch follow the adjusted dpi,
            // e.g. 12000 px at 420 dpi is 28.571 in.
            this.cmWidth = this.PixelToCm(pixelWidth, currentResolution);
            this.cmHeight = this.PixelToCm(pixelHeight, currentResolution);
            this.inchWidth = this.PixelToInch(pixelWidth, currentResolution);
            this.inchHeight = this.PixelToInch(pixelHeight, currentResolution);
            this.UpdateMinMaxImageSize(this.currentResolution);
            // true keeps ConvertSize at the original size, even though resize is on.
            this.UpdateConvertSize(true);
            this.UpdateDisplaySize();
        }

        /// <summary>
        /// Starts from the original pixel size and clamps only the longer side to 100 to 9999,
        /// scaling the other by the aspect ratio. Example: 12000 x 8000 becomes 9999 x round(9999 *
        /// 0.6667) = 6666; 3000 x 12000 becomes round(9999 / 4) = 2500 x 9999.
        /// </summary>
        private void CalcImageSizeForOriginal(int resolution)
        {
            this.pixelWidth = this.OriginalSize.Width;
            this.pixelHeight = this.OriginalSize.Height;
            // A square image takes the height branch.
            if (this.OriginalSize.Height < this.OriginalSize.Width)
            {
                var displayPixelWidth = JALLETORUtility.Clamp(this.pixelWidth, MinPixelWidth, MaxPixelWidth);
                if (displayPixelWidth != this.pixelWidth)
                {
                    this.pixelWidth = displayPixelWidth;
                    // The shorter side is derived only, not clamped, so a very wide image can
                    // yield a height below 100.
                    this.pixelHeight = (int)this.PixelAdjustDigitsFunc(displayPixelWidth * this.AspectRatio);
                }
            }
            else
            {
                var displayPixelHeight = JALLETORUtility.Clamp(this.pixelHeight, MinPixelHeight, MaxPixelHeight);
                if (displayPixelHeight != this.pixelHeight)
                {
                    this.pixelWidth = (int)this.PixelAdjustDigitsFunc(displayPixelHeight / this.AspectRatio);
                    this.pixelHeight = displayPixelHeight;
                }
            }
            // cm and inch are taken from the clamped pixels at the given dpi; currentResolution is
            // not changed.
            this.cmWidth = this.PixelToCm(pixelWidth, resolution);
            this.cmHeight = this.PixelToCm(pixelHeight, resolution);
            this.inchWidth = this.PixelToInch(pixelWidth, resolution);
            this.inchHeight = this.PixelToInch(pixelHeight, resolution);
            this.UpdateMinMaxImageSize(resolution);
            this.UpdateConvertSize(true);
            this.UpdateDisplaySize();
        }

        /// <summary>
        /// Sets the size box limits to the range that 100 to 9999 px covers in the selected unit,
        /// e.g. 0.7257 cm to 72.565 cm at 350 dpi. With no unit selected the limits are left as
        /// they are.
        /// </summary>
        private void UpdateMinMaxImageSize(int resolution)
        {
            switch (this.SelectedUnitType)
            {
                case SizeUnitType.Cm:
                    this.widthTextBox.Minimum = this.PixelToCm(MinPixelWidth, resolution);
                    this.widthTextBox.Maximum = this.PixelToCm(MaxPixelWidth, resolution);
                    this.widthTextBox.MaxLength = MaxCmLength;
                    this.heightTextBox.Minimum = this.PixelToCm(MinPixelHeight, resolution);
                    this.heightTextBox.Maximum = this.PixelToCm(MaxPixelHeight, resolution);
                    this.heightTextBox.MaxLength = MaxCmLength;
                    break;
                case SizeUnitType.Inch:
                    this.widthTextBox.Minimum = this.PixelToInch(MinPixelWidth, resolution);
                    this.widthTextBox.Maximum = this.PixelToInch(MaxPixelWidth, resolution);
                    this.widthTextBox.MaxLength = MaxInchLength;
                    this.heightTextBox.Minimum = this.PixelToInch(MinPixelHeight, resolution);
                    this.heightTextBox.Maximum = this.PixelToInch(MaxPixelHeight, resolution);
                    this.heightTextBox.MaxLength = MaxInchLength;
                    break;
                // Pixel limits do not depend on resolution; MaxLength comes from the Length
                // extension of 9999.
                case SizeUnitType.Pixel:
                    this.widthTextBox.Minimum = MinPixelWidth;
                    this.widthTextBox.Maximum = MaxPixelWidth;
                    this.widthTextBox.MaxLength = MaxPixelWidth.Length();
                    this.heightTextBox.Minimum = MinPixelHeight;
                    this.heightTextBox.Maximum = MaxPixelHeight;
                    this.heightTextBox.MaxLength = MaxPixelHeight.Length();
                    break;
            }
        }

        /// <summary>
        /// Sets decimal input, display format and rounding on both size boxes for the selected
        /// unit; with no unit the format is cleared and no rounding is applied.
        /// </summary>
        private void UpdateNumericProperty()
        {
            var isDecimal = false;
            var format = string.Empty;
            Func<double, double> adjustDigitsFunc = null;
            switch (this.SelectedUnitType)
            {
                case SizeUnitType.Cm:
                    isDecimal = true;
                    format = CmSizeFormat;
                    adjustDigitsFunc = this.CmAdjustDigitsFunc;
                    break;
                case SizeUnitType.Inch:
                    isDecimal = true;
                    format = InchSizeFormat;
                    adjustDigitsFunc = this.InchAdjustDigitsFunc;
                    break;
                case SizeUnitType.Pixel:
                    isDecimal = false;
                    format = PixelSizeFormat;
                    adjustDigitsFunc = this.PixelAdjustDigitsFunc;
                    break;
                default:
                    isDecimal = false;
                    format = string.Empty;
                    adjustDigitsFunc = null;
                    break;
            }
            this.widthTextBox.IsDecimal = isDecimal;
            this.widthTextBox.FormatString = format;
            this.widthTextBox.AdjustDigitsFunc = adjustDigitsFunc;
            this.heightTextBox.IsDecimal = isDecimal;
            this.heightTextBox.FormatString = format;
            this.heightTextBox.AdjustDigitsFunc = adjustDigitsFunc;
        }

        /// <summary>
        /// Converts the given pixel size into the selected unit only; the other unit fields are
        /// left as they were.
        /// </summary>
        private void CalcImageSizeForUnit(int width, int height)
        {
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
                // Pixels need no conversion; callers pass the current pixel fields.
                case SizeUnitType.Pixel:
                    this.pixelWidth = width;
                    this.pixelHeight = height;
                    break;
            }
            // false means ConvertSize follows the pixel size whenever resize is checked.
            this.UpdateConvertSize(false);
            this.UpdateDisplaySize();
        }

        /// <summary>
        /// ConvertSize is the original size when resize is unchecked or a caller passes true;
        /// otherwise it is the edited pixel size. The original is not clamped, so 12000 x 8000 is
        /// reported as is.
        /// </summary>
        private void UpdateConvertSize(bool setOriginalSize)
        {
            // The original size is used unless resize is checked and the caller asked for the
            // edited size.
            this.convertSize = this.imageSizeCheckBox.Checked && !setOriginalSize ? new Size(this.pixelWidth, this.pixelHeight) : this.OriginalSize;
        }

        private void UpdateDisplaySize()
        {
            this.UpdateDisplaySize(true);
        }

        /// <summary>
        /// false leaves the boxes alone and refreshes only the pixel label, which always shows the
        /// pixel pair.
        /// </summary>
        private void UpdateDisplaySize(bool updateTextBox)
        {
            if (updateTextBox)
            {
                switch (this.SelectedUnitType)
                {
                    case SizeUnitType.Cm:
                        this.widthTextBox.Format(this.cmWidth, false);
                        this.heightTextBox.Format(this.cmHeight, false);
                        break;
                    case SizeUnitType.Inch:
                        this.widthTextBox.Format(this.inchWidth, false);
                        this.heightTextBox.Format(this.inchHeight, false);
                        break;
                    case SizeUnitType.Pixel:
                        this.widthTextBox.Format(this.pixelWidth, false);
                        this.heightTextBox.Format(this.pixelHeight, false);
                        break;
                }
            }
            // The label always shows pixels, whichever unit the boxes use.
            this.pixelLabel.Text = string.Format(Resources.LOCAL0836, this.pixelWidth, this.pixelHeight);
        }

        /// <summary>
        /// Applies a typed resolution while keeping the size in inches fixed, so only the pixel
        /// count changes; if the longer side would pass 9999 px or the shorter fall under 100 px,
        /// the resolution is moved to the limit. Example: 30 x 20 in with 400 typed gives 12000 px
        /// wide, so the resolution becomes floor(9999 / 30) = 333 and the pixels 9990 x 6660.
        /// </summary>
        private void ResolutionChanged()
        {
            // With resize off the output is the original size, so a resolution change does not
            // move any size field.
            if (!this.imageSizeCheckBox.Checked)
            {
                return;
            }
            this.currentResolution = (int)this.resolutionTextBox.CurrentValue;
            // Computed at the typed resolution; both limit tests use these values, even after the
            // first test has changed currentResolution.
            var pixelWidth = InchToPixel(this.inchWidth, currentResolution);
            var pixelHeight = InchToPixel(this.inchHeight, currentResolution);
            // The inch ratio decides which side is tested against the maximum and which against
            // the minimum, as in CalcImageSizeAndResolutionForOriginal.
            if (this.inchHeight < this.inchWidth)
            {
                if (MaxPixelWidth < PixelCeiling(pixelWidth))
                {
                    currentResolution = ResolutionFloor(MaxPixelWidth, this.inchWidth);
                }
                // Example: 2 x 0.25 in with 300 typed gives a 75 px height, so the resolution
                // becomes ceil(100 / 0.25) = 400 and the pixels 800 x 100.
                if (PixelFloor(pixelHeight) < MinPixelHeight)
                {
                    currentResolution = ResolutionCeiling(MinPixelHeight, this.inchHeight);
                }
            }
            else
            {
                if (MaxPixelHeight < PixelCeiling(pixelHeight))
                {
                    currentResolution = ResolutionFloor(MaxPixelHeight, this.inchHeight);
                }
                if (PixelFloor(pixelWidth) < MinPixelWidth)
                {
                    currentResolution = ResolutionCeiling(MinPixelWidth, this.inchWidth);
                }
            }
            // The box is overwritten so it shows the resolution actually used.
            this.resolutionTextBox.Text = this.currentResolution.ToString();
            this.pixelWidth = (int)this.PixelAdjustDigitsFunc(InchToPixel(this.inchWidth, currentResolution));
            this.pixelHeight = (int)this.PixelAdjustDigitsFunc(InchToPixel(this.inchHeight, currentResolution));
            this.UpdateMinMaxImageSize(this.currentResolution);
            this.UpdateConvertSize(false);
            // cm and inch values are unchanged by a resolution change, so the boxes are rewritten
            // only in pixel mode.
            this.UpdateDisplaySize(this.SelectedUnitType == SizeUnitType.Pixel);
        }

        /// <summary>
        /// Stores the typed width in the field for the selected unit; the unit-specific method
        /// clamps it, applies the aspect ratio if locked and refreshes the other units.
        /// </summary>
        private void ImageWidthChanged()
        {
            var newWidth = this.widthTextBox.CurrentValue;
            switch (this.SelectedUnitType)
            {
                case SizeUnitType.Cm:
                    this.cmWidth = newWidth;
                    this.CmWidthChanged();
                    break;
                case SizeUnitType.Inch:
                    this.inchWidth = newWidth;
                    this.InchWidthChanged();
                    break;
                case SizeUnitType.Pixel:
                    this.pixelWidth = (int)newWidth;
                    this.PixelWidthChanged();
                    break;
            }
            // Runs for every unit, including when none is selected.
            this.UpdateConvertSize(false);
            this.UpdateDisplaySize();
        }

        /// <summary>
        /// Same flow as ImageWidthChanged, for the height.
        /// </summary>
        private void ImageHeightChanged()
        {
            var newHeight = this.heightTextBox.CurrentValue;
            switch (this.SelectedUnitType)
            {
                case SizeUnitType.Cm:
                    this.cmHeight = newHeight;
                    this.CmHeightChanged();
                    break;
                case SizeUnitType.Inch:
                    this.inchHeight = newHeight;
                    this.InchHeightChanged();
                    break;
                case SizeUnitType.Pixel:
                    this.pixelHeight = (int)newHeight;
                    this.PixelHeightChanged();
                    break;
            }
            this.UpdateConvertSize(false);
            this.UpdateDisplaySize();
        }

        /// <summary>
        /// Keeps the width's pixel equivalent within 100 to 9999, then, if the ratio is locked,
        /// derives the height and shrinks or grows both when the height would leave its own range.
        /// Example at 350 dpi: 80 cm is 11024 px, so the width becomes 72.564 cm (9999 px) and with
        /// ratio 0.6667 the height 48.38 cm (6666 px).
        /// </summary>
        private void CmWidthChanged()
        {
            var widthPixel = this.CmToPixel(this.cmWidth, this.currentResolution);
            if (MaxPixelWidth < PixelCeiling(widthPixel))
            {
                this.cmWidth = this.PixelToCm(MaxPixelWidth, this.currentResolution);
            }
            else if (PixelFloor(widthPixel) < MinPixelWidth)
            {
                this.cmWidth = this.PixelToCm(MinPixelWidth, this.currentResolution);
            }
            // Without the lock the height keeps its own value.
            if (this.fixSizeCheckBox.Checked)
            {
                // Height in pixels implied by the clamped width and the original ratio.
                var heightPixel = this.CmToPixel(this.cmWidth, this.currentResolution) * this.AspectRatio;
                if (MaxPixelHeight < PixelCeiling(heightPixel))
                {
                    this.cmHeight = this.PixelToCm(MaxPixelHeight, this.currentResolution);
                    // When the height hits a limit the width is recomputed from it, so the ratio
                    // holds even if the width then leaves the range it was clamped to.
                    this.cmWidth = this.cmHeight / this.AspectRatio;
                }
                else if (PixelFloor(heightPixel) < MinPixelHeight)
                {
                    this.cmHeight = this.PixelToCm(MinPixelHeight, this.currentResolution);
                    this.cmWidth = this.cmHeight / this.AspectRatio;
                }
                else
                {
                    this.cmHeight = this.cmWidth * this.AspectRatio;
                }
            }
            this.RecalcImageSizeForCm();
        }
        /// <summary>
        /// Mirror of CmWidthChanged with the roles swapped: the height is clamped first and the
        /// width follows through division by the ratio.
        /// </summary>
        private void CmHeightChanged()
        {
            var heightPixel = this.CmToPixel(this.cmHeight, this.currentResolution);
            if (MaxPixelHeight < PixelCeiling(heightPixel))
            {
                this.cmHeight = this.PixelToCm(MaxPixelHeight, this.currentResolution);
            }
            else if (PixelFloor(heightPixel) < MinPixelHeight)
            {
                this.cmHeight = this.PixelToCm(MinPixelHeight, this.currentResolution);
            }
            if (this.fixSizeCheckBox.Checked)
            {
                // Width in pixels implied by the clamped height.
                var widthPixel = this.CmToPixel(this.cmHeight, this.currentResolution) / this.AspectRatio;
                if (MaxPixelWidth < PixelCeiling(widthPixel))
                {
                    this.cmWidth = this.PixelToCm(MaxPixelWidth, this.currentResolution);
                    this.cmHeight = this.cmWidth * this.AspectRatio;
                }
                else if (PixelFloor(widthPixel) < MinPixelWidth)
                {
                    this.cmWidth = this.PixelToCm(MinPixelWidth, this.currentResolution);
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
        /// Same flow as CmWidthChanged in inches, where the pixel value is simply inch times dpi.
        /// </summary>
        private void InchWidthChanged()
        {
            var widthPixel = this.InchToPixel(this.inchWidth, this.currentResolution);
            if (MaxPixelWidth < PixelCeiling(widthPixel))
            {
                this.inchWidth = this.PixelToInch(MaxPixelWidth, this.currentResolution);
            }
            else if (PixelFloor(widthPixel) < MinPixelWidth)
            {
                this.inchWidth = this.PixelToInch(MinPixelWidth, this.currentResolution);
            }
            if (this.fixSizeCheckBox.Checked)
            {
                var heightPixel = this.InchToPixel(this.inchWidth, this.currentResolution) * this.AspectRatio;
                if (MaxPixelHeight < PixelCeiling(heightPixel))
                {
                    this.inchHeight = this.PixelToInch(MaxPixelHeight, this.currentResolution);
                    this.inchWidth = this.inchHeight / this.AspectRatio;
                }
                else if (PixelFloor(heightPixel) < MinPixelHeight)
                {
                    this.inchHeight = this.PixelToInch(MinPixelHeight, this.currentResolution);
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
        /// Mirror of InchWidthChanged for the height.
        /// </summary>
        private void InchHeightChanged()
        {
            var heightPixel = this.InchToPixel(this.inchHeight, this.currentResolution);
            if (MaxPixelHeight < PixelCeiling(heightPixel))
            {
                this.inchHeight = this.PixelToInch(MaxPixelHeight, this.currentResolution);
            }
            else if (PixelFloor(heightPixel) < MinPixelHeight)
            {
                this.inchHeight = this.PixelToInch(MinPixelHeight, this.currentResolution);
            }
            if (this.fixSizeCheckBox.Checked)
            {
                var widthPixel = this.InchToPixel(this.inchHeight, this.currentResolution) / this.AspectRatio;
                if (MaxPixelWidth < PixelCeiling(widthPixel))
                {
                    this.inchWidth = this.PixelToInch(MaxPixelWidth, this.currentResolution);
                    this.inchHeight = this.inchWidth * this.AspectRatio;
                }
                else if (PixelFloor(widthPixel) < MinPixelWidth)
                {
                    this.inchWidth = this.PixelToInch(MinPixelWidth, this.currentResolution);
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
        /// No range clamp is applied to the width itself here. With the ratio locked the height
        /// follows, rounded up, and a height beyond 100 to 9999 is pinned with the width
        /// recomputed. Example with ratio 0.25: width 200 gives height 50, so the height becomes
        /// 100 and the width ceil(100 / 0.25) = 400.
        /// </summary>
        private void PixelWidthChanged()
        {
            if (this.fixSizeCheckBox.Checked)
            {
                var heightPixel = this.pixelWidth * this.AspectRatio;
                if (MaxPixelHeight < PixelCeiling(heightPixel))
                {
                    this.pixelHeight = MaxPixelHeight;
                    // Rounding up keeps the width from falling short of what the pinned height
                    // implies, e.g. ceil(9999 / 4) = 2500.
                    this.pixelWidth = (int)PixelCeiling(this.pixelHeight / this.AspectRatio);
                }
                else if (PixelFloor(heightPixel) < MinPixelHeight)
                {
                    this.pixelHeight = MinPixelHeight;
                    this.pixelWidth = (int)PixelCeiling(this.pixelHeight / this.AspectRatio);
                }
                else
                {
                    // Fractional heights are rounded up, unlike the away-from-zero rounding used
                    // when converting from cm or inch.
                    this.pixelHeight = (int)PixelCeiling(heightPixel);
                }
            }
            this.RecalcImageSizeForPixel();
        }
        /// <summary>
        /// Mirror of PixelWidthChanged: the width follows the height through division by the ratio.
        /// </summary>
        private void PixelHeightChanged()
        {
            if (this.fixSizeCheckBox.Checked)
            {
                var widthPixel = this.pixelHeight / this.AspectRatio;
                if (MaxPixelWidth < PixelCeiling(widthPixel))
                {
                    this.pixelWidth = MaxPixelWidth;
                    // The height follows the pinned width, rounded up, e.g. ratio 4 gives 9999 * 4
                    // = 39996 px, which this branch does not clamp again.
                    this.pixelHeight = (int)PixelCeiling(pixelWidth * this.AspectRatio);
                }
                else if (PixelFloor(widthPixel) < MinPixelWidth)
                {
                    this.pixelWidth = MinPixelWidth;
                    this.pixelHeight = (int)PixelCeiling(pixelWidth * this.AspectRatio);
                }
                else
                {
                    this.pixelWidth = (int)PixelCeiling(widthPixel);
                }
            }
            this.RecalcImageSizeForPixel();
        }

        /// <summary>
        /// cm is the source here: whole pixels come from rounding away from zero, and inches follow
        /// by division by 2.54.
        /// </summary>
        private void RecalcImageSizeForCm()
        {
            this.pixelWidth = (int)this.PixelAdjustDigitsFunc(this.CmToPixel(this.cmWidth, this.currentResolution));
            this.pixelHeight = (int)this.PixelAdjustDigitsFunc(this.CmToPixel(this.cmHeight, this.currentResolution));
            this.inchWidth = this.CmToInch(this.cmWidth);
            this.inchHeight = this.CmToInch(this.cmHeight);
        }

        /// <summary>
        /// inch is the source: pixels are inch times dpi, rounded; cm is inch times 2.54.
        /// </summary>
        private void RecalcImageSizeForInch()
        {
            this.pixelWidth = (int)this.PixelAdjustDigitsFunc(this.InchToPixel(this.inchWidth, this.currentResolution));
            this.pixelHeight = (int)this.PixelAdjustDigitsFunc(this.InchToPixel(this.inchHeight, this.currentResolution));
            this.cmWidth = this.InchToCm(this.inchWidth);
            this.cmHeight = this.InchToCm(this.inchHeight);
        }

        /// <summary>
        /// Pixels are the source; cm and inch follow at the current resolution with no rounding.
        /// </summary>
        private void RecalcImageSizeForPixel()
        {
            this.inchWidth = this.PixelToInch(this.pixelWidth, this.currentResolution);
            this.inchHeight = this.PixelToInch(this.pixelHeight, this.currentResolution);
            this.cmWidth = this.PixelToCm(this.pixelWidth, this.currentResolution);
            this.cmHeight = this.PixelToCm(this.pixelHeight, this.currentResolution);
        }


        #endregion DisplayAndCalc

        #region Refer

        private DialogResult ShowRecipeReferDialog()
        {
            return DialogResult.Cancel;
        }

        #endregion Refer

        /// <summary>
        /// Removes the item by its text; HeifFileTypeComboBoxIndex no longer refers to an item
        /// afterwards.
        /// </summary>
        public void RemoveHEIF()
        {
            this.fileTypeComboBox.Items.Remove(Resources.LOCAL1452);
        }
        #endregion Methods
    }
}
