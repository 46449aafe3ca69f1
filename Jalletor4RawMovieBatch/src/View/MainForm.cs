/*
 * Shows the progress of a batch file-conversion run and lets the user cancel or close it. A data
 * source is attached through DataSource, and each ProgressUpdated event is sent to the UI thread
 * with BeginInvoke, where it updates the file-path labels, both progress bars and the success and
 * error counters. Cancelling from the button, Escape or the close box only raises Canceled while
 * the batch is running. Once the source reports IsCompleted, the form clears its controls and
 * either closes itself or turns the cancel button into a close button. The success and error
 * counts live only in the label text.
 */
using Jalletor4RawMovieBatch.Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Jalletor4RawMovieBatch.View
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set once the batch has completed without auto-closing; from then on the cancel button
        /// and Escape close the form instead of raising Canceled.
        /// </summary>
        private bool closeByCancelButton = false;
        /// <summary>
        /// Records that the close box was used while the batch was running, so
        /// BatchProcessCompleted closes the form even when errors were counted.
        /// </summary>
        private bool formCloseButtonClicked = false;

        public IBatchProgressDataSource DataSource
        {
            get
            {
                return this.dataSource;
            }
            set
            {
                // Detaches the handler from the old source before swapping, so a replaced source
                // no longer drives this form and reassignment does not subscribe twice. Assigning
                // null just detaches.
                if (this.dataSource != null)
                {
                    this.dataSource.ProgressUpdated -= new EventHandler(this.DataSource_ProgressUpdated);
                }
                this.dataSource = value;
                if (this.dataSource == null)
                {
                    return;
                }
                this.dataSource.ProgressUpdated += new EventHandler(this.DataSource_ProgressUpdated);
            }
        }

        public bool AutoCloseWhenNoError
        {
            get
            {
                return this.checkBoxAutoCloseWhenNoError.Checked;
            }
            set
            {
                this.checkBoxAutoCloseWhenNoError.Checked = value;
            }
        }

        public bool ErrorLogVisible
        {
            get
            {
                return this.errorLogVisible;
            }
            set
            {
                if (this.errorLogVisible == value)
                {
                    return;
                }
                this.errorLogVisible = value;
                // The amount added or removed is the text box height plus twice the gap above it.
                // With the designer values (top 344, height 122, button bottom 315+23=338) that is
                // 122 + 6*2 = 134 pixels.
                this.buttonShowHideErrorDetail.Text = this.errorLogVisible ? DAPStrings.Properties.Resources.LOCAL0495 : DAPStrings.Properties.Resources.LOCAL0494;
                this.textBoxErrorDetail.Enabled = this.errorLogVisible;
                int num = this.textBoxErrorDetail.Height + (this.textBoxErrorDetail.Top - this.buttonShowHideErrorDetail.Bottom) * 2;
                if (this.errorLogVisible)
                {
                    this.Height += num;
                    return;
                }
                this.Height -= num;
            }
        }

        public event EventHandler Canceled;

        /// <summary>
        /// Starts true to match the designer layout, where the error box is shown, so that setting
        /// false in OnLoad is not a no-op and shrinks the form by the error-box height.
        /// </summary>
        private bool errorLogVisible = true;
        private const string WindowTitleFormat = "{0} - [ {1} ]";
        private const string Tab = "    ";
        /// <summary>
        /// The leading spaces indent directory and file names under their headings. The file line
        /// is indented one step further than its directory.
        /// </summary>
        private const string FileNameLabelDirFormat = "    {0}";
        private const string FileNameLabelFileFormat = "        {0}";
        private const string OverallLabelFormat = "{0} / {1}";
        private const string PercentLabelFormat = "{0} %";
        /// <summary>
        /// Produces "source ---&gt; destination", then a line break and an indented message line.
        /// </summary>
        private const string ErrorMessageFormat = "{0} ---> {1}\r\n        {2}";

        IBatchProgressDataSource dataSource;
        /// <summary>
        /// Each destination path is added at most once, checked by exact string match.
        /// </summary>
        List<string> createImageFilePathList = new List<string>();

        public MainForm()
        {
            this.InitializeComponent();
            this.SetText();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.CancelOrClose();
        }

        private void buttonShowHideErrorDetail_Click(object sender, EventArgs e)
        {
            this.ErrorLogVisible = !this.ErrorLogVisible;
        }

        private void DataSource_ProgressUpdated(object sender, EventArgs e)
        {
            // Ignores events whose sender is not an IBatchProgressDataSource. On completion, only
            // BatchProcessCompleted runs and no final per-file progress is drawn.
            IBatchProgressDataSource batchProgressDataSource = sender as IBatchProgressDataSource;
            if (batchProgressDataSource == null)
            {
                return;
            }
            if (batchProgressDataSource.IsCompleted)
            {
                this.BatchProcessCompleted();
                return;
            }
            this.BatchProcessCurrentProgress(batchProgressDataSource.SrcFilePath, batchProgressDataSource.DstFilePath, batchProgressDataSource.Error, batchProgressDataSource.Progress, batchProgressDataSource.ProgressMax, batchProgressDataSource.ProgressPerFile);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Hides the error log before the first display; see errorLogVisible.
            this.ErrorLogVisible = false;
            base.OnLoad(e);
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // When the batch is still running, the close is refused and Canceled is raised
            // instead. The form then closes later from BatchProcessCompleted because
            // formCloseButtonClicked is set.
            if (this.DataSource == null)
            {
                return;
            }

            if (!this.DataSource.IsCompleted)
            {
                this.formCloseButtonClicked = true;
                this.Canceled?.Invoke(this, EventArgs.Empty);
                e.Cancel = true;
            }
            else
            {
                base.OnFormClosing(e);
    }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is enabled in the designer, so Escape reaches the form even when a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.CancelOrClose();
            }
        }
        /// <summary>
        /// Replaces the designer placeholder texts with resource strings. The counters must start
        /// as "0", because CountUpLabel and BatchProcessCompleted parse those labels as integers.
        /// </summary>
        private void SetText()
        {
            this.Text = DAPStrings.Properties.Resources.LOCAL1586;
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
            this.buttonCancel.Text = DAPStrings.Properties.Resources.LOCAL0003;
            this.checkBoxAutoCloseWhenNoError.Text = DAPStrings.Properties.Resources.LOCAL0493;
            this.buttonShowHideErrorDetail.Text = DAPStrings.Properties.Resources.LOCAL0494;
            this.textBoxErrorDetail.Text = string.Empty;
        }

        private void CancelOrClose()
        {
            // After completion this closes the form. Before it, this only raises Canceled and
            // leaves stopping the batch to the subscriber.
            if (this.closeByCancelButton)
            {
                this.Close();
                return;
            }
            this.Canceled?.Invoke(this, EventArgs.Empty);
        }

        private void BatchProcessCurrentProgress(string srcFilepath, string dstFilepath, uint error, uint currentProcessNum, uint processNum, uint percent)
        {
            // BeginInvoke queues the work onto the thread that owns the form's handle, so
            // ProgressUpdated may be raised from a worker thread.
            this.BeginInvoke(new System.Action(() =>
            {
                string srcDir = string.Empty;
                string srcFile = string.Empty;
                string dstDir = string.Empty;
                string dstFile = string.Empty;
                // If splitting either path throws, all four parts are blanked together, so the
                // labels never mix a parsed source with an unparsed destination.
                try
                {
                    srcDir = JALLETORUtility.GetParentDirectoryPath(srcFilepath);
                    srcFile = System.IO.Path.GetFileName(srcFilepath);
                    dstDir = JALLETORUtility.GetParentDirectoryPath(dstFilepath);
                    dstFile = System.IO.Path.GetFileName(dstFilepath);
                }
                catch
                {
                    srcDir = string.Empty;
                    srcFile = string.Empty;
                    dstDir = string.Empty;
                    dstFile = string.Empty;
                }
                this.SetFileLabel(srcDir, srcFile, dstDir, dstFile);
                this.SetProgress(currentProcessNum, processNum, percent);
                this.SetSuccessError(percent, error, srcFile, dstFile);

                string currentFilePath = System.IO.Path.Combine(dstDir, dstFile);
                if (createImageFilePathList.Find(f => f == currentFilePath) == null) { createImageFilePathList.Add(currentFilePath); }

                this.Invalidate();
            }));
        }

        private void BatchProcessCompleted()
        {
            this.BeginInvoke(new System.Action(() =>
            {
                this.CompleteControls();
                // The error count is read back from the label text, which this class only ever
                // sets to integer strings.
                if ((this.AutoCloseWhenNoError && (int.Parse(this.labelErrorCount.Text) == 0)) || this.formCloseButtonClicked)
                {
                    this.Close();
                    return;
                }
                this.buttonCancel.Text = DAPStrings.Properties.Resources.LOCAL0015;
                this.closeByCancelButton = true;
            }));
        }

        private void SetFileLabel(string srcDir, string srcFile, string dstDir, string dstFile)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(srcDir);
            // Adds a trailing separator when missing, so "C:\in" is shown as "    C:\in\" and a
            // path that already ends in a separator is not doubled.
            if (!srcDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                stringBuilder.Append(System.IO.Path.DirectorySeparatorChar);
            }
            this.labelSrcDir.Text = string.Format(FileNameLabelDirFormat, stringBuilder);
            this.labelSrcFile.Text = string.Format(FileNameLabelFileFormat, srcFile);
            stringBuilder.Clear();
            stringBuilder.Append(dstDir);
            if (!dstDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                stringBuilder.Append(System.IO.Path.DirectorySeparatorChar);
            }
            this.labelDstDir.Text = string.Format(FileNameLabelDirFormat, stringBuilder);
            this.labelDstFile.Text = string.Format(FileNameLabelFileFormat, dstFile);
        }

        private void SetProgress(uint inCurrentProcessNum, uint inProcessNum, uint inPercent)
        {
            // The zero-based index is shown one-based and bounded through Clamp between 1 and the
            // file count, so index 2 of 4 reads "3 / 4".
            this.labelOverall.Text = string.Format(OverallLabelFormat, JALLETORUtility.Clamp(inCurrentProcessNum + 1u, 1u, inProcessNum), inProcessNum);
            this.Text = string.Format(WindowTitleFormat, DAPStrings.Properties.Resources.LOCAL1586, this.labelOverall.Text);
            // Overall percent is the share of finished files plus this file's share of one file's
            // slot. With index 2 of 4 at 50%: 2/4*100 = 50, plus 1/4*50 = 12.5, which gives 62.
            int value = (int)(((double)inCurrentProcessNum / (double)inProcessNum) * 100.0d + 1.0d / inProcessNum * inPercent);
            this.progressBarOverall.Value = JALLETORUtility.Clamp(value, this.progressBarOverall.Minimum, this.progressBarOverall.Maximum);
            this.progressBarCurrent.Value = JALLETORUtility.Clamp((int)inPercent, this.progressBarCurrent.Minimum, this.progressBarCurrent.Maximum);
            this.labelCurrent.Text = string.Format(PercentLabelFormat, inPercent);
        }

        private void SetSuccessError(uint inPercent, uint inError, string srcFile, string dstFile)
        {
            // A file is counted only when its progress reaches exactly 100. A canceled result
            // increments neither counter and writes no message.
            if (inPercent != 100u)
            {
                return;
            }
            if (inError == (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_CODE_OK)
            {
                this.CountUpLabel(ref this.labelSuccessCount);
                return;
            }

            if (inError != (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.M_ERR_CODE_CANCELED)
            {
                this.CountUpLabel(ref this.labelErrorCount);
                this.SetErrorMessage(inError, srcFile, dstFile);
                return;
            }
        }

        private void CountUpLabel(ref Label label)
        {
            int rem = 0;
            // If the text does not parse, the label is left unchanged.
            if (int.TryParse(label.Text, out rem))
            {
                label.Text = ++rem + "";
            }
        }

        private void SetErrorMessage(uint errCode, string srcFile, string dstFile)
        {
            string text = this.MakeErroMessage(errCode, srcFile, dstFile);
            if (text.IsNullOrEmpty())
            {
                return;
            }
            // The blank line keeps separate error entries apart in the log box.
            this.textBoxErrorDetail.AppendText(text + "\r\n\r\n");
        }

        private string MakeErroMessage(uint errCode, string srcFile, string dstFile)
        {
            // When DPPMWare.IsOKWithoutException accepts the code, the message is empty and
            // SetErrorMessage writes nothing.
            if (DPPMWare.IsOKWithoutException(errCode))
            {
                return string.Empty;
            }
            string result = ErrorMessageFormat;
            string arg = srcFile;
            string arg2 = dstFile;
            string arg3;
            switch (errCode)
            {
                case (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_BATCH_EXPORT:
                    arg3 = DAPStrings.Properties.Resources.LOCAL0702;
                    break;
                case (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_CODE_INTERNAL:
                    arg3 = DAPStrings.Properties.Resources.LOCAL0879;
                    break;
                case (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_EXPORT_COPYRIGHT:
                    arg3 = DAPStrings.Properties.Resources.LOCAL0704;
                    break;
                case (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_EXPORT_COPYRIGHTERROR:
                    arg3 = DAPStrings.Properties.Resources.LOCAL0703;
                    break;
                case (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_EXPORT_COPYRIGHTWARNING:
                    arg3 = DAPStrings.Properties.Resources.LOCAL0705;
                    break;
                case (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_EXPORT_MAXLENGTH:
                    arg3 = DAPStrings.Properties.Resources.LOCAL0706;
                    break;
                case (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_CODE_FILEIO:
                    arg3 = DAPStrings.Properties.Resources.LOCAL1054;
                    break;
                // Any code not listed above gets one shared fallback message.
                default:
                    arg3 = DAPStrings.Properties.Resources.LOCAL0707;
                    break;
            }
            return string.Format(result, arg, arg2, arg3);
        }

        private void CompleteControls()
        {
            // The bars are filled to their maximum and then hidden. The path and percent labels
            // are blanked, while the success and error counts stay visible.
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
    }
}
