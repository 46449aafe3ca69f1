/*
 * Hosts the settings tab of the tool palette, where the user sees and edits per-image options: the
 * working color space, CRAW size, SDR/HDR processing mode, the marked frame of a RAW movie, and
 * quality-first versus speed-first mode. It also shows app-wide soft-proof options that are kept
 * in Settings.Default. When the controller reports a thumbnail selection or property change,
 * GetPropertyDataFromImage reads each property from the focused image into a
 * PropertiesValidChecker, which holds a value and whether the read succeeded.
 * SetPropertyDataToControls then copies those values into the controls on the UI thread and
 * enables each control group only when its value is valid. In the other direction, user edits
 * arrive through DCF helper events and go back to the controller as EventSetPropertyData requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
    /// <summary>
    /// Base class of ToolPalette Setting
    /// </summary>
    [Browsable(false)]
    public partial class DAPToolPaletteSettingView : DAPToolPaletteView
    {
        #region member variables

        /// <summary>
        /// helper class for colorspace combo box
        /// </summary>
        private DCFComboBoxEditHelper colorSpaceHelper;

        /// <summary>
        /// checker for colorspace
        /// </summary>
        private Dcf.Utility.PropertiesValidChecker<UInt32> colorSpaceChecker = new Dcf.Utility.PropertiesValidChecker<UInt32>();

        /// <summary>
        /// helper class for soft proof
        /// </summary>
        private DCFCheckBoxHelper softProofHelper;

        /// <summary>
        /// helper class for soft proof mode
        /// </summary>
        private DCFRadioButtonHelper softProofModeHelper;

        /// <summary>
        /// helper class for craw
        /// </summary>
        private DCFComboBoxEditHelper cRAWHelper;

        /// <summary>
        /// checker for craw
        /// </summary>
        private Dcf.Utility.PropertiesValidChecker<uint> cRAWChecker = new Dcf.Utility.PropertiesValidChecker<uint>();

        /// <summary>
        /// helper class for process mode
        /// </summary>
        private DCFRadioButtonHelper processModeHelper;

        /// <summary>
        /// whether a radio button is being reverted
        /// </summary>
        private bool isRevertingRadioButton;

        /// <summary>
        /// checker for process mode
        /// </summary>
        private Dcf.Utility.PropertiesValidChecker<uint> processModeChecker = new Dcf.Utility.PropertiesValidChecker<uint>();

        /// <summary>
        /// helper class for marked frame no
        /// </summary>
        private DCFSliderHelper markedFrameNoHelper;

        /// <summary>
        /// checker for marked frame no
        /// </summary>
        private Dcf.Utility.PropertiesValidChecker<Int32> markedFrameNoChecker = new Dcf.Utility.PropertiesValidChecker<Int32>();

        /// <summary>
        /// checker for marked frame no max
        /// </summary>
        private Dcf.Utility.PropertiesValidChecker<Int32> markedFrameNoMaxChecker = new Dcf.Utility.PropertiesValidChecker<Int32>();

        /// <summary>
        /// helper class for speed first mode
        /// </summary>
        private DCFRadioButtonHelper speedFirstModeHelper;

        /// <summary>
        /// checker for speed first mode
        /// </summary>
        private Dcf.Utility.PropertiesValidChecker<Int32> speedFirstModeChecker = new Dcf.Utility.PropertiesValidChecker<Int32>();

        /// <summary>
        /// true if thumbnail file type is heif.
        /// </summary>
        private bool isHeifFile = false;
        #endregion

        #region public Property
        /// <summary>
        /// colorspace index
        /// </summary>
        [Browsable(false)]
        public DAPColorSpaceIndex ColorSpaceIndex
        {
            // The cast assumes the combo box items are in the same order as the DAPColorSpaceIndex
            // values; with no selection, SelectedIndex is -1, and that is what gets cast.
            get { return (DAPColorSpaceIndex)this.colorSpaceComboBox.SelectedIndex; }
            set
            {
                // Writing only on a real change keeps PropertyChanged from firing when the caller
                // re-applies the current index.
                if ((int)value != this.colorSpaceComboBox.SelectedIndex)
                {
                    this.colorSpaceComboBox.SelectedIndex = (int)value;
                    // Raised after the index is written, so listeners that read ColorSpaceIndex
                    // already see the new value.
                    this.OnColorSpacePropertyChanged();
                }
            }
        }

        /// <summary>
        /// CRAW index
        /// </summary>
        [Browsable(false)]
        public DAPCRAWIndex CRAWIndex
        {
            // Like ColorSpaceIndex, this relies on the CRAW combo items matching DAPCRAWIndex
            // order, and it yields -1 cast to the enum when nothing is selected.
            get { return (DAPCRAWIndex)this.cRAWComboBox.SelectedIndex; }
            set
            {
                // PropertyChanged fires only when the index actually changes.
                if ((int)value != this.cRAWComboBox.SelectedIndex)
                {
                    this.cRAWComboBox.SelectedIndex = (int)value;
                    this.OnCRAWPropertyChanged();
                }
            }
        }

        /// <summary>
        /// ProcessMode index
        /// </summary>
        [Browsable(false)]
        public DAPProcessModeIndex ProcessModeIndex
        {
            get
            {
                // Only sdrRadioButton is read, so any state in which SDR is unchecked is reported
                // as HDR.
                return this.sdrRadioButton.Checked ? DAPProcessModeIndex.SDR : DAPProcessModeIndex.HDR;
            }
            set
            {
                // Change process mode SDR to HDR
                if (this.sdrRadioButton.Checked && value == DAPProcessModeIndex.HDR)
                {
                    // Both buttons are set explicitly before PropertyChanged is raised, so
                    // listeners never see both checked.
                    this.sdrRadioButton.Checked = false;
                    this.hdrRadioButton.Checked = true;
                    this.OnProcessModePropertyChanged();
                }

                // Change process mode HDR to SDR
                if (this.sdrRadioButton.Checked == false && value == DAPProcessModeIndex.SDR)
                {
                    // Only one of the two blocks can run, because each one requires the opposite
                    // current state and a matching target value; setting the mode the view already
                    // shows does nothing.
                    this.sdrRadioButton.Checked = true;
                    this.hdrRadioButton.Checked = false;
                    this.OnProcessModePropertyChanged();
                }
            }
        }

        /// <summary>
        /// MakrkedFrameNo
        /// </summary>
        [Browsable(false)]
        public int MarkedFrameNo
        {
            // The value is the trackbar position, which GetPropertyDataFromImage and
            // SetPropertyDataToControls keep equal to the movie's currentIndex.
            get { return this.markedFrameNoTrackBar.Value; }
            set
            {
                // An equal value returns early, so re-setting the current frame raises no
                // PropertyChanged.
                if (this.markedFrameNoTrackBar.Value == value)
                {
                    return;
                }

                // The trackbar's own Minimum/Maximum apply here; Maximum is set to the last frame
                // index in SetPropertyDataToControls before values are pushed.
                this.markedFrameNoTrackBar.Value = value;
                this.OnMarkedFrameNoPropertyChanged();
            }
        }

        /// <summary>
        /// isspeedfirstmode
        /// </summary>
        [Browsable(false)]
        public bool IsSpeedFirstMode
        {
            // The value comes from the speed-first button alone.
            get { return this.speedFirstRadioButton.Checked; }
            set
            {
                // Returns early only when the two buttons already agree with the requested mode,
                // for example value true with speed checked and quality unchecked.
                if (this.qualityFirstRadioButton.Checked != value && this.speedFirstRadioButton.Checked == value)
                {
                    return;
                }

                // Only speedFirstRadioButton is written; the quality button is left to the radio
                // group and its helper.
                this.speedFirstRadioButton.Checked = value;
                this.OnIsSpeedFirstModePropertyChanged();
            }
        }
        #endregion

        #region member variables for EnableInvisibleControl
        /// <summary>
        /// member variable for colorspace controls
        /// </summary>
        private Control[] colorSpaceControls;

        /// <summary>
        /// member variable for craw controls
        /// </summary>
        private Control[] cRAWControls;

        /// <summary>
        /// member variable for process mode controls
        /// </summary>
        private Control[] processModeControls;

        /// <summary>
        /// member variable for marked frame no controls
        /// </summary>
        private Control[] markedFrameNoControls;

        /// <summary>
        /// member variable for speed first mode controls
        /// </summary>
        private Control[] speedFirstModeControls;

        /// <summary>
        /// Gets minimum height to display Control
        /// </summary>
        public override int DispMinHeight
        {
            // It need through last top coordinates of item always ，
            // because.it isn't disign of scroll
            get
            {
                // The tab does not scroll, so its minimum height is the top of the hidden
                // bottomPanel placed below the last item, which is 465 in the designer layout.
                return this.bottomPanel.Top;
            }
        }

        /// <summary>
        /// Whether user is editting userinput control
        /// </summary>
        protected override bool IsEditing
        {
            // This view never reports an edit in progress to the base class.
            get { return false; }
        }
        #endregion

        #region constructors

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="mainController"> main controller </param>
        /// <param name="name"> class name </param>
        public DAPToolPaletteSettingView(DAPController mainController, string name)
            : base(mainController, name, JalletorToolPaletteTabID.SETTINGS)
        {
            // Must run first, because every step below touches the designer-created controls.
            this.InitializeComponent();

            // In a 32-bit process the processing-mode and movie-frame controls are hidden, while
            // their panels and separators stay in the layout.
            if (JALLETORUtility.Is32BitProcess())
            {
                //// ProcessingMode Label
                this.processingModeLabel.Visible = false;
                //// ProcessingMode Panel
                this.processingModePanel.Visible = false;
                //// MarkedFrameNo Goup
                this.markedFrameNoGroupBox.Visible = false;
                //// MarkedFrameNo Label
                this.markedFrameNoLabel.Visible = false;
                //// MarkedFrameNo TrackBar
                this.markedFrameNoTrackBar.Visible = false;
                //// MoveToPreviousFrame Button
                this.moveToPreviousFrameButton.Visible = false;
                //// MoveToNextFrame Button
                this.moveToNextFrameButton.Visible = false;
                //// FrameNo Label
                this.frameNoLabel.Visible = false;
            }

            // The default height uses the same anchor as DispMinHeight, so both match the designer
            // layout.
            this.DefaultViewHeight = this.bottomPanel.Top;

            // Styling, text and tooltips are set before the helpers are created, so the helpers
            // wrap controls that are already fully configured.
            this.SetBackColor();
            this.SetControlText();
            this.SetToolTip();

            // This subscribes to controller notifications; RemoveNotifyEventHadler in Dispose
            // undoes exactly these four subscriptions.
            this.AddNotifyEventHadler();
            // The helpers have to exist before CreateEnableControls, before the
            // SetDefaultIndex/SetDefaultValue calls below, and before NotifyColorProfileChanged,
            // which uses softProofHelper and softProofModeHelper.
            this.InitControlHelper();
            // Builds the control groups that NotifyThumbnailSelectChangedSubAction and
            // SetPropertyDataToControls enable and disable together.
            this.CreateEnableControls();

            // Set ComboBox Item
            DAPComboBoxUtility.InitializeColorSpaceComboBoxData(ref this.colorSpaceComboBox);
            // The items are filled first so the helper's default index points at an existing
            // entry.
            this.colorSpaceHelper.SetDefaultIndex();
            DAPComboBoxUtility.InitializeCRAWComboBoxData(ref this.cRAWComboBox);
            // Same order for CRAW: items first, then the default selection.
            this.cRAWHelper.SetDefaultIndex();

            // The profile button gets its 20-pixel bitmap styling here, because the designer left
            // all of its images null.
            DAPImageUtility.SetBitmapImage20(ref this.colorProfileSettingButton);
            // The text box is read-only, so it is given the edit background and the label's
            // foreground color to look like the other fields.
            this.profileTextBox.BackColor = JALLETORConst.TextEditBackground;
            this.profileTextBox.ForeColor = this.profileLabel.ForeColor;

            // Initialize by default value
            this.NotifyColorProfileChanged(
                Settings.Default.EnableSoftProof,
                Settings.Default.SoftProofMode,
                Settings.Default.SettingDlgPrintProfileFile,
                Settings.Default.SettingDlgCMYKProfileFile);
            // Each radio or slider helper starts at its default so the view shows a defined state
            // before any image is loaded.
            this.processModeHelper.SetDefaultValue();

            this.markedFrameNoHelper.SetDefaultValue();

            this.speedFirstModeHelper.SetDefaultValue();
            // The tooltip shows the full profile name, which may be longer than the text box can
            // display.
            DAPToolTipManager.Instance.SetToolTip(this.profileTextBox, this.profileTextBox.Text);
        }

        /// <summary>
        /// ClearColorSpace ButtonClick Event
        /// </summary>
        /// <param name="sender">event owner</param>
        /// <param name="e">thisinstance</param>
        private void ClearColorSpace_Click(object sender, EventArgs e)
        {
            // Execution revert
            this.RevertRecipeItems(new uint[] { (uint)JALLETORPropertyInformationID.CAN_OPTIONAL_WORK_COLORSPACE });
        }

        /// <summary>
        /// MoveToPreviousFrame Button Click Event
        /// </summary>
        /// <param name="sender">event owner</param>
        /// <param name="e">thisinstance</param>
        private void moveToPreviousFrameButton_Click(object sender, EventArgs e)
        {
            uint propID;
            uint retVal;
            // Frame stepping works only on the focused image; with no focus the click does
            // nothing.
            DSFImage currentImage = this.thumbnailIdValidator.GetFocusImage();
            if (currentImage == null)
            {
                return;
            }

            propID = (uint)JALLETORPropertyInformationID.CAN_MOVIE_INDEX;
            JalletorRawMovieInfo movieInfo = new JalletorRawMovieInfo();

            // The whole movie info is read back so that only currentIndex changes and the other
            // fields, such as frameCount, are sent back unchanged.
            retVal = currentImage.GetPropertyDataWithID(propID, out movieInfo);
            if (!IsOK(retVal))
            {
                return;
            }

            // The first frame is index 0, so stepping back stops there.
            if (movieInfo.currentIndex <= 0)
            {
                return;
            }

            // Example: currentIndex 3 becomes 2, and the controller is asked to apply the whole
            // struct.
            movieInfo.currentIndex--;
            // The UI is not updated here; the trackbar and label follow once the property change
            // comes back through the notifications.
            this.mainController.EventSetPropertyData.Request(propID, movieInfo);
        }

        /// <summary>
        /// MoveToNextFrame Button Click Event
        /// </summary>
        /// <param name="sender">event owner</param>
        /// <param name="e">thisinstance</param>
        private void moveToNextFrameButton_Click(object sender, EventArgs e)
        {
            uint propID;
            uint retVal;
            // Same flow as stepping back, but forward.
            DSFImage currentImage = this.thumbnailIdValidator.GetFocusImage();
            if (currentImage == null)
            {
                return;
            }

            propID = (uint)JALLETORPropertyInformationID.CAN_MOVIE_INDEX;
            JalletorRawMovieInfo movieInfo = new JalletorRawMovieInfo();

            // A failed read leaves the button without effect.
            retVal = currentImage.GetPropertyDataWithID(propID, out movieInfo);
            if (!IsOK(retVal))
            {
                return;
            }

            // The last valid index is frameCount - 1; for example, with 10 frames a currentIndex
            // of 9 returns, and 8 advances to 9.
            if ((movieInfo.frameCount - 1) <= movieInfo.currentIndex)
            {
                return;
            }

            // Only the index changes; the rest of the read-back struct is passed on as it was.
            movieInfo.currentIndex++;
            this.mainController.EventSetPropertyData.Request(propID, movieInfo);
        }

        /// <summary>
        /// ComboBox IndexChanged
        /// </summary>
        /// <param name="sender">event owner</param>
        /// <param name="e">EventArgs</param>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combo helpers share this handler, so the sender decides which property ID is
            // written.
            UInt32 propertyID = 0;
            UInt32 itemID = 0;

            // Color Space
            if (ReferenceEquals(sender, this.colorSpaceComboBox))
            {
                propertyID = (uint)JALLETORPropertyInformationID.CAN_OPTIONAL_WORK_COLORSPACE;
                // Each item carries the property value in Data, so the value sent is the item's
                // data, not its list position.
                itemID = (this.colorSpaceComboBox.SelectedItem as DAPComboBoxUintItem).Data;
            }

            // CRAW
            if (ReferenceEquals(sender, this.cRAWComboBox))
            {
                propertyID = (uint)JALLETORPropertyInformationID.CAN_OPTIONAL_CRAW_SIZE;
                itemID = (this.cRAWComboBox.SelectedItem as DAPComboBoxUintItem).Data;
            }

            // One request per selection change; the combo itself already shows the new choice.
            this.mainController.EventSetPropertyData.Request(propertyID, itemID);
        }

        /// <summary>
        /// TrackBar ValueChanged
        /// </summary>
        /// <param name="sender">event owner</param>
        /// <param name="e">DAPTrackBarEventArgs</param>
        private void trackBar_ValueChanged(object sender, DCFSliderHelperEventArgs e)
        {
            // Only the marked-frame trackbar is wired to this handler; other senders are ignored.
            if (ReferenceEquals(sender, this.markedFrameNoTrackBar))
            {
                uint propID;
                uint retVal;
                DSFImage currentImage = this.thumbnailIdValidator.GetFocusImage();
                if (currentImage == null)
                {
                    return;
                }

                propID = (uint)JALLETORPropertyInformationID.CAN_MOVIE_INDEX;
                JalletorRawMovieInfo movieInfo = new JalletorRawMovieInfo();

                // The current movie info is fetched so the request keeps the fields that the
                // trackbar does not own.
                retVal = currentImage.GetPropertyDataWithID(propID, out movieInfo);
                if (!IsOK(retVal))
                {
                    return;
                }

                // The new index is the trackbar's value, so the slider range (0 to frameCount - 1)
                // limits what can be sent.
                movieInfo.currentIndex = (uint)this.MarkedFrameNo;
                // e.IsChanging is passed along, so the controller can tell an ongoing drag from a
                // finished change.
                this.mainController.EventSetPropertyData.Request(propID, movieInfo, e.IsChanging);
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Set control text
        /// </summary>
        private void SetControlText()
        {
            // The Tag holds the view's name, so code that identifies palette views by Tag can find
            // this one.
            this.Tag = this.Name;

            // Localized resource strings replace the asterisk placeholder texts set in the
            // designer.
            this.colorSpaceLabel.Text = DAPStrings.Properties.Resources.LOCAL1000;
            this.enableSoftProofCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1072;
            this.profileLabel.Text = DAPStrings.Properties.Resources.LOCAL1075_C;
            this.colorProfileSettingButton.Text = DAPStrings.Properties.Resources.LOCAL1079_E;
            this.usePrinterProfileRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1073;
            this.useCMYKProfileRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1074;
            this.cRAWLabel.Text = DAPStrings.Properties.Resources.LOCAL1399;
            this.processingModeLabel.Text = DAPStrings.Properties.Resources.LOCAL1441;
            this.sdrRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1442;
            this.hdrRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1443;
            this.markedFrameNoLabel.Text = DAPStrings.Properties.Resources.LOCAL1526;
            this.speedFirstModeLabel.Text = DAPStrings.Properties.Resources.LOCAL1640;
            this.qualityFirstRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1732;
            this.speedFirstRadioButton.Text = DAPStrings.Properties.Resources.LOCAL1655;
        }

        /// <summary>
        /// SetToolTip
        /// </summary>
        private void SetToolTip()
        {
            //// ClearColorSpaceButton
            DAPToolTipManager.Instance.SetToolTip(this.clearColorSpaceButton, DAPStrings.Properties.Resources.LOCAL1053);
            //// MoveToPreviousFrameButton
            DAPToolTipManager.Instance.SetToolTip(this.moveToPreviousFrameButton, DAPStrings.Properties.Resources.LOCAL1527);
            //// MoveToNextFrameButton
            DAPToolTipManager.Instance.SetToolTip(this.moveToNextFrameButton, DAPStrings.Properties.Resources.LOCAL1528);
        }

        /// <summary>
        /// Returns whether HDR Process is selected
        /// </summary>
        /// <returns>True when HDR is set, otherwise false.</returns>
        public bool IsHDRProcessMode()
        {
            // Defaults to SDR (false) when the HDR button does not exist, for example after
            // disposal has cleared the field.
            bool isHDR = false;
            if (this.hdrRadioButton != null)
            {
                isHDR = this.hdrRadioButton.Checked;
            }

            return isHDR;
        }

        /// <summary>
        /// set event handler
        /// </summary>
        private void AddNotifyEventHadler()
        {
            // Selection, readiness and property-change notifications all lead into the base
            // class's apply-property path; the color profile event leads straight to
            // NotifyColorProfileChanged.
            this.mainController.EventThumbnailSelectChanged.Notify +=
                this.NotifyThumbnailSelectChanged;
            this.mainController.NotifyReadyPropertyThumbnail +=
                this.NotifyReadyPropertyThumbnail;
            this.mainController.NotifyPropertyChangedThumbnail +=
                this.NotifyPropertyChangedThumbnail;
            this.mainController.EventColorProfileChanged.Notify +=
                this.NotifyColorProfileChanged;
        }

        /// <summary>
        /// remove event handler
        /// </summary>
        private void RemoveNotifyEventHadler()
        {
            // Mirrors AddNotifyEventHadler one for one, so the controller stops calling into this
            // view after it is disposed.
            this.mainController.EventThumbnailSelectChanged.Notify -=
                this.NotifyThumbnailSelectChanged;
            this.mainController.NotifyReadyPropertyThumbnail -=
                this.NotifyReadyPropertyThumbnail;
            this.mainController.NotifyPropertyChangedThumbnail -=
                this.NotifyPropertyChangedThumbnail;
            this.mainController.EventColorProfileChanged.Notify -=
                this.NotifyColorProfileChanged;
        }

        /// <summary>
        /// sub action of selected thumbnail changed
        /// </summary>
        /// <param name="image">focus image</param>
        /// <param name="images">selected image list</param>
        protected override void NotifyThumbnailSelectChangedSubAction(DSFImage image, DSFImage[] images)
        {
            // EnableControl Disable
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.colorSpaceControls);
            // Every group is disabled until fresh data arrives; SetPropertyDataToControls turns
            // each one back on only if its checker is valid.
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.cRAWControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.processModeControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.markedFrameNoControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.speedFirstModeControls);
        }

        /// <summary>
        /// whether action is needed when tha thumbnail is selected
        /// </summary>
        protected override bool NotifyThumbnailSelectChangedNeedApplyProperty
        {
            // Returning true makes the base class reload property data after a thumbnail selection
            // change.
            get { return true; }
        }

        /// <summary>
        /// whether action is needed when the driver status is changed
        /// </summary>
        protected override bool NotifyReadyPropertyThumbnailNeedApplyProperty
        {
            // A thumbnail becoming ready also triggers a property reload.
            get { return true; }
        }

        /// <summary>
        /// whether action is needed when the property is changed
        /// </summary>
        protected override bool NotifyPropertyChangedThumbnailNeedApplyProperty
        {
            // Any property change on a thumbnail triggers a reload, so frame stepping and mode
            // changes made elsewhere show up here too.
            get { return true; }
        }

        /// <summary>
        /// receiver of notification colorprofile is changed
        /// </summary>
        /// <param name="arg1">IsEnableSoftProof</param>
        /// <param name="arg2">SoftProofMode</param>
        /// <param name="arg3">PrinterProfile</param>
        /// <param name="arg4">CMUKProfile</param>
        private void NotifyColorProfileChanged(bool arg1, DAPSoftProofMode arg2, string arg3, string arg4)
        {
            // Initialize SoftProof
            this.softProofHelper.SetValue(arg1, false);
            // The radio list is ordered printer, then CMYK, so CMYK simulation maps to index 1 and
            // every other mode maps to 0.
            this.softProofModeHelper.SetValue(arg2 == DAPSoftProofMode.CMYKSimulationProfile ? 1 : 0);

            // If neither radio button is checked, the text box ends up empty.
            string profileString = string.Empty;

            // The choice is made after the radio buttons have been updated above, so the displayed
            // profile follows the new mode.
            if (this.usePrinterProfileRadioButton.Checked)
            {
                profileString = DAPComboBoxUtility.GetPrintProfileString(arg3);
            }
            else if (this.useCMYKProfileRadioButton.Checked)
            {
                profileString = DAPComboBoxUtility.GetCMYKProfileString(arg4);
            }

            // Display Profile Name
            this.profileTextBox.Text = profileString;
            // The old tooltip is removed before a new one is set, so the tooltip always shows the
            // current profile name.
            DAPToolTipManager.Instance.RemoveToolTip(this.profileTextBox);
            DAPToolTipManager.Instance.SetToolTip(this.profileTextBox, this.profileTextBox.Text);
        }

        /// <summary>
        /// Initialize Controls helper
        /// </summary>
        private void InitControlHelper()
        {
            // Combo helper IndexChanged events, rather than raw SelectedIndexChanged, drive
            // comboBox_SelectedIndexChanged.
            this.colorSpaceHelper = new DCFComboBoxEditHelper(this.colorSpaceComboBox);
            this.colorSpaceHelper.IndexChanged += this.comboBox_SelectedIndexChanged;
            // The soft-proof check box starts unchecked in the helper; the constructor then
            // applies the saved setting through NotifyColorProfileChanged.
            this.softProofHelper = new DCFCheckBoxHelper(this.enableSoftProofCheckBox, false);
            this.softProofHelper.CheckChanged += this.softProofHelper_CheckChanged;
            // List order defines the helper's values: printer profile is 0 and CMYK is 1, matching
            // NotifyColorProfileChanged.
            this.softProofModeHelper = new DCFRadioButtonHelper(
                new List<RadioButton>() { this.usePrinterProfileRadioButton, this.useCMYKProfileRadioButton },
                this.usePrinterProfileRadioButton,
                0);
            this.softProofModeHelper.ValueChanged += this.softProofModeHelper_ValueChanged;
            this.cRAWHelper = new DCFComboBoxEditHelper(this.cRAWComboBox);
            this.cRAWHelper.IndexChanged += this.comboBox_SelectedIndexChanged;

            // Process Mode
            this.processModeHelper = new DCFRadioButtonHelper(new List<RadioButton>() { this.sdrRadioButton, this.hdrRadioButton }, this.sdrRadioButton, 0);
            // The SDR button is listed first, so helper value 0 is SDR and 1 is HDR, the same
            // encoding as the CAN_HDR_IMAGE value.
            this.processModeHelper.ValueChanged += this.processModeHelper_ValueChanged;

            // Marked Frame No
            this.markedFrameNoHelper = new DCFSliderHelper(this.markedFrameNoTrackBar, this.markedFrameNoTrackBar);
            // The trackbar is passed as both helper arguments, and its ValueChanged events lead to
            // trackBar_ValueChanged.
            this.markedFrameNoHelper.ValueChanged += this.trackBar_ValueChanged;


            // Speed First Mode
            this.speedFirstModeHelper = new DCFRadioButtonHelper(new List<RadioButton>() { this.qualityFirstRadioButton, this.speedFirstRadioButton }, this.qualityFirstRadioButton, 0);
            // Quality-first is value 0 and speed-first is 1, matching the 0/1 stored in
            // speedFirstModeChecker.
            this.speedFirstModeHelper.ValueChanged += this.speedFirstModeHelder_ValueChanged;
          }

        /// <summary>
        /// Create disable target controls.
        /// </summary>
        private void CreateEnableControls()
        {
            // The clear button is grouped with its combo so both are enabled or disabled together.
            this.colorSpaceControls = new Control[]
            {
               this.clearColorSpaceButton,
               this.colorSpaceComboBox
            };

            this.cRAWControls = new Control[]
            {
                this.cRAWComboBox
            };

            this.processModeControls = new Control[]
            {
                this.processingModePanel
            };

            // The trackbar and both step buttons form one group; the labels are not included and
            // stay enabled.
            this.markedFrameNoControls = new Control[]
            {
                this.markedFrameNoTrackBar,
                this.moveToPreviousFrameButton,
                this.moveToNextFrameButton
            };

            this.speedFirstModeControls = new Control[]
            {
                this.qualityFirstRadioButton,
                this.speedFirstRadioButton
            };
        }

        /// <summary>
        /// Get Property Data From DSFImage
        /// </summary>
        /// <param name="image">DSFImage</param>
        protected override void GetPropertyDataFromImage(DSFImage image)
        {
            // With no image nothing is read, and the controls keep whatever they showed before.
            if (image == null)
            {
                return;
            }

            uint propID;
            uint retVal;

            // Get HDR processmode
            uint? hdrMode = image.HDRProcessMode;
            // An HDR process mode of 1 counts as enabled; a missing value counts as disabled.
            bool isEnablePerfect = hdrMode.HasValue ? hdrMode.Value == 1 : false;

            // Get CipFile
            bool IsCipFile = image.IsCipFile;

            // Color Space
            UInt32 workColorSpace;
            // Each section follows the same pattern: read by property ID, then store the value
            // along with whether the read succeeded.
            propID = (uint)JALLETORPropertyInformationID.CAN_OPTIONAL_WORK_COLORSPACE;
            retVal = image.GetPropertyDataWithID(propID, out workColorSpace);
            // The checker keeps the value even when the read failed; only IsValid tells the
            // controls whether to trust it.
            this.colorSpaceChecker.Set(workColorSpace, IsOK(retVal));

            // CRAW
            UInt32 cRAWPixel;
            propID = (uint)JALLETORPropertyInformationID.CAN_OPTIONAL_CRAW_SIZE;
            retVal = image.GetPropertyDataWithID(propID, out cRAWPixel);

            // CR3Flag
            bool isCr3File = false;
            propID = (uint)JALLETORPropertyInformationID.CAN_DETAIL_SPEED_FIRST;
            // The CR3 flag comes from the CAN_DETAIL_SPEED_FIRST property, the same ID that is
            // read again below for speed-first mode.
            var retCr3Val = image.GetPropertyDataWithID(propID, out isCr3File);
            var isCr3FormatFile = IsOK(retCr3Val) && isCr3File;

            // CRAW is editable only when its read succeeds and the image has no enabled HDR mode,
            // is not a Cip file, and does not report the CR3 flag.
            this.cRAWChecker.Set(cRAWPixel, IsOK(retVal) && !isEnablePerfect && !IsCipFile && !isCr3FormatFile);

            // Process Mode
            UInt32 processMode;
            propID = (uint)JALLETORPropertyInformationID.CAN_HDR_IMAGE;
            // The process mode value read here becomes 1 for HDR and 0 otherwise in
            // SetPropertyDataToControls.
            retVal = image.GetPropertyDataWithID(propID, out processMode);
            this.processModeChecker.Set(processMode, IsOK(retVal));

            // HeifFile
            isHeifFile = false;
            // HEIF is detected by comparing the file type text with a localized resource string; a
            // match later disables the process-mode controls.
            if (image.GetFileTypeString() == DAPStrings.Properties.Resources.LOCAL1451)
            {
                isHeifFile = true;
            }

            // Marked Frame No
            JalletorRawMovieInfo movieInfo = new JalletorRawMovieInfo();
            propID = (uint)JALLETORPropertyInformationID.CAN_MOVIE_INDEX;
            retVal = image.GetPropertyDataWithID(propID, out movieInfo);
            int maxCurrentIndex;
            // When the read returns 83, both frame checkers keep their earlier contents.
            if (retVal != 83u)
            {
                maxCurrentIndex = 0;
                // Example: a movie with 120 frames gives a maximum index of 119; a failed read or
                // zero frames gives 0.
                if (IsOK(retVal) && 0u < movieInfo.frameCount)
                {
                    maxCurrentIndex = (int)movieInfo.frameCount - 1;
                }

                // Both frame checkers share the read status, so the value and the maximum are
                // always valid together.
                this.markedFrameNoChecker.Set((Int32)movieInfo.currentIndex, IsOK(retVal));
                this.markedFrameNoMaxChecker.Set(maxCurrentIndex, IsOK(retVal));
            }

            // Speed First Mode
            bool isSpeedFirstMode = false;
            propID = (uint)JALLETORPropertyInformationID.CAN_DETAIL_SPEED_FIRST;
            retVal = image.GetPropertyDataWithID(propID, out isSpeedFirstMode);
            // The boolean is stored as 1 or 0 to fit the integer checker.
            this.speedFirstModeChecker.Set(isSpeedFirstMode ? 1 : 0, IsOK(retVal));

            // Pushing the data to the controls is the last step, so every checker has been filled
            // before any control is updated.
            this.SetPropertyDataToControls();
        }

        /// <summary>
        /// Set DSFImage Data on the control
        /// </summary>
        protected override void SetPropertyDataToControls()
        {
            // BeginInvoke queues the update on the control's UI thread and returns without
            // waiting, so the controls change after this method returns.
            this.BeginInvoke(new System.Action(() =>
            {
                // Process Mode
                int processModeValue = this.processModeChecker.Value == 1u ? 1 : 0;
                // Process mode is applied first because the color-space enable rule below depends
                // on processModeValue.
                this.processModeHelper.SetValue(processModeValue);
                this.OnProcessModePropertyChanged();
                // The processing-mode panel stays disabled for HEIF files, even when the property
                // read succeeded.
                DAPControlDisableInvisibleManager.SetControlEnable(
                    this.processModeChecker.IsValid && !this.isHeifFile, processModeControls);

                // Color Space
                this.colorSpaceHelper.SetIndex(DAPComboBoxUtility.GetComboBoxItemIDIndex(this.colorSpaceComboBox, this.colorSpaceChecker.Value));
                this.OnColorSpacePropertyChanged();
                // Color space is editable only when its read succeeded and SDR is active; HDR
                // (value 1) disables it.
                DAPControlDisableInvisibleManager.SetControlEnable(
                    this.colorSpaceChecker.IsValid && (processModeValue == 0), this.colorSpaceControls);


                // CRAW
                this.cRAWHelper.SetIndex(DAPComboBoxUtility.GetComboBoxItemIDIndex(this.cRAWComboBox, this.cRAWChecker.Value));
                this.OnCRAWPropertyChanged();
                // The CRAW enable rule was already decided in GetPropertyDataFromImage, which
                // folds the HDR, Cip and CR3 conditions into IsValid.
                DAPControlDisableInvisibleManager.SetControlEnable(this.cRAWChecker.IsValid, this.cRAWControls);

                // Marked Frame No
                DSFImage[] images = this.mainController.EventGetApplyTargetImageList.Request(
                    isNormalRecipePropChange: true,
                    isAdvancedRecipePropChange: true,
                    isUserInterfacePropChange: true
                );
                // Frame selection is offered only when exactly one image is an apply target, so a
                // multi-selection never steps the frames of several movies at once.
                bool valid = this.markedFrameNoChecker.IsValid && images != null && images.Length == 1;

                // Maximum is set before the value so the new index fits the range; example: 120
                // frames gives Maximum 119 and index 5 then fits.
                this.markedFrameNoTrackBar.Maximum = valid ? this.markedFrameNoMaxChecker.Value ?? 0 : 0;
                this.frameNoLabel.Text = string.Format("{0}", valid ? this.markedFrameNoChecker.Value ?? 0 : 0);
                // When not valid the helper gets null instead of a number, which clears the slider
                // value.
                this.markedFrameNoHelper.SetValue(valid ? this.markedFrameNoChecker.Value : (int?)null);
                this.OnMarkedFrameNoPropertyChanged();
                // The trackbar and step buttons follow the same valid flag as the range and label.
                DAPControlDisableInvisibleManager.SetControlEnable(valid, this.markedFrameNoControls);

                // Speed First Mode
                this.speedFirstModeHelper.SetValue(this.speedFirstModeChecker.Value == 1 ? 1 : 0);
                this.OnIsSpeedFirstModePropertyChanged();
                // The speed-first radios are enabled only if CAN_DETAIL_SPEED_FIRST could be read.
                DAPControlDisableInvisibleManager.SetControlEnable(
                    this.speedFirstModeChecker.IsValid, this.speedFirstModeControls);
            }));
        }

        /// <summary>
        /// Clear the setting information data 
        /// </summary>
        protected override void ClearPropertyItems()
        {
            // Control repainting is held until EndStopControlUpdate, so the reset items change
            // together on screen.
            DAPControlUtility.BeginStopControlUpdate(this);

            // Color Space
            this.colorSpaceHelper.SetDefaultIndex();
            // CRAW
            this.cRAWHelper.SetDefaultIndex();
            // Marked Frame No
            this.markedFrameNoHelper.SetDefaultValue();
            // With Maximum 0 and the label at "0", an empty selection shows no frame range.
            this.markedFrameNoTrackBar.Maximum = 0;
            this.frameNoLabel.Text = "0";

            // Speed First Mode
            this.speedFirstModeHelper.SetDefaultValue();

            // Process mode is not reset here and keeps its last value.
            DAPControlUtility.EndStopControlUpdate(this, true);
            // PropertyChanged is raised after updates resume, for color space, marked frame and
            // speed-first mode only.
            this.OnColorSpacePropertyChanged();
            this.OnMarkedFrameNoPropertyChanged();
            this.OnIsSpeedFirstModePropertyChanged();
        }

        /// <summary>
        /// Call OnPropertyChanged for ColorSpace.
        /// </summary>
        private void OnColorSpacePropertyChanged()
        {
            // The member name is taken from a lambda instead of a string literal, so renaming the
            // property keeps the notification name in step.
            this.OnPropertyChanged(this.GetMemberName(view => view.ColorSpaceIndex));
        }

        /// <summary>
        /// Call OnPropertyChanged for CRAW.
        /// </summary>
        private void OnCRAWPropertyChanged()
        {
            this.OnPropertyChanged(this.GetMemberName(view => view.CRAWIndex));
        }

        /// <summary>
        /// Call OnPropertyChanged for ProcessMode.
        /// </summary>
        private void OnProcessModePropertyChanged()
        {
            this.OnPropertyChanged(this.GetMemberName(view => view.ProcessModeIndex));
        }

        /// <summary>
        /// Call OnPropertyChanged for Marked Frame No.
        /// </summary>
        private void OnMarkedFrameNoPropertyChanged()
        {
            this.OnPropertyChanged(this.GetMemberName(view => view.MarkedFrameNo));
        }

        /// <summary>
        /// Call OnPropertyChanged for Speed First Mode
        /// </summary>
        private void OnIsSpeedFirstModePropertyChanged()
        {
            this.OnPropertyChanged(this.GetMemberName(view => view.IsSpeedFirstMode));
        }

        /// <summary>
        /// colorProfileSettingButton Click Event
        /// </summary>
        /// <param name="sender">event owner</param>
        /// <param name="e">EventArgs</param>
        private void colorProfileSettingButton_Click(object sender, EventArgs e)
        {
            // The settings dialog opens modally on the color management tab; the using block
            // disposes it once ShowDialog returns.
            using (DAPSettingsDlgEx dlg = new DAPSettingsDlgEx(this.mainController, DAPConst.SettingDialogColorManagementTabIndex))
            {
                // The dialog is asked to put focus on the print profile field.
                dlg.FocusPrintColorProfile = true;  // Place cursor on [Print profile:]
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// SoftProof CheckBox CheckChanged Event
        /// </summary>
        /// <param name="sender">event owner</param>
        /// <param name="e">EventArgs</param>
        private void softProofHelper_CheckChanged(object sender, DCFCheckBoxHelperEventArgs e)
        {
            // Get ColorSpace
            Settings.Default.EnableSoftProof = this.enableSoftProofCheckBox.Checked;
            // The new value is saved before the request, because the request reads its arguments
            // back from Settings.Default.
            Settings.Default.Save();

            // Execute negotiation
            this.mainController.EventSetColorProfileInfo.Request(DAPColorProfileUtility.
                CreatePreviewColorProfileInfoFromCurrentSettings(), Settings.Default.EnableSoftProof,
                Settings.Default.SoftProofMode, Settings.Default.SettingDlgPrintProfileFile, Settings.Default.SettingDlgCMYKProfileFile);
        }

        /// <summary>
        /// SoftProofMode RadioButton CheckedChanged Event
        /// </summary>
        /// <param name="sender">event owner</param>
        /// <param name="e">EventArgs</param>
        private void softProofModeHelper_ValueChanged(object sender, DCFRadioButtonHelperEventArgs e)
        {
            // Get ColorSpace
            if (this.usePrinterProfileRadioButton.Checked)
            {
                // If neither button is checked, the saved mode is left as it was.
                Settings.Default.SoftProofMode = DAPSoftProofMode.PrinterProfile;
            }
            else if (this.useCMYKProfileRadioButton.Checked)
            {
                Settings.Default.SoftProofMode = DAPSoftProofMode.CMYKSimulationProfile;
            }

            // Saving happens first, as in softProofHelper_CheckChanged, so the request below sends
            // the stored mode.
            Settings.Default.Save();

            // Execute negotiation
            this.mainController.EventSetColorProfileInfo.Request(DAPColorProfileUtility.
                CreatePreviewColorProfileInfoFromCurrentSettings(), Settings.Default.EnableSoftProof,
                Settings.Default.SoftProofMode, Settings.Default.SettingDlgPrintProfileFile, Settings.Default.SettingDlgCMYKProfileFile);
        }

        /// <summary>
        /// ProcessMode RadioButton CheckedChanged Event
        /// </summary>
        /// <param name="sender">event owner</param>
        /// <param name="e">EventArgs</param>
        private void processModeHelper_ValueChanged(object sender, DCFRadioButtonHelperEventArgs e)
        {
            //// If it is reverting RadioButton,do nothing.
            if (this.isRevertingRadioButton == false)
            {
                // OK is the default, so with one selected image and an unmodified recipe the
                // change applies without asking.
                DialogResult dr = DialogResult.OK;

                // Multiple selected Or recipe has changed
                if (this.mainController.EventGetSelectedThumbnailList.Request().Length > 1 ||
                    this.mainController.FocusThumbnail.IsRecipeModifiedEx)
                {
                    // Display Dialog
                    dr = DAPMessageBox.Show(
                        DAPStrings.Properties.Resources.LOCAL1444,
                        MessageBoxButtons.OKCancel);
                }

                // The dialog confirms the switch, because changing the mode can affect several
                // images or discard recipe edits already made.
                if (dr == DialogResult.OK)
                {
                    // Set on or Off radio button setting to JALLETOR property.
                    if (this.sdrRadioButton.Checked)
                    {
                        // SDR writes 0 and HDR writes 1 to CAN_HDR_IMAGE, the same encoding
                        // GetPropertyDataFromImage reads back.
                        this.mainController.EventSetPropertyData.Request(
                            (uint)JALLETORPropertyInformationID.CAN_HDR_IMAGE,
                            0u);
                    }
                    else
                    {
                        this.mainController.EventSetPropertyData.Request(
                            (uint)JALLETORPropertyInformationID.CAN_HDR_IMAGE,
                            1u);
                    }
                }
                else
                {
                    // Set on or Off radio button setting.
                    this.isRevertingRadioButton = true;
                    // Flipping the buttons back raises this handler again; the flag set above
                    // makes that second call only clear the flag and send nothing.
                    if (this.sdrRadioButton.Checked)
                    {
                        this.hdrRadioButton.Checked = true;
                    }
                    else
                    {
                        this.sdrRadioButton.Checked = true;
                    }
                }
            }
            else
            {
                //// Set default value
                this.isRevertingRadioButton = false;
            }
        }


        /// <summary>
        /// SpeedFirstMode RadioButton CheckedChanged Event
        /// </summary>
        /// <param name="sender">event owner</param>
        /// <param name="e">DCFRadioButtonHelperEventArgs</param>
        private void speedFirstModeHelder_ValueChanged(object sender, DCFRadioButtonHelperEventArgs e)
        {
            // isRevertingRadioButton
            if (this.isRevertingRadioButton)
            {
                // This handler shares isRevertingRadioButton with the process-mode handler; a set
                // flag means the change came from a programmatic revert, so the flag is cleared
                // and nothing is sent.
                this.isRevertingRadioButton = false;
                return;
            }

            // The warning appears only when switching to speed-first and only until the user ticks
            // never show again.
            if (this.speedFirstRadioButton.Checked && !Settings.Default.QuickDevelopModeWarningDisplayed)
            {
                // The dialog's return code is checked below; any result other than OK undoes the
                // switch.
                DAPMessageDlg dlg = new DAPMessageDlg(DAPStrings.Properties.Resources.LOCAL1654, DAPStrings.Properties.Resources.LOCAL0001, DAPStrings.Properties.Resources.LOCAL1517, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                dlg.ShowDialog();
                // On cancel the quality button is checked again with the flag set, so the event
                // raised by that change is ignored.
                if (dlg.ReturnCode != DialogResult.OK)
                {
                    this.isRevertingRadioButton = true;
                    this.qualityFirstRadioButton.Checked = true;
                    return;
                }

                // The never-show choice is stored in Settings.Default only after the user
                // confirmed with OK.
                Settings.Default.QuickDevelopModeWarningDisplayed = dlg.NeverShowChecked;
            }

            UInt32 propertyID;
            bool isSdpEnable;

            // Speed First Mode
            propertyID = (uint)JALLETORPropertyInformationID.CAN_DETAIL_SPEED_FIRST;
            // The checked state of the speed-first button is sent as a boolean to
            // CAN_DETAIL_SPEED_FIRST.
            isSdpEnable = this.speedFirstRadioButton.Checked;
            // Reached for a quality-first selection, for a confirmed speed-first selection, and
            // for speed-first once the warning has been turned off.
            this.mainController.EventSetPropertyData.Request(propertyID, isSdpEnable);
        }
        #endregion

        #region Dispose Implement

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">If FA,only releasing manage resource.If true,releasing both no manage resource by inner and manage reseource</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Controller events hold delegates that reference this view, so unsubscribing here
                // lets the view be released and keeps the controller from calling a disposed
                // control.
                this.RemoveNotifyEventHadler();

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // The base class always runs last, whether disposing is true or false.
            base.Dispose(disposing);
        }
        #endregion
    }
}
