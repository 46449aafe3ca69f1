/*
 * Lets the user browse the frames of one burst file named in a script file, mark a start frame, an
 * end frame and a pick-up frame, and save one frame, each frame separately, or the range. The
 * constructor reads user settings and the script, and Shown starts building the image list; its
 * completion callback enables the controls, builds BaseProcess from index -1 and focuses the frame
 * under the track bar. Every track-bar move replaces CurrentProcess with a process for that frame,
 * which also drives the preview view. Range and pick-up edits are written into
 * BaseProcess.RawBurstModeInfo and echoed back through its change notification;
 * originalRawBurstModeInfo is compared with them at close to decide what is written back to the
 * script.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Common;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.RawBurstMode;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;

namespace RAWBurstModeTool
{
    public partial class MainController : Form
    {
        /// <summary>
        /// Held only to apply the preview color profile in ParseScriptFile.
        /// </summary>
        private Selnevel.Jalletor.Dsf.DSF dsf = null;
        /// <summary>
        /// Read at construction, passed to CreateThumbnailListForRBMTool in Shown, and overwritten
        /// with the edited burst state in FormClosing.
        /// </summary>
        private string scriptPath = null;
        /// <summary>
        /// Filled by ParseScriptFile; stays empty if the script cannot be created. It feeds the
        /// window title and the base of the default save file names.
        /// </summary>
        private string filePath = string.Empty;
        /// <summary>
        /// Initial folder of both save dialogs; replaced by the folder of each accepted save and
        /// written back to the script on close.
        /// </summary>
        private string saveOutputFolder = null;
        /// <summary>
        /// Set from the script before the view controller is built, because it is only handed to
        /// the DSAImageViewController constructor.
        /// </summary>
        private bool isSingleClickSwitching = false;
        private bool isTooltipEnabled = false;
        private DSFPreviewColorProfileInfo previewColorProfileInfo = null;
        /// <summary>
        /// Snapshot of the range and pick-up indexes taken on each preview-ready notification;
        /// FormClosing compares it field by field with the current state and restores it when the
        /// user declines to keep edits.
        /// </summary>
        private JalletorRawBurstModeInfo originalRawBurstModeInfo;

        /// <summary>
        /// Created only when the script enables tooltips; otherwise it stays null.
        /// </summary>
        System.Windows.Forms.ToolTip toolTip;
        private DSAImageViewController imageViewController = null;
        /// <summary>
        /// Created by each save click and cleared on batch completion; the progress handlers write
        /// into it only while it is set.
        /// </summary>
        private ProgressDialog progressDialog = null;
        /// <summary>
        /// True after a scale is picked from the combo box and false after the 100% button;
        /// ChangeScaleButton uses it to choose between "both toggles off" and "100% toggle on" when
        /// the view is not fitted.
        /// </summary>
        private bool isSelectedComboBoxChangeScale = false;
        
        /// <summary>
        /// Assigned by LoadUserSettings in the constructor, which leaves it non-null on every path,
        /// before anything reads PreviewRatioIndex.
        /// </summary>
        private UserSettingsData UserSettings { get; set; }

        private string UserSettingsFilePath
        {
            get 
            {
                return Path.Combine(DSFUtility.GetJALLETOR4DataFolderPath(), UserSettingsData.FileName);
            }
        }

        private DSFImageListManager imageListManager = null;
        /// <summary>
        /// The setter unhooks and terminates the previous manager before storing a new one, so
        /// assigning null in FormClosed also shuts the current manager down. Only a non-null value
        /// gets the completion handler that enables the UI.
        /// </summary>
        private DSFImageListManager ImageListManager
        {
            get { return imageListManager; }
            set
            {
                if (imageListManager != null)
                {
                    imageListManager.NotifyCompleteThumbnailListBeforeSortFilter -= imageListManager_NotifyCompleteThumbnailListBeforeSortFilter;
                    imageListManager.Terminate();
                }
                imageListManager = value;
                if (imageListManager != null)
                {
                    imageListManager.NotifyCompleteThumbnailListBeforeSortFilter += imageListManager_NotifyCompleteThumbnailListBeforeSortFilter;
                }
            }
        }

        private DSFRBMToolProcess baseProcess = null;
        /// <summary>
        /// The setter detaches and disposes the previous process, then subscribes the new one to
        /// preview and batch events and asks it to parse its file. Setting null in FormClosed
        /// disposes the live process.
        /// </summary>
        private DSFRBMToolProcess BaseProcess
        {
            get { return baseProcess; }
            set
            {
                if (baseProcess != null)
                {
                    baseProcess.EventPreviewReadyProperty.Notify -= baseProcess_EventPreviewReadyProperty_Notify;
                    baseProcess.EventPreviewPropertyChanged.Notify -= baseProcess_EventPreviewPropertyChanged_Notify;
                    baseProcess.NotifyBatchCurrentProgress -= process_NotifyBatchCurrentProgress;
                    baseProcess.NotifyBatchCompleted -= process_NotifyBatchCompleted;
                    baseProcess.Dispose();
                }
                baseProcess = value;
                if (baseProcess != null)
                {
                    baseProcess.EventPreviewReadyProperty.Notify += baseProcess_EventPreviewReadyProperty_Notify;
                    baseProcess.EventPreviewPropertyChanged.Notify += baseProcess_EventPreviewPropertyChanged_Notify;
                    baseProcess.NotifyBatchCurrentProgress += process_NotifyBatchCurrentProgress;
                    baseProcess.NotifyBatchCompleted += process_NotifyBatchCompleted;
                    baseProcess.RequestParseFile();
                }
            }
        }

        private DSFRBMToolProcess currentProcess = null;
        /// <summary>
        /// Unlike BaseProcess, this process gets only the batch events, so both processes feed the
        /// same progress dialog handlers. Assigning it also re-points the view controller, so the
        /// preview follows the focused frame.
        /// </summary>
        private DSFRBMToolProcess CurrentProcess
        {
            get { return currentProcess; }
            set
            {
                if (currentProcess != null)
                {
                    currentProcess.NotifyBatchCurrentProgress -= process_NotifyBatchCurrentProgress;
                    currentProcess.NotifyBatchCompleted -= process_NotifyBatchCompleted;
                }
                currentProcess = value;

                if (imageViewController != null)
                {
                    imageViewController.Process = value;
                }

                if (currentProcess != null)
                {
                    currentProcess.NotifyBatchCurrentProgress += process_NotifyBatchCurrentProgress;
                    currentProcess.NotifyBatchCompleted += process_NotifyBatchCompleted;
                    currentProcess.RequestParseFile();
                }
            }
        }

        /// <summary>
        /// Order matters: controls must exist before they are touched, settings must be loaded
        /// before PreviewRatioIndex is read, and ImageListManager must exist before ParseScriptFile
        /// passes it to dsf.SetColorProfileInfo.
        /// </summary>
        public MainController(DSF dsf, string scriptPath)
        {
            this.dsf = dsf;
            this.scriptPath = scriptPath;

            InitializeComponent();

            LoadUserSettings();
            // The same saved index seeds both the combo box and the view controller so the two
            // start in agreement.
            int comboBoxSelectedIndex = UserSettings.PreviewRatioIndex;

            if (pictureBoxPreviewImage != null)
            {
                pictureBoxPreviewImage.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            }

            if (buttonSetPickUp != null)
            {
                buttonSetPickUp.Text = DAPStrings.Properties.Resources.LOCAL1521;
            }
            if (buttonCancel != null)
            {
                buttonCancel.Text = DAPStrings.Properties.Resources.LOCAL0014;
            }
            if (comboBoxChangeScale != null)
            {
                // Items are added before SelectedIndex is set; the ComboBox rejects an index
                // outside -1 to 3 here, so PreviewRatioIndex must stay in that range. The item
                // order must match the ratio index the view controller expects, since the combo
                // index is passed straight through.
                comboBoxChangeScale.Items.AddRange(new object[] {
                    DAPStrings.Properties.Resources.LOCAL1293,
                    DAPStrings.Properties.Resources.LOCAL1006,
                    DAPStrings.Properties.Resources.LOCAL1007,
                    DAPStrings.Properties.Resources.LOCAL1008 });
                comboBoxChangeScale.SelectedIndex = comboBoxSelectedIndex;
            }

            ImageListManager = new DSFImageListManager();
            if (ImageListManager != null)
            {
                ImageListManager.Initialize();
            }

            // Must run before the view controller and tooltip setup below, which read
            // isSingleClickSwitching and isTooltipEnabled that it sets.
            ParseScriptFile();

            // The controller takes over the picture box and both scroll bars and starts at the
            // saved ratio index.
            imageViewController = new DSAImageViewController(
                pictureBoxPreviewImage,
                hScrollBar,
                vScrollBar,
                isSingleClickSwitching,
                comboBoxSelectedIndex);
            if (imageViewController != null)
            {
                // Keeps the fit and 100% toggles in step when the view changes its own zoom state.
                imageViewController.NotifyChangePreviewRatioFit += imageViewController_NotifyChangePreviewRatioFit;
            }

            if (isTooltipEnabled)
            {
                toolTip = new System.Windows.Forms.ToolTip();
                if (toolTip != null)
                {
                    toolTip.SetToolTip(buttonChangeScale, DAPStrings.Properties.Resources.LOCAL1462);
                    // The text of the combo box's first entry is substituted into this format
                    // string.
                    toolTip.SetToolTip(buttonChangeScaleEx, String.Format(DAPStrings.Properties.Resources.LOCAL0713, DAPStrings.Properties.Resources.LOCAL1293));
                    toolTip.SetToolTip(buttonJumpPickUp, DAPStrings.Properties.Resources.LOCAL1440);
                    toolTip.SetToolTip(buttonRevert, DAPStrings.Properties.Resources.LOCAL1053);
                    toolTip.SetToolTip(buttonSetRangeStart, DAPStrings.Properties.Resources.LOCAL1436);
                    toolTip.SetToolTip(buttonJumpPrev, DAPStrings.Properties.Resources.LOCAL1460);
                    toolTip.SetToolTip(buttonJumpNext, DAPStrings.Properties.Resources.LOCAL1461);
                    toolTip.SetToolTip(buttonSetRangeEnd, DAPStrings.Properties.Resources.LOCAL1437);
                    toolTip.SetToolTip(buttonSaveSingleImage, DAPStrings.Properties.Resources.LOCAL1438);
                    toolTip.SetToolTip(buttonSaveMultiImage, DAPStrings.Properties.Resources.LOCAL1784);
                    toolTip.SetToolTip(buttonSaveAs, DAPStrings.Properties.Resources.LOCAL1433);
                    toolTip.SetToolTip(buttonSetPickUp, DAPStrings.Properties.Resources.LOCAL1434);
                }
            }
        }

        /// <summary>
        /// Reads the script's settings into fields; if Create yields no script, every field keeps
        /// its default and no color profile is applied.
        /// </summary>
        private void ParseScriptFile()
        {
            DSFRBMToolScript script = null;

            DSFRBMToolScript.Create(scriptPath, out script);
            if (script != null)
            {
                script.GetFilePath(out filePath);
                script.GetSaveOutputFolder(out saveOutputFolder);
                script.GetPreviewScaleSwitchingType(out isSingleClickSwitching);

                script.GetIsTooltipEnabled(out isTooltipEnabled);

                string SelectedPrintProfilePath = string.Empty;
                script.GetSelectedPrintProfilePath(out SelectedPrintProfilePath);
                JalletorRenderingIntent SelectedPrintRederingIntent = JalletorRenderingIntent.JalletorRenderingIntentPerceptual;
                script.GetRenderingIntentOfPrintPrfile(out SelectedPrintRederingIntent);
                string SelectedCMYKProfilePath = string.Empty;
                script.GetSelectedCMYKProfilePath(out SelectedCMYKProfilePath);
                JalletorRenderingIntent SelectedCMYKRederingIntent = JalletorRenderingIntent.JalletorRenderingIntentPerceptual;
                script.GetRenderingIntentOfCMYKPrfile(out SelectedCMYKRederingIntent);
                string SelectedMonitorProfilePath = string.Empty;
                script.GetSelectedMonitorProfilePath(out SelectedMonitorProfilePath);

                JalletorPrintProofMode PrintProofMode = JalletorPrintProofMode.JalletorPrintProofModeNone;
                script.GetPrintProofMode(out PrintProofMode);

                // A simulation profile and intent are set only for print soft proof or CMYK soft
                // proof; other proof modes leave those fields at their defaults, while the monitor
                // profile is set in every case.
                previewColorProfileInfo = new DSFPreviewColorProfileInfo();
                if (previewColorProfileInfo != null)
                {
                    if (JalletorPrintProofMode.JalletorPrintProofModeSoft == PrintProofMode)
                    {
                        previewColorProfileInfo.SimulationProfileFilePath = SelectedPrintProfilePath;
                        previewColorProfileInfo.SimulationRenderingIntent = (uint)SelectedPrintRederingIntent;
                    }
                    else if (JalletorPrintProofMode.JalletorPrintProofModeCMYKSoft == PrintProofMode)
                    {
                        previewColorProfileInfo.SimulationProfileFilePath = SelectedCMYKProfilePath;
                        previewColorProfileInfo.SimulationRenderingIntent = (uint)SelectedCMYKRederingIntent;
                    }
                    previewColorProfileInfo.MonitorProfileFilePath = SelectedMonitorProfilePath;

                    dsf.SetColorProfileInfo(previewColorProfileInfo, ImageListManager);
                }
            }
        }

        /// <summary>
        /// Syncs everything to the track bar position: the list manager's thumbnail focus, the
        /// position label, a fresh CurrentProcess for that frame, the view's index, and the range
        /// buttons. Does nothing until BaseProcess exists.
        /// </summary>
        private void SetFocusedIndex()
        {
            if (BaseProcess != null)
            {
                var info = BaseProcess.RawBurstModeInfo;

                int index = 0;
                if (trackBarWithOverLay != null)
                {
                    index = trackBarWithOverLay.Value;
                }

                if (ImageListManager != null)
                {
                    ImageListManager.ThumbnailProcessFocusIndex = (uint)(index);
                    List<DSFImage> imageList = ImageListManager.OriginalImageList;

                    if (imageList != null && labelCurrentImage != null)
                    {
                        string count = imageList.Count.ToString();
                        // Pads the 1-based position to the digit count of the list size; with 120
                        // images and index 4 the format is "{0:D3}/120" and the label reads
                        // "005/120".
                        string fmt = "{0:D" + count.Length + "}/" + count;
                        labelCurrentImage.Text = string.Format(fmt, index + 1);
                    }
                }

                // Replacing the process re-points the view controller and asks the new frame's
                // process to parse its file.
                CurrentProcess = CreateProcessAtIndex(index);
                if (pictureBoxPreviewImage != null)
                {
                    pictureBoxPreviewImage.CurrentIndex = index;
                }

                SetupButtonEnabled();
            }
        }

        /// <summary>
        /// Keeps the range buttons from offering a start after the end or an end before the start.
        /// With startIndex 2, endIndex 5 and the track bar at 7, Start is disabled and End stays
        /// enabled.
        /// </summary>
        private void SetupButtonEnabled()
        {
            if (BaseProcess != null)
            {
                var info = BaseProcess.RawBurstModeInfo;

                int index = 0;
                if (trackBarWithOverLay != null)
                {
                    index = trackBarWithOverLay.Value;
                }

                if (buttonSetRangeStart != null)
                {
                    buttonSetRangeStart.Enabled = (index > info.endIndex) ? false : true;
                }
                if (buttonSetRangeEnd != null)
                {
                    buttonSetRangeEnd.Enabled = (info.startIndex > index) ? false : true;
                }
            }
        }

        /// <summary>
        /// A negative index asks for the base process, built from frame 0 with isBaseProcess true;
        /// any other index builds a per-frame process. Returns null when there is no list, the
        /// index is past the end (index 3 with 3 images), or the image is null.
        /// </summary>
        private DSFRBMToolProcess CreateProcessAtIndex(int index)
        {
            DSFRBMToolProcess process = null;

            if (ImageListManager != null)
            {
                bool isBaseProcess = (index < 0);
                int focusedIndex = (isBaseProcess) ? 0 : index;
                List<DSFImage> imageList = ImageListManager.OriginalImageList;

                if (imageList != null && 0 <= focusedIndex && focusedIndex < imageList.Count)
                {
                    DSFImage image = imageList[focusedIndex];
                    if (image != null)
                    {
                        image.CreateRBMToolProcess(out process, isBaseProcess);
                    }
                }
            }

            return process;
        }

        /// <summary>
        /// Any failure while opening or deserializing the file falls back to default settings, as
        /// does a missing file.
        /// </summary>
        private void LoadUserSettings()
        {
            if( File.Exists( this.UserSettingsFilePath ) )
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer( typeof( UserSettingsData ) );
                    using( StreamReader streamReader = new StreamReader( this.UserSettingsFilePath ) )
                    {
                        this.UserSettings = (UserSettingsData)serializer.Deserialize( streamReader );
                    }
                }
                catch
                {
                    this.UserSettings = new UserSettingsData();
                }
            }
            else
            {
                this.UserSettings = new UserSettingsData();
            }
        }

        /// <summary>
        /// Overwrites the file rather than appending; there is no catch here, so any write or
        /// serialization exception leaves this method and reaches FormClosed.
        /// </summary>
        private void SaveUserSettings()
        {
            XmlSerializer serializer = new XmlSerializer( typeof( UserSettingsData ) );
            using( StreamWriter streamWriter = new StreamWriter( this.UserSettingsFilePath, false ) )
            {
                serializer.Serialize( streamWriter, this.UserSettings );
            }
        }

        /// <summary>
        /// The parameter shadows the field of the same name. Three outcomes: fit checks the fit
        /// toggle and clears 100%; a combo selection clears both; otherwise only 100% is checked.
        /// Checked is written only when it differs from the wanted value.
        /// </summary>
        private void ChangeScaleButton(bool isFit, bool isSelectedComboBoxChangeScale)
        {
            if (isFit)
            {
                if (buttonChangeScale.Checked == false)
                {
                    buttonChangeScale.Checked = true;
                }
                if (buttonChangeScaleEx.Checked == true)
                {
                    buttonChangeScaleEx.Checked = false;
                }
            }
            else if (isSelectedComboBoxChangeScale == true)
            {
                if (buttonChangeScale.Checked == true)
                {
                    buttonChangeScale.Checked = false;
                }
                if (buttonChangeScaleEx.Checked == true)
                {
                    buttonChangeScaleEx.Checked = false;
                }
            }
            else
            {
                if (buttonChangeScale.Checked == true)
                {
                    buttonChangeScale.Checked = false;
                }
                if (buttonChangeScaleEx.Checked == false)
                {
                    buttonChangeScaleEx.Checked = true;
                }
            }
        }

        /// <summary>
        /// Centers the pick-up button horizontally and places the jump button 6 px to its right.
        /// With a client width of 744 and a button width of 174, Left is 285 and the jump button
        /// starts at 465.
        /// </summary>
        private void LayoutButtons()
        {
            buttonSetPickUp.Left = (ClientSize.Width - buttonSetPickUp.Width) / 2;
            buttonJumpPickUp.Left = buttonSetPickUp.Right + 6;
        }

        /// <summary>
        /// Raised when the image list is ready and possibly off the UI thread, so all work is
        /// marshalled onto it. Every control is enabled even for an empty list; in that case no
        /// BaseProcess is made, and handlers that check BaseProcess do nothing.
        /// </summary>
        private void imageListManager_NotifyCompleteThumbnailListBeforeSortFilter(List<DSFImage> imageList)
        {
            JALLETORUtility.BeginInvokeIfRequired(this, () =>
            {
                if (buttonChangeScale != null)
                {
                    buttonChangeScale.Enabled = true;
                }
                if (buttonChangeScaleEx != null)
                {
                    buttonChangeScaleEx.Enabled = true;
                }
                if (comboBoxChangeScale != null)
                {
                    comboBoxChangeScale.Enabled = true;
                }
                if (buttonSetPickUp != null)
                {
                    buttonSetPickUp.Enabled = true;
                }
                if (buttonJumpPickUp != null)
                {
                    buttonJumpPickUp.Enabled = true;
                }
                if (buttonRevert != null)
                {
                    buttonRevert.Enabled = true;
                }
                if (trackBarWithOverLay != null)
                {
                    trackBarWithOverLay.Enabled = true;
                }
                if (labelCurrentImage != null)
                {
                    labelCurrentImage.Enabled = true;
                }
                if (buttonSetRangeStart != null)
                {
                    buttonSetRangeStart.Enabled = true;
                }
                if (buttonSetRangeEnd != null)
                {
                    buttonSetRangeEnd.Enabled = true;
                }
                if (buttonJumpPrev != null)
                {
                    buttonJumpPrev.Enabled = true;
                }
                if (buttonJumpNext != null)
                {
                    buttonJumpNext.Enabled = true;
                }
                if (buttonSaveSingleImage != null)
                {
                    buttonSaveSingleImage.Enabled = true;
                }
                if (buttonSaveMultiImage != null)
                {
                    buttonSaveMultiImage.Enabled = true;
                }
                if (buttonSaveAs != null)
                {
                    buttonSaveAs.Enabled = true;
                }

                if (imageList != null && 0 != imageList.Count)
                {
                    // BaseProcess has to be set first, because SetFocusedIndex returns early
                    // without it.
                    BaseProcess = CreateProcessAtIndex(-1);
                    SetFocusedIndex();
                }
            });
        }

        /// <summary>
        /// When the base process has its preview data, the title shows the file path and the width
        /// and height of the rectangle read for property 196864u. The current info becomes the
        /// close-time snapshot and is pushed to the view and the track bar, which moves to the
        /// pick-up frame.
        /// </summary>
        private void baseProcess_EventPreviewReadyProperty_Notify(ulong thumbnailID)
        {
            JALLETORUtility.BeginInvokeIfRequired(this, () =>
            {
                if (BaseProcess != null)
                {
                    Rectangle dsfRect = Rectangle.Empty;
                    BaseProcess.GetPropertyDataWithID(196864u, out dsfRect);
                    this.Text = filePath + " [" + dsfRect.Width + " x " + dsfRect.Height + "]";

                    var info = BaseProcess.RawBurstModeInfo;

                    originalRawBurstModeInfo = info;

                    if (pictureBoxPreviewImage != null)
                    {
                        pictureBoxPreviewImage.RawBurstModeInfo = info;
                        pictureBoxPreviewImage.Invalidate();
                    }
                    if (trackBarWithOverLay != null)
                    {
                        trackBarWithOverLay.RawBurstModeInfo = info;
                        trackBarWithOverLay.Value = (int)info.currentIndex;
                    }
                }
            });
        }

        /// <summary>
        /// Re-reads the base info after the base process reports a change, so edits made by the
        /// range and pick-up buttons reach the view, the track bar overlay and the range button
        /// states through here rather than in the click handlers.
        /// </summary>
        private void baseProcess_EventPreviewPropertyChanged_Notify(ulong obj)
        {
            JALLETORUtility.BeginInvokeIfRequired(this, () =>
            {
                if (BaseProcess != null)
                {
                    var info = BaseProcess.RawBurstModeInfo;

                    if (pictureBoxPreviewImage != null)
                    {
                        pictureBoxPreviewImage.RawBurstModeInfo = info;
                        pictureBoxPreviewImage.Invalidate();
                    }
                    if (trackBarWithOverLay != null)
                    {
                        trackBarWithOverLay.RawBurstModeInfo = info;
                    }
                    SetupButtonEnabled();
                }
            });
        }

        /// <summary>
        /// Shared by BaseProcess and CurrentProcess; the form stays disabled from the first
        /// progress report until NotifyBatchCompleted re-enables it.
        /// </summary>
        private void process_NotifyBatchCurrentProgress(string srcFilePath, string dstFilePath, uint jalletorError, uint currentProcessNum, uint processNum, uint percent)
        {
            JALLETORUtility.BeginInvokeIfRequired(this, () =>
            {
                if (progressDialog != null)
                {
                    progressDialog.Percent = (int)percent;
                }

                // We disable it because we display only progress.
                this.Enabled = false;
            });
        }

        /// <summary>
        /// Finishes the dialog at 100%, reports any error other than code 5, re-enables the form
        /// and drops the dialog reference so the next save creates a new one.
        /// </summary>
        private void process_NotifyBatchCompleted(uint jalletorError)
        {
            JALLETORUtility.BeginInvokeIfRequired(this, () =>
            {
                if (progressDialog != null)
                {
                    progressDialog.Percent = 100;
                }
                // Dsf'll send this error when saving interruputed, but it is not error
                if (IsError(jalletorError) && (5u != jalletorError))
                {
                    DAPMessageBox.ShowWarningSaveFileOrScript(jalletorError);
                }
                this.Enabled = true;
                progressDialog = null;
            });
        }

        private void imageViewController_NotifyChangePreviewRatioFit(bool isFit)
        {
            ChangeScaleButton(isFit, isSelectedComboBoxChangeScale);
        }

        #region Event Handlers

        /// <summary>
        /// Restores the last window placement. A Minimized value is replaced by a 700x700 window
        /// scaled from 96 DPI, centered on the primary working area and kept from starting above or
        /// left of it; FormClosed stores Normal instead of Minimized, so this branch covers values
        /// that reach the settings some other way. Other states restore saved bounds after
        /// correction.
        /// </summary>
        private void MainController_Load(object sender, EventArgs e)
        {
            FormWindowState lastMainWindowState = UserSettings.LastMainWindowState;
            if (FormWindowState.Minimized == lastMainWindowState)
            {
                Rectangle displayBounds = Screen.PrimaryScreen.WorkingArea;
                Size bounds = new Size(700, 700);
                // 100%, 96DPI
                bounds = JALLETORUtility.Scale(bounds, false, 96);
                Point center = JALLETORExtension.CenterPosition(displayBounds.Size, bounds);
                Point location = JALLETORExtension.Addition(displayBounds.Location, center);
                location.X = JALLETORUtility.ClampMin(location.X, displayBounds.X);
                location.Y = JALLETORUtility.ClampMin(location.Y, displayBounds.Y);
                this.Bounds = new Rectangle(location, bounds);
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                Rectangle defaultBounds = UserSettings.LastMainWindowBounds;
                JALLETORUtility.CorrectWindowRectangle(ref defaultBounds);
                this.Bounds = defaultBounds;
                this.WindowState = lastMainWindowState;
            }
            LayoutButtons();
        }

        /// <summary>
        /// Image list creation starts only once the form is visible; its completion handler is what
        /// enables the controls and builds the processes.
        /// </summary>
        private void MainController_Shown(object sender, EventArgs e)
        {
            if (ImageListManager != null)
            {
                ImageListManager.CreateThumbnailListForRBMTool(scriptPath);
            }
        }

        /// <summary>
        /// If the range or pick-up changed, the user chooses Yes to keep the edits, No to restore
        /// the snapshot, or Cancel to keep the form open without writing anything. Unchanged state
        /// also reassigns the snapshot. The script is then rebuilt from the base process and
        /// overwritten along with the output folder.
        /// </summary>
        private void MainController_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (baseProcess != null)
            {
                var info = BaseProcess.RawBurstModeInfo;

                if (info.startIndex != originalRawBurstModeInfo.startIndex || 
                    info.endIndex != originalRawBurstModeInfo.endIndex ||
                    info.currentIndex != originalRawBurstModeInfo.currentIndex)
                {
                    var result = DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1439, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    if (DialogResult.Yes == result)
                    {
                        // On Yes, a pick-up frame outside the range moves to startIndex: with
                        // start 2, end 6 and pick-up 8, the stored pick-up becomes 2, and a
                        // pick-up of 1 also becomes 2.
                        if (info.currentIndex < info.startIndex)
                        {
                            info.currentIndex = info.startIndex;
                        }
                        else if (info.endIndex < info.currentIndex)
                        {
                            info.currentIndex = info.startIndex;
                        }
                        // set update flag TRUE
                        BaseProcess.RawBurstModeInfo = info;
                    }
                    else if (DialogResult.Cancel == result)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // set update flag TRUE
                        BaseProcess.RawBurstModeInfo = originalRawBurstModeInfo;
                    }
                }
                else
                {
                    // set update flag TRUE
                    BaseProcess.RawBurstModeInfo = originalRawBurstModeInfo;
                }

                // Reached with Cancel unset, because the only assignment above returns at once.
                if (!e.Cancel)
                {
                    DSFRBMToolScript script = null;
                    DSFRBMToolScript.Create(baseProcess, out script);
                    if (script != null)
                    {
                        script.SetSaveOutputFolder(saveOutputFolder);
                        script.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.JalletorFileCreateDispositionCreateAlways);
                    }
                }
            }
        }

        /// <summary>
        /// Minimized is stored as Normal, and a maximized window saves RestoreBounds so its normal
        /// size is remembered. The property setters then terminate the list manager, dispose the
        /// base process and detach the current process, in that order, before the view controller
        /// is dropped, so the view's Process is cleared while the controller still exists.
        /// </summary>
        private void MainController_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.UserSettings.LastMainWindowState = (FormWindowState.Minimized == WindowState) ? FormWindowState.Normal : WindowState;
            if (FormWindowState.Maximized == WindowState)
            {
                this.UserSettings.LastMainWindowBounds = RestoreBounds;
            }
            else
            {
                this.UserSettings.LastMainWindowBounds = Bounds;
            }
            this.SaveUserSettings();
            
            ImageListManager = null;
            BaseProcess = null;
            CurrentProcess = null;
            imageViewController = null;
        }

        private void MainController_SizeChanged(object sender, EventArgs e)
        {
            LayoutButtons();
        }

        /// <summary>
        /// Fits the preview to the view and shows the fit toggle as checked; the combo flag is
        /// passed unchanged.
        /// </summary>
        private void buttonChangeScale_Click(object sender, EventArgs e)
        {
            if(imageViewController != null)
            {
                imageViewController.SetPreviewRatioFit();
            }

            ChangeScaleButton(true, isSelectedComboBoxChangeScale);
        }

        /// <summary>
        /// Null for both arguments, unlike the combo handler which passes its index; clearing the
        /// flag makes ChangeScaleButton check the 100% toggle.
        /// </summary>
        private void buttonChangeScaleEx_Click(object sender, EventArgs e)
        {
            if (imageViewController != null)
            {
                imageViewController.FocusToCenterPoint(null, null);
            }

            isSelectedComboBoxChangeScale = false;
            ChangeScaleButton(false, isSelectedComboBoxChangeScale);
        }

        /// <summary>
        /// The chosen index is applied to the view, remembered for the next session via
        /// UserSettings, and both toggles are cleared.
        /// </summary>
        private void comboBoxChangeScale_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if( comboBoxChangeScale != null )
            {
                int index = comboBoxChangeScale.SelectedIndex;
                if( imageViewController != null )
                {
                    imageViewController.FocusToCenterPoint(null, index);
                }
                UserSettings.PreviewRatioIndex = index;
                isSelectedComboBoxChangeScale = true;
                ChangeScaleButton(false, isSelectedComboBoxChangeScale);
            }
        }

        /// <summary>
        /// Moves the track bar to the stored pick-up frame; the focus and preview follow through
        /// its ValueChanged handler.
        /// </summary>
        private void buttonJumpPickUp_Click(object sender, EventArgs e)
        {
            if (trackBarWithOverLay != null && this.BaseProcess != null)
            {
                var info = BaseProcess.RawBurstModeInfo;
                trackBarWithOverLay.Value = (int)info.currentIndex;
            }
        }

        /// <summary>
        /// Stops at frame 0 so the value never goes negative.
        /// </summary>
        private void buttonJumpPrev_Click(object sender, EventArgs e)
        {
            if (trackBarWithOverLay != null)
            {
                if (0 != trackBarWithOverLay.Value)
                {
                    trackBarWithOverLay.Value--;
                }
            }
        }

        /// <summary>
        /// Stops at the track bar's Maximum.
        /// </summary>
        private void buttonJumpNext_Click(object sender, EventArgs e)
        {
            if (trackBarWithOverLay != null)
            {
                if (trackBarWithOverLay.Value < trackBarWithOverLay.Maximum)
                {
                    trackBarWithOverLay.Value++;
                }
            }
        }

        /// <summary>
        /// Focus is synced first, then prev and next are enabled from the 1-based position. With 10
        /// images, value 0 gives 1 and disables Prev; value 9 gives 10, which is not below the
        /// count, and disables Next.
        /// </summary>
        private void trackBarWithOverLay_ValueChanged(object sender, int value)
        {
            SetFocusedIndex();

            int index = value + 1;
            if (index <= 1)
            {
                buttonJumpPrev.Enabled = false;
            }
            else
            {
                buttonJumpPrev.Enabled = true;
            }

            if (ImageListManager != null)
            {
                List<DSFImage> imageList = ImageListManager.OriginalImageList;
                if (imageList != null)
                {
                    if (index >= imageList.Count)
                    {
                        buttonJumpNext.Enabled = false;
                    }
                    else
                    {
                        buttonJumpNext.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the whole info back through the property; the view and buttons are refreshed by
        /// the property-changed handler when the base process raises it, not here.
        /// </summary>
        private void buttonSetRangeStart_Click(object sender, EventArgs e)
        {
            int index = 0;
            if (trackBarWithOverLay != null)
            {
                index = trackBarWithOverLay.Value;
            }

            if (BaseProcess != null)
            {
                var info = BaseProcess.RawBurstModeInfo;
                info.startIndex = (uint)index;
                BaseProcess.RawBurstModeInfo = info;
            }
        }

        /// <summary>
        /// Same write-back pattern as the start button, setting endIndex to the focused frame.
        /// </summary>
        private void buttonSetRangeEnd_Click(object sender, EventArgs e)
        {
            int index = 0;
            if (trackBarWithOverLay != null)
            {
                index = trackBarWithOverLay.Value;
            }

            if (BaseProcess != null)
            {
                var info = BaseProcess.RawBurstModeInfo;
                info.endIndex = (uint)index;
                BaseProcess.RawBurstModeInfo = info;
            }
        }

        /// <summary>
        /// Makes the focused frame the pick-up frame through the same write-back pattern.
        /// </summary>
        private void buttonSetPickUp_Click(object sender, EventArgs e)
        {
            int index = 0;
            if (trackBarWithOverLay != null)
            {
                index = trackBarWithOverLay.Value;
            }

            if (BaseProcess != null)
            {
                var info = BaseProcess.RawBurstModeInfo;
                info.currentIndex = (uint)index;
                BaseProcess.RawBurstModeInfo = info;
            }
        }

        /// <summary>
        /// Reverts the recipe items named by the IDs in this array on the base process to their
        /// captured values.
        /// </summary>
        private void buttonRevert_Click(object sender, EventArgs e)
        {
            if (BaseProcess != null)
            {
                var targetProducts = new uint[] { 
                                        0x20C40
                                    };

                BaseProcess.RevertRecipeItemsToCaptured(targetProducts);
            }
        }

        /// <summary>
        /// Saves only the focused frame through CurrentProcess. The progress dialog is shown
        /// modally after SaveAsFile returns, and its Cancel is routed to CurrentProcess.
        /// </summary>
        private void buttonSaveSingleImage_Click(object sender, EventArgs e)
        {
            if (CurrentProcess != null)
            {
                progressDialog = new ProgressDialog();
                if (progressDialog != null)
                {
                    progressDialog.Cancelled += progressDialogForCurrentProcess_Cancelled;
                    SaveFileDialog saveFileDialog = new SaveFileDialog();

                    if (saveFileDialog != null)
                    {
                        string raw = Path.GetFileNameWithoutExtension(filePath);
                        int index = 0;
                        if (trackBarWithOverLay != null)
                        {
                            index = trackBarWithOverLay.Value;
                        }

                        saveFileDialog.Filter = Resources.LOCAL1344 + " (*.CR3)|*.CR3";
                        saveFileDialog.FilterIndex = 1;
                        saveFileDialog.RestoreDirectory = true;
                        saveFileDialog.InitialDirectory = saveOutputFolder;
                        // Overwrite prompting is off because SaveFileDialog_FileOK refuses any
                        // existing file instead.
                        saveFileDialog.OverwritePrompt = false;

                        saveFileDialog.FileOk += SaveFileDialog_FileOK;

                        if (imageListManager != null)
                        {
                            List<DSFImage> imageList = imageListManager.OriginalImageList;
                            if (imageList != null)
                            {
                                string count = imageList.Count.ToString();
                                string fmt = "{0:D" + count.Length + "}";
                                // Zero-pads the 1-based frame number to the digit count of the
                                // list size: file "burst", index 4 and 120 images give
                                // "burst_005.CR3".
                                saveFileDialog.FileName = raw + "_" + string.Format(fmt, index + 1) + ".CR3";
                            }
                        }

                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            saveOutputFolder = Path.GetDirectoryName(saveFileDialog.FileName);

                            string targetExtenstion = ".CR3";
                            string raf = Path.GetExtension(saveFileDialog.FileName);
                            // A name typed without the ".CR3" extension, or with a different one,
                            // gets ".CR3" appended; "shot.jpg" becomes "shot.jpg.CR3".
                            if (raf.IsNullOrEmpty() ||
                                !raf.Equals(targetExtenstion, StringComparison.OrdinalIgnoreCase))
                            {
                                saveFileDialog.FileName += targetExtenstion;
                            }

                            uint error = CurrentProcess.SaveAsFile(saveFileDialog.FileName);

                            if (IsError(error))
                            {
                                DAPMessageBox.ShowWarningSaveFileOrScript(error);
                            }

                            progressDialog.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, saves each frame as its own file through BaseProcess with no file
        /// dialog; the progress dialog's Cancel is routed to BaseProcess.
        /// </summary>
        private void buttonSaveMultiImage_Click(object sender, EventArgs e)
        {
            if (BaseProcess != null)
            {
                if (DAPMessageBox.Show(Resources.LOCAL1785, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

                progressDialog = new ProgressDialog();
                if (progressDialog != null)
                {
                    progressDialog.Cancelled += progressDialogForBaseProcess_Cancelled;

                    uint error = BaseProcess.SaveSeparatelyAsFile();

                    if (IsError(error))
                    {
                        DAPMessageBox.ShowWarningSaveFileOrScript(error);
                    }

                    progressDialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Saves through BaseProcess, first warning when the pick-up frame lies outside the range
        /// so the user can back out.
        /// </summary>
        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            if (BaseProcess != null)
            {
                var info = BaseProcess.RawBurstModeInfo;

                if (info.currentIndex < info.startIndex || info.endIndex < info.currentIndex)
                {
                    if (DAPMessageBox.Show(Resources.LOCAL1511, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                progressDialog = new ProgressDialog();
                if (progressDialog != null)
                {
                    progressDialog.Cancelled += progressDialogForBaseProcess_Cancelled;
                    SaveFileDialog saveFileDialog = new SaveFileDialog();

                    if (saveFileDialog != null)
                    {
                        string raw = Path.GetFileNameWithoutExtension(filePath);

                        saveFileDialog.Filter = Resources.LOCAL1344 + " (*.CR3)|*.CR3";
                        saveFileDialog.FilterIndex = 1;
                        saveFileDialog.RestoreDirectory = true;
                        saveFileDialog.InitialDirectory = saveOutputFolder;
                        saveFileDialog.OverwritePrompt = false;

                        saveFileDialog.FileOk += SaveFileDialog_FileOK;

                        // The start number is padded to the digit count of the 0-based endIndex
                        // and the end number is not padded. With start 2 and end 11 the name is
                        // "burst_03_12.CR3"; with start 2 and end 9 it is "burst_3_10.CR3".
                        string count = info.endIndex.ToString();
                        string fmt = "{0:D" + count.Length + "}";

                        saveFileDialog.FileName = 
                            raw + "_" + 
                            string.Format(fmt, info.startIndex + 1) + "_" + 
                            (info.endIndex + 1).ToString() + ".CR3";

                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            saveOutputFolder = Path.GetDirectoryName(saveFileDialog.FileName);

                            string targetExtenstion = ".CR3";
                            string raf = Path.GetExtension(saveFileDialog.FileName);
                            if (raf.IsNullOrEmpty() ||
                                !raf.Equals(targetExtenstion, StringComparison.OrdinalIgnoreCase))
                            {
                                saveFileDialog.FileName += targetExtenstion;
                            }

                            uint error = BaseProcess.SaveAsFile(saveFileDialog.FileName);

                            if (IsError(error))
                            {
                                DAPMessageBox.ShowWarningSaveFileOrScript(error);
                            }

                            progressDialog.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancelling the event keeps the save dialog open, so the user must pick a name that does
        /// not exist yet.
        /// </summary>
        private void SaveFileDialog_FileOK(object sender, CancelEventArgs e)
        {
            if (((System.Windows.Forms.FileDialog)sender).FileName.FileExists())
            {
                DAPMessageBox.Show(Resources.LOCAL1512, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Close runs the FormClosing prompt and script write; as the form's CancelButton, this
        /// button is also triggered by Esc.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Routes the progress dialog's Cancel to the per-frame process that runs the single-image
        /// save.
        /// </summary>
        private void progressDialogForCurrentProcess_Cancelled(object sender)
        {
            if (CurrentProcess != null)
            {
                CurrentProcess.Cancel();
            }
        }

        /// <summary>
        /// Routes the progress dialog's Cancel to the base process that runs the range and separate
        /// saves.
        /// </summary>
        private void progressDialogForBaseProcess_Cancelled(object sender)
        {
            if (BaseProcess != null)
            {
                BaseProcess.Cancel();
            }
        }

        #endregion Event Handlers
    }
}
