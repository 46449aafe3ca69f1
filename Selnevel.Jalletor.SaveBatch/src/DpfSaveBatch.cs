/*
 * Shows a progress dialog for one DSF batch run and drives it from start to close. The constructor
 * picks the save or recipe script and creates the batch process. Load subscribes to its callbacks,
 * and Shown starts it. Each progress callback is queued onto the UI thread with BeginInvoke, where
 * it updates labels and bars, counts successes and errors, and records output paths. The
 * completion callback hands those paths to the configured transfer application and closes the
 * dialog or leaves it open. A close attempted mid-run cancels the batch and is vetoed until
 * completion arrives. A static helper holds the named mutexes for single-instance and server
 * exclusion.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.SaveBatch
{
    #region DAPSaveBatchProgressForm
    /*-------------------------------------------------------------------------
        DAPSaveBatchProgressForm

        コンテンツ変換保存進捗ダイアログのクラスです。

    -------------------------------------------------------------------------*/
    public class DAPSaveBatchProgressForm : System.Windows.Forms.Form
    {
        #region Field

        /*-------------------------------------------------------------------------
            C O N S T   F I E L D
        -------------------------------------------------------------------------*/
        private const string WindowTitleFormat = "{0} - [ {1} ]";
        /// <summary>
        /// Indent unit prefixed to the directory (one level) and file name (two levels) labels, and
        /// to the reason line of an error entry.
        /// </summary>
        private const string Tab = "    ";
        private const string FileNameLabelDirFormat = Tab + "{0}";
        private const string FileNameLabelFileFormat = Tab + Tab + "{0}";
        private const string OverallLabelFormat = "{0} / {1}";
        private const string PercentLabelFormat = "{0} %";
        /// <summary>
        /// Renders "source ---&gt; destination", then the reason on the next line indented by two
        /// Tab units.
        /// </summary>
        private const string ErrorMessageFormat = "{0} ---> {1}\r\n" + Tab + Tab + "{2}";

        /*-------------------------------------------------------------------------
            F I E L D
        -------------------------------------------------------------------------*/
        // public
        public event Action<string> NotifyBatchStarted = e => { };
        /// <summary>
        /// Each event starts with an empty handler, so raising it never needs a null check even
        /// with no subscriber.
        /// </summary>
        public event Action<string> NotifyBatchEnded = e => { };
        public event Action<string> NotifyRecipeUpdated = e => { };
        /// <summary>
        /// Raised from FormClosed with this form, after FormClosing has disposed the batch process.
        /// </summary>
        public event Action<DAPSaveBatchProgressForm> NotifyBatchProcessCompleted = e => { };

        // private
        private DSFBatchProcess batchProcess;
        private DSFBatchDataObject batchData;
        private string scriptPath;
        /// <summary>
        /// Starts true to match the designer layout, where the detail box is visible. That lets the
        /// ShowErrorDetail(false) call in Load actually collapse the form instead of returning
        /// early.
        /// </summary>
        private bool errorLogVisible = true;
        /// <summary>
        /// Set once completion arrives and the dialog stays open; from then on the cancel button
        /// closes the form instead of cancelling the batch.
        /// </summary>
        private bool closeByCancelButton;
        /// <summary>
        /// Set when a close is attempted before completion, so the completion handler closes the
        /// form itself.
        /// </summary>
        private bool formCloseButtonClicked;
        /// <summary>
        /// Destination paths in order of first report, each kept once, handed to the transfer
        /// application at completion.
        /// </summary>
        private List<string> createImageFilePathList = new List<string>();

        #endregion

        #region Property

        /*-------------------------------------------------------------------------
            P R O P E R T Y
        -------------------------------------------------------------------------*/
        private bool IsBatchCompleted
        {
            // True once SetProgress or CompleteControls pushes the bar to its maximum. With 4
            // files, a report for index 3 at 100 % already gives 75 + 25 = 100.
            get { return this.progressBarOverall.Value == this.progressBarOverall.Maximum; }
        }

        #endregion

        #region Constructor

        /*-------------------------------------------------------------------------
            C O N S T R U C T O R
        -------------------------------------------------------------------------*/
        public DAPSaveBatchProgressForm(DAPSaveBatchMainForm parent, DSFBatchDataObject batchData)
        {
            // Rereads persisted settings so the checkbox and detail-log preferences reflect the
            // latest saved values.
            Selnevel.Jalletor.SaveBatch.Properties.Settings.Default.Reload();
            this.InitializeComponent();

            this.Font = parent.Font;

            this.batchData = batchData;
            // SAVE batches run the batch script; any other object type runs the recipe script. The
            // chosen path is also the argument of every Notify event.
            this.scriptPath = (this.batchData.ObjectType == DSFBatchDataObjectType.SAVE) ? batchData.BatchScriptPath : batchData.RecipeScriptPath;
            DSFBatchProcess.Create(this.scriptPath, out this.batchProcess);

            // The form is still shown, only transparent and out of the taskbar, so Shown fires and
            // the batch runs without a visible dialog.
            if (!this.batchData.ShowProgress)
            {
                // 進捗ダイアログ表示しない場合
                this.Opacity = 0;               // ウィンドウを見えなくする
                this.ShowInTaskbar = false;     // タスクバーに表示しない
            }

            this.SetText();
        }

        #endregion

        #region Event

        /*-------------------------------------------------------------------------
            E V E N T      H A N D L E R
        -------------------------------------------------------------------------*/
        private void JALLETORSaveBatchForm_Load(object sender, EventArgs e)
        {
            // Subscribed here, before Shown calls Execute, so no report is missed; FormClosing
            // removes both handlers.
            batchProcess.NotifyBatchCurrentProgress += this.BatchProcessCurrentProgress;
            batchProcess.NotifyBatchCompleted += this.BatchProcessCompleted;
            this.NotifyBatchStarted(this.scriptPath);

            this.ShowErrorDetail(false);

            // Assigning Checked raises CheckedChanged only if the value differs, which saves the
            // same setting back.
            this.checkBoxAutoCloseWhenNoError.Checked = Selnevel.Jalletor.SaveBatch.Properties.Settings.Default.AutoCloseWhenNoError;
        }

        private void JALLETORSaveBatchForm_Shown(object sender, EventArgs e)
        {
            // Runs only after Load has attached the progress and completion handlers.
            this.batchProcess.Execute(true);
            this.Activate();
        }

        /// <summary>
        /// While the batch is running, a close request cancels it and vetoes the close. The
        /// completion handler later sees formCloseButtonClicked and calls Close again, which passes
        /// because CompleteControls has filled the overall bar.
        /// </summary>
        private void JALLETORSaveBatchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.IsBatchCompleted)
            {
                this.formCloseButtonClicked = true;
                this.batchProcess.Cancel();
                e.Cancel = true;
                return;
            }

            // Persists the settings once more before the batch process is detached and disposed.
            Selnevel.Jalletor.SaveBatch.Properties.Settings.Default.Save();

            this.batchProcess.NotifyBatchCurrentProgress -= this.BatchProcessCurrentProgress;
            this.batchProcess.NotifyBatchCompleted -= this.BatchProcessCompleted;
            this.batchProcess.Dispose();
            this.NotifyBatchEnded(this.scriptPath);
        }

        /// <summary>
        /// Tells the owner the dialog is gone, after FormClosing has completed its cleanup.
        /// </summary>
        private void DAPSaveBatchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.NotifyBatchProcessCompleted(this);
        }

        /// <summary>
        /// Before completion this only requests cancellation; the form closes later from
        /// BatchProcessCompleted.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.closeByCancelButton)
            {
                this.Close();
                return;
            }

            this.batchProcess.Cancel();
        }

        private void checkBoxAutoCloseWhenNoError_CheckedChanged(object sender, EventArgs e)
        {
            Selnevel.Jalletor.SaveBatch.Properties.Settings.Default.AutoCloseWhenNoError = this.checkBoxAutoCloseWhenNoError.Checked;
            Selnevel.Jalletor.SaveBatch.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Stores the toggled preference first, then resizes the form through ShowErrorDetail,
        /// which also flips errorLogVisible.
        /// </summary>
        private void buttonShowHideErrorDetail_Click(object sender, System.EventArgs e)
        {
            Selnevel.Jalletor.SaveBatch.Properties.Settings.Default.ErrorLogVisible = !this.errorLogVisible;
            Selnevel.Jalletor.SaveBatch.Properties.Settings.Default.Save();

            this.ShowErrorDetail(!this.errorLogVisible);
        }

        #endregion

        #region Method

        /*-------------------------------------------------------------------------
            M E T H O D
        -------------------------------------------------------------------------*/
        /// <summary>コントロールのテキスト（多言語）を設定する</summary>
        private void SetText()
        {
            // Title
            this.Text = DAPStrings.Properties.Resources.LOCAL0001;

            this.labelSrc.Text = DAPStrings.Properties.Resources.LOCAL0489;
            this.labelSrcDir.Text = string.Empty;
            this.labelSrcFile.Text = string.Empty;
            this.labelDst.Text = DAPStrings.Properties.Resources.LOCAL0490;
            this.labelDstDir.Text = string.Empty;
            this.labelDstFile.Text = string.Empty;
            this.labelOverall.Text = string.Empty;
            this.labelCurrent.Text = string.Empty;
            this.labelSuccess.Text = DAPStrings.Properties.Resources.LOCAL0491_C;
            this.labelSuccessCount.Text = "0";
            this.labelError.Text = DAPStrings.Properties.Resources.LOCAL0492_C;
            this.labelErrorCount.Text = "0";
            this.buttonCancel.Text = DAPStrings.Properties.Resources.LOCAL0003;   // 中断
            this.checkBoxAutoCloseWhenNoError.Text = DAPStrings.Properties.Resources.LOCAL0493;
            this.buttonShowHideErrorDetail.Text = DAPStrings.Properties.Resources.LOCAL0494;
            this.textBoxErrorDetail.Text = string.Empty;
        }

        /// <summary>
        /// Returns early if already in the requested state, so repeated calls never resize twice.
        /// The height changes by box height plus twice the gap above it. With designer values: gap
        /// 343 − (314 + 23) = 6, so 122 + 12 = 134 pixels at 96 DPI.
        /// </summary>
        private void ShowErrorDetail(bool show)
        {
            if (this.errorLogVisible == show)
                return;

            this.errorLogVisible = show;
            this.buttonShowHideErrorDetail.Text = show ?
                DAPStrings.Properties.Resources.LOCAL0495 : DAPStrings.Properties.Resources.LOCAL0494;
            this.textBoxErrorDetail.Enabled = show;

            if (show)
                this.Height += (this.textBoxErrorDetail.Height + (this.textBoxErrorDetail.Top - this.buttonShowHideErrorDetail.Bottom) * 2);
            else
                this.Height -= (this.textBoxErrorDetail.Height + (this.textBoxErrorDetail.Top - this.buttonShowHideErrorDetail.Bottom) * 2);
        }

        /// <summary>
        /// May be called off the UI thread, so all work is queued with BeginInvoke and runs later,
        /// in call order. Despite their names, destiDir/destiFilename hold the source parts and
        /// dstination* the destination parts.
        /// </summary>
        private void BatchProcessCurrentProgress(string srcFilepath, string dstFilepath, uint error, uint currentProcessNum, uint processNum, uint percent)
        {
            this.BeginInvoke(new Action(() =>
            {
                string destiDir = string.Empty;
                string destiFilename = string.Empty;
                string dstinationDir = string.Empty;
                string dstinationFilename = string.Empty;

                // Any exception while splitting the paths leaves all four parts empty, so the
                // labels go blank instead of the queued action failing.
                try
                {
                    destiDir = srcFilepath.GetParentDirectoryPath();
                    destiFilename = Path.GetFileName(srcFilepath);
                    dstinationDir = dstFilepath.GetParentDirectoryPath();
                    dstinationFilename = Path.GetFileName(dstFilepath);
                }
                catch
                {
                    destiDir = string.Empty;
                    destiFilename = string.Empty;
                    dstinationDir = string.Empty;
                    dstinationFilename = string.Empty;
                }

                this.SetFileLabel(destiDir, destiFilename, dstinationDir, dstinationFilename);
                this.SetProgress(currentProcessNum, processNum, percent);
                // Only the file names, not directories, go into a possible error entry.
                this.SetSuccessError(percent, error,
                                     destiFilename, dstinationFilename);

                // Several reports arrive per file, so the path is added only if not already
                // listed. If both parts are empty, the combined path is empty and is listed once
                // like any other.
                var filePath = Path.Combine(dstinationDir, dstinationFilename);
                if (this.createImageFilePathList.Find(f => f == filePath) == null)
                {
                    this.createImageFilePathList.Add(filePath);
                }

                this.Invalidate();
            }));
        }

        /// <summary>
        /// Completion callback, queued like progress reports so it runs after those already queued.
        /// </summary>
        private void BatchProcessCompleted()
        {
            this.BeginInvoke(new Action(() =>
            {
                // Finished files are handed on before the controls are updated, on the UI thread
                // after the progress reports queued before this, so the list holds every file.
                this.StartForwardImageApplication(this.createImageFilePathList);

                this.CompleteControls();

                // && binds tighter than ||: the form closes if auto-close is checked with zero
                // errors, if no dialog is shown, or if a close was attempted mid-run. Example:
                // checked, 2 errors, visible, no close attempt → stays open.
                if (this.checkBoxAutoCloseWhenNoError.Checked &&
                   (int.Parse(this.labelErrorCount.Text) == 0) || !this.batchData.ShowProgress || this.formCloseButtonClicked)
                {
                    // 自動的に閉じるがチェックされていて、エラー無しで終了したときは
                    // またはダイアログが表示されない場合は閉じる。
                    this.Close();
                    return;
                }

                // Relabels the cancel button and switches btnCancel_Click to closing the form.
                this.buttonCancel.Text = DAPStrings.Properties.Resources.LOCAL0015;
                this.closeByCancelButton = true;
            }));
        }

        /// <summary>
        /// Does nothing without a transfer application path. Otherwise it starts one process per
        /// listed path, passing the quoted path as the only argument. Each launch requires both the
        /// application and that file to exist at that moment.
        /// </summary>
        private void StartForwardImageApplication(List<string> imagePathList)
        {
            if (this.batchData.TransferAppPath.IsNullOrEmpty())
            {
                return;
            }

            imagePathList.ForEach(path => {
                if ((this.batchData.TransferAppPath.FileExists() && path.FileExists()))
                {
                    Process.Start(this.batchData.TransferAppPath, path.Quote());
                }
            });
        }

        /// <summary>
        /// Appends a separator when missing, so a directory always reads as one. "C:\in" shows as "
        /// C:\in\", and an empty directory shows as the indent plus a lone separator.
        /// </summary>
        private void SetFileLabel(string srcDir, string srcFile, string dstDir, string dstFile)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(srcDir);
            if (!srcDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                builder.Append(Path.DirectorySeparatorChar);
            }
            this.labelSrcDir.Text = string.Format(FileNameLabelDirFormat, builder);
            this.labelSrcFile.Text = string.Format(FileNameLabelFileFormat, srcFile);

            builder.Clear();
            builder.Append(dstDir);
            if (!dstDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                builder.Append(Path.DirectorySeparatorChar);
            }
            this.labelDstDir.Text = string.Format(FileNameLabelDirFormat, builder);
            this.labelDstFile.Text = string.Format(FileNameLabelFileFormat, dstFile);
        }

        private void SetProgress(uint inCurrentProcessNum, uint inProcessNum, uint inPercent)
        {
            // The reported index is zero-based, so it is shown plus one, clamped to [1, total].
            // Index 0 of 4 shows "1 / 4", and index 4 of 4 stays "4 / 4".
            this.labelOverall.Text = string.Format(OverallLabelFormat, ((inCurrentProcessNum + 1).Clamp(1u, inProcessNum)), inProcessNum);
            this.Text = string.Format(WindowTitleFormat, DAPStrings.Properties.Resources.LOCAL0001, this.labelOverall.Text);   // 変換保存

            // Finished files count as whole shares, plus the current file's percent as a fraction
            // of one share. 4 files, index 1, 50 % → 25 + 12.5 = 37.5, truncated to 37, then
            // clamped to the bar's range.
            int maxValue = (int)(((double)(inCurrentProcessNum) / inProcessNum * 100.0) + (1.0 / inProcessNum * inPercent));
            this.progressBarOverall.Value = maxValue.Clamp(this.progressBarOverall.Minimum, this.progressBarOverall.Maximum);
            this.progressBarCurrent.Value = ((int)inPercent).Clamp(this.progressBarCurrent.Minimum, this.progressBarCurrent.Maximum);
            this.labelCurrent.Text = string.Format(PercentLabelFormat, inPercent);
        }

        private void SetSuccessError(uint inPercent, uint inError, string srcFile, string dstFile)
        {
            // A result is counted only from the report at 100 %; earlier reports for the same file
            // change no count.
            if (inPercent != 100)
            {
                // 成功or失敗確定してないときreturn
                return;
            }

            switch (inError)
            {
                case 0:
                    this.CountUpLabel(ref this.labelSuccessCount);
                    break;

                // Code 5 is counted neither as a success nor as an error and writes no detail
                // text.
                case 5:
                    break;

                default:
                    this.CountUpLabel(ref this.labelErrorCount);
                    this.SetErrorMessage(inError, srcFile, dstFile);
                    break;
            }
        }

        /// <summary>
        /// If the label text isn't an integer, it is left unchanged. Counts start from the "0" that
        /// SetText writes.
        /// </summary>
        private void CountUpLabel(ref Label label)
        {
            int count = 0;
            if (int.TryParse(label.Text, out count))
            {
                label.Text = (++count).ToString();
            }
        }

        /// <summary>
        /// Entries are separated by a blank line. Codes that MakeErroMessage turns into an empty
        /// string are still counted as errors but add no text.
        /// </summary>
        private void SetErrorMessage(uint errCode, string srcFile, string dstFile)
        {
            string errorMessage = this.MakeErroMessage(errCode, srcFile, dstFile);

            if (errorMessage.IsNullOrEmpty())
            {
                return;
            }

            this.textBoxErrorDetail.AppendText(errorMessage + "\r\n\r\n");
        }

        private string MakeErroMessage(uint errCode, string srcFile, string dstFile)
        {
            // Codes this check accepts produce no message at all.
            if (DPPMWare.IsOKWithoutException(errCode))
            {
                return string.Empty;
            }

            string format = ErrorMessageFormat;
            string errorSource = srcFile;
            string errorDist = dstFile;
            string errorReason = string.Empty;

            // Known codes map to their own localized reason; every other code gets the generic
            // reason from the default case.
            switch (errCode)
            {
                case 64:
                    errorReason = DAPStrings.Properties.Resources.LOCAL0702;
                    break;

                case 3:
                    errorReason = DAPStrings.Properties.Resources.LOCAL0879;
                    break;

                case 43:
                    errorReason = DAPStrings.Properties.Resources.LOCAL0704;
                    break;

                case 34:
                    errorReason = DAPStrings.Properties.Resources.LOCAL0703;
                    break;

                case 42:
                    errorReason = DAPStrings.Properties.Resources.LOCAL0705;
                    break;

                case 41:
                    errorReason = DAPStrings.Properties.Resources.LOCAL0706;
                    break;

                case 7:
                    errorReason = DAPStrings.Properties.Resources.LOCAL1054;
                    break;

                default:
                    errorReason = DAPStrings.Properties.Resources.LOCAL0707;
                    break;
            }

            // Example: "a.tif ---> a.jpg", newline, two indent units, then the reason text.
            return string.Format(format, errorSource, errorDist, errorReason);
        }

        /// <summary>
        /// Filling both bars makes IsBatchCompleted true, which lets FormClosing proceed. The bars
        /// and progress labels are then hidden or blanked for the finished state.
        /// </summary>
        private void CompleteControls()
        {
            this.progressBarOverall.Value = this.progressBarOverall.Maximum;
            this.progressBarCurrent.Value = this.progressBarCurrent.Maximum;

            this.labelSrcDir.Text = string.Empty;
            this.labelSrcFile.Text = string.Empty;
            this.labelDstDir.Text = string.Empty;
            this.labelDstFile.Text = string.Empty;
            this.labelOverall.Text = string.Empty;

            this.progressBarOverall.Visible = false;
            this.labelCurrent.Text = string.Empty;

            this.progressBarCurrent.Visible = false;
        }

        /// <summary>
        /// Forwards to the batch process and raises NotifyRecipeUpdated with the script path
        /// whatever error code comes back, then returns that code unchanged.
        /// </summary>
        public uint AdaptFileToRecipeScript(string fileRecipeScriptPath)
        {
            var error = this.batchProcess.AdaptFileToRecipeScript(fileRecipeScriptPath);
            this.NotifyRecipeUpdated(scriptPath);
            return error;
        }

        #endregion

        #region Dispose

        /*-------------------------------------------------------------------------
            D I S P O S E
        -------------------------------------------------------------------------*/
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check matters.
            // batchProcess is nulled so a second Dispose skips it.
            if (disposing)
            {
                if (null != this.components)
                    this.components.Dispose();
                if (null != this.batchProcess)
                {
                    this.batchProcess.Dispose();
                    this.batchProcess = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        #region InitializeComponent
        /*-------------------------------------------------------------------------
           W I N D O W S     F O R M     D E S I G N E R     C O D E
        -------------------------------------------------------------------------*/
        private void InitializeComponent()
        {
            this.progressBarOverall = new System.Windows.Forms.ProgressBar();
            this.labelSrc = new System.Windows.Forms.Label();
            this.labelOverall = new System.Windows.Forms.Label();
            this.progressBarCurrent = new System.Windows.Forms.ProgressBar();
            this.labelCurrent = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.labelError = new System.Windows.Forms.Label();
            this.checkBoxAutoCloseWhenNoError = new System.Windows.Forms.CheckBox();
            this.labelSuccessCount = new System.Windows.Forms.Label();
            this.labelErrorCount = new System.Windows.Forms.Label();
            this.buttonShowHideErrorDetail = new System.Windows.Forms.Button();
            this.textBoxErrorDetail = new System.Windows.Forms.TextBox();
            this.labelSrcDir = new System.Windows.Forms.Label();
            this.labelSrcFile = new System.Windows.Forms.Label();
            this.labelDst = new System.Windows.Forms.Label();
            this.labelDstDir = new System.Windows.Forms.Label();
            this.labelDstFile = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // progressBarOverall
            //
            this.progressBarOverall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarOverall.Location = new System.Drawing.Point(12, 120);
            this.progressBarOverall.Name = "progressBarOverall";
            this.progressBarOverall.Size = new System.Drawing.Size(594, 25);
            this.progressBarOverall.TabIndex = 1;
            //
            // labelSrc
            //
            this.labelSrc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSrc.Location = new System.Drawing.Point(12, 9);
            this.labelSrc.Name = "labelSrc";
            this.labelSrc.Size = new System.Drawing.Size(594, 18);
            this.labelSrc.TabIndex = 0;
            this.labelSrc.Text = "*SaveBatchProsessingFile";
            //
            // labelOverall
            //
            this.labelOverall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOverall.Location = new System.Drawing.Point(12, 148);
            this.labelOverall.Name = "labelOverall";
            this.labelOverall.Size = new System.Drawing.Size(594, 24);
            this.labelOverall.TabIndex = 2;
            this.labelOverall.Text = "*0/0";
            this.labelOverall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // progressBarCurrent
            //
            this.progressBarCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarCurrent.Location = new System.Drawing.Point(12, 175);
            this.progressBarCurrent.Name = "progressBarCurrent";
            this.progressBarCurrent.Size = new System.Drawing.Size(594, 25);
            this.progressBarCurrent.TabIndex = 3;
            //
            // labelCurrent
            //
            this.labelCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurrent.Location = new System.Drawing.Point(12, 203);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(594, 24);
            this.labelCurrent.TabIndex = 4;
            this.labelCurrent.Text = "*0%";
            this.labelCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // buttonCancel
            //
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(239, 230);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(140, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "*CommonDlgCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // panel1
            //
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Location = new System.Drawing.Point(12, 259);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 1);
            this.panel1.TabIndex = 6;
            //
            // labelSuccess
            //
            this.labelSuccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSuccess.Location = new System.Drawing.Point(10, 263);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(440, 24);
            this.labelSuccess.TabIndex = 7;
            this.labelSuccess.Text = "*SaveBatchNormallyProcessed";
            this.labelSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labelError
            //
            this.labelError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelError.Location = new System.Drawing.Point(10, 287);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(440, 24);
            this.labelError.TabIndex = 9;
            this.labelError.Text = "*SaveBatchError";
            this.labelError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // checkBoxAutoCloseWhenNoError
            //
            this.checkBoxAutoCloseWhenNoError.AutoSize = true;
            this.checkBoxAutoCloseWhenNoError.Location = new System.Drawing.Point(12, 321);
            this.checkBoxAutoCloseWhenNoError.Name = "checkBoxAutoCloseWhenNoError";
            this.checkBoxAutoCloseWhenNoError.Size = new System.Drawing.Size(189, 16);
            this.checkBoxAutoCloseWhenNoError.TabIndex = 11;
            this.checkBoxAutoCloseWhenNoError.Text = "*SaveBatchCloseDialogFinished";
            this.checkBoxAutoCloseWhenNoError.UseVisualStyleBackColor = true;
            this.checkBoxAutoCloseWhenNoError.CheckedChanged += new System.EventHandler(this.checkBoxAutoCloseWhenNoError_CheckedChanged);
            //
            // labelSuccessCount
            //
            this.labelSuccessCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSuccessCount.Location = new System.Drawing.Point(456, 263);
            this.labelSuccessCount.Name = "labelSuccessCount";
            this.labelSuccessCount.Size = new System.Drawing.Size(148, 24);
            this.labelSuccessCount.TabIndex = 8;
            this.labelSuccessCount.Text = "*0";
            this.labelSuccessCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelErrorCount
            //
            this.labelErrorCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelErrorCount.Location = new System.Drawing.Point(456, 287);
            this.labelErrorCount.Name = "labelErrorCount";
            this.labelErrorCount.Size = new System.Drawing.Size(148, 24);
            this.labelErrorCount.TabIndex = 10;
            this.labelErrorCount.Text = "*0";
            this.labelErrorCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // buttonShowHideErrorDetail
            //
            this.buttonShowHideErrorDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShowHideErrorDetail.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonShowHideErrorDetail.Location = new System.Drawing.Point(466, 314);
            this.buttonShowHideErrorDetail.Name = "buttonShowHideErrorDetail";
            this.buttonShowHideErrorDetail.Size = new System.Drawing.Size(140, 23);
            this.buttonShowHideErrorDetail.TabIndex = 12;
            this.buttonShowHideErrorDetail.Text = "*SaveBatchErrorLog";
            this.buttonShowHideErrorDetail.UseVisualStyleBackColor = true;
            this.buttonShowHideErrorDetail.Click += new System.EventHandler(this.buttonShowHideErrorDetail_Click);
            //
            // textBoxErrorDetail
            //
            this.textBoxErrorDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxErrorDetail.Location = new System.Drawing.Point(12, 343);
            this.textBoxErrorDetail.Multiline = true;
            this.textBoxErrorDetail.Name = "textBoxErrorDetail";
            this.textBoxErrorDetail.ReadOnly = true;
            this.textBoxErrorDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxErrorDetail.Size = new System.Drawing.Size(594, 122);
            this.textBoxErrorDetail.TabIndex = 13;
            //
            // labelSrcDir
            //
            this.labelSrcDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSrcDir.AutoEllipsis = true;
            this.labelSrcDir.Location = new System.Drawing.Point(12, 27);
            this.labelSrcDir.Name = "labelSrcDir";
            this.labelSrcDir.Size = new System.Drawing.Size(594, 18);
            this.labelSrcDir.TabIndex = 0;
            this.labelSrcDir.Text = "*dir";
            //
            // labelSrcFile
            //
            this.labelSrcFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSrcFile.AutoEllipsis = true;
            this.labelSrcFile.Location = new System.Drawing.Point(12, 45);
            this.labelSrcFile.Name = "labelSrcFile";
            this.labelSrcFile.Size = new System.Drawing.Size(594, 18);
            this.labelSrcFile.TabIndex = 0;
            this.labelSrcFile.Text = "*file";
            //
            // labelDst
            //
            this.labelDst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDst.Location = new System.Drawing.Point(12, 63);
            this.labelDst.Name = "labelDst";
            this.labelDst.Size = new System.Drawing.Size(594, 18);
            this.labelDst.TabIndex = 0;
            this.labelDst.Text = "*SaveBatchOutputFile";
            //
            // labelDstDir
            //
            this.labelDstDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDstDir.AutoEllipsis = true;
            this.labelDstDir.Location = new System.Drawing.Point(12, 81);
            this.labelDstDir.Name = "labelDstDir";
            this.labelDstDir.Size = new System.Drawing.Size(594, 18);
            this.labelDstDir.TabIndex = 0;
            this.labelDstDir.Text = "*dir";
            //
            // labelDstFile
            //
            this.labelDstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDstFile.AutoEllipsis = true;
            this.labelDstFile.Location = new System.Drawing.Point(12, 99);
            this.labelDstFile.Name = "labelDstFile";
            this.labelDstFile.Size = new System.Drawing.Size(594, 18);
            this.labelDstFile.TabIndex = 0;
            this.labelDstFile.Text = "*file";
            //
            // form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(618, 477);
            this.Controls.Add(this.textBoxErrorDetail);
            this.Controls.Add(this.checkBoxAutoCloseWhenNoError);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonShowHideErrorDetail);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelCurrent);
            this.Controls.Add(this.progressBarCurrent);
            this.Controls.Add(this.labelOverall);
            this.Controls.Add(this.labelErrorCount);
            this.Controls.Add(this.labelSuccessCount);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.labelDstFile);
            this.Controls.Add(this.labelDstDir);
            this.Controls.Add(this.labelDst);
            this.Controls.Add(this.labelSrcFile);
            this.Controls.Add(this.labelSrcDir);
            this.Controls.Add(this.labelSrc);
            this.Controls.Add(this.progressBarOverall);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPSaveBatchProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "変換保存";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JALLETORSaveBatchForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DAPSaveBatchForm_FormClosed);
            this.Load += new System.EventHandler(this.JALLETORSaveBatchForm_Load);
            this.Shown += new System.EventHandler(this.JALLETORSaveBatchForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBarOverall;
        private System.Windows.Forms.Label labelSrc;
        private System.Windows.Forms.Label labelOverall;
        private System.Windows.Forms.ProgressBar progressBarCurrent;
        private System.Windows.Forms.Label labelCurrent;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.CheckBox checkBoxAutoCloseWhenNoError;
        private System.Windows.Forms.Label labelSuccessCount;
        private System.Windows.Forms.Label labelErrorCount;
        private System.Windows.Forms.Button buttonShowHideErrorDetail;
        /// <summary>
        /// Receives entries from SetErrorMessage; ShowErrorDetail enables it and grows the form to
        /// show it.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxErrorDetail;
        private System.Windows.Forms.Label labelSrcDir;
        private System.Windows.Forms.Label labelSrcFile;
        private System.Windows.Forms.Label labelDst;
        private System.Windows.Forms.Label labelDstDir;
        private System.Windows.Forms.Label labelDstFile;

        #endregion
    }
    #endregion

    #region JALLETORSaveBatchMutex
    /*-------------------------------------------------------------------------
        JALLETORSaveBatchMutex

        コンテンツ変換保存ツールの排他制御用 Mutex クラスです。

    -------------------------------------------------------------------------*/
    internal static class JALLETORSaveBatchMutex
    {
        #region Field
        /// <summary>
        /// Held in static fields for the process lifetime, until the matching Release method runs.
        /// </summary>
        private static Mutex exclusiveMutex;
        private static Mutex serverMutex;

        #endregion

        #region Internal Method

        /*-------------------------------------------------------------------------
            I N T E R N A L     M E T H O D
        -------------------------------------------------------------------------*/
        /// <summary>排他制御用 Mutex を作成して制御権を得る</summary>
        /// <returns>true : 制御権を得られた（コンテンツ変換保存ツールが起動していない）</br>
        ///               false: 制御権が得られなかった（コンテンツ変換保存ツールが起動中）</returns>
        internal static bool CreateExclusiveMutex()
        {
            // Tries to own the named mutex without waiting. False means another holder owns it
            // now. A holder that exited without releasing makes WaitOne throw
            // AbandonedMutexException instead of returning.
            exclusiveMutex = new Mutex(false, JALLETORConst.ExclusiveMutexName);
            return exclusiveMutex.WaitOne(0, false);
        }

        /// <summary>サーバーと変換保存ツールの排他制御用 Mutex を作成して制御権を得る</summary>
        /// <returns>true : 制御権を得られた</returns>
        internal static bool CreateServerMutex()
        {
            serverMutex = new Mutex(false, JALLETORConst.ServerMutexName);
            // Blocks the calling thread with no timeout until the server side releases the mutex,
            // then returns true.
            return serverMutex.WaitOne(Timeout.Infinite);
        }

        /// <summary>排他制御用 Mutex を解放する</summary>
        internal static void ReleaseExclusiveMutex()
        {
            // ReleaseMutex throws unless the calling thread owns the mutex. Call this only after
            // CreateExclusiveMutex returned true, and on that same thread.
            if (exclusiveMutex != null)
            {
                exclusiveMutex.ReleaseMutex();
                exclusiveMutex.Close();
            }
        }

        /// <summary>サーバーと排他制御用 Mutex を解放する</summary>
        internal static void ReleaseServerMutex()
        {
            // Same rule: ReleaseMutex throws unless this thread acquired the mutex through
            // CreateServerMutex.
            if (serverMutex != null)
            {
                serverMutex.ReleaseMutex();
                serverMutex.Close();
            }
        }

        #endregion
    }
    #endregion
}
