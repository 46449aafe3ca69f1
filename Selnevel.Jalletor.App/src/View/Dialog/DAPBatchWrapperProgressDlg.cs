/*
 * Shows progress for a DSFBatchWrapperProcess and closes itself when the process reports
 * completion. The constructor subscribes to the process's ProgressUpdated and ProgressCompleted
 * events. OnShown starts the process and a delay timer. The form stays fully transparent until
 * that timer fires, so a process that finishes within the delay closes the dialog before it is
 * ever seen. Progress events may arrive off the UI thread, so updates are marshalled with
 * BeginInvoke before the bar, percent label, title and message labels are touched. Cancelling asks
 * the process to stop and records IsCancelled for the caller, but the dialog still closes only
 * through the completion event.
 */
namespace Selnevel.Jalletor.App.View.Dialog
{
    using Selnevel.Jalletor.App.Controller;
    using Selnevel.Jalletor.App.Model;
    using Selnevel.Jalletor.App.Utility;
    using Selnevel.Jalletor.App.View.Window;
    using Selnevel.Jalletor.Common.Utility;
    using Selnevel.Jalletor.Dsf.Batch;
    using Selnevel.Jalletor.Dsf.BatchWrapper;
    using DAPStrings.Properties;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// đʖʂ̐\
    /// </summary>
    public partial class DAPBatchWrapperProgressDlg : DAPProgressDlg
    {
        /// <summary>
        /// Delay before the transparent dialog becomes visible; runs that finish sooner never show
        /// it.
        /// </summary>
        private static readonly int AppearDelayMilliSec = 600;

        /// <summary>
        /// A WinForms timer, so its Tick runs on the UI thread and can change Opacity directly.
        /// </summary>
        private System.Windows.Forms.Timer appearTimer = new System.Windows.Forms.Timer();

        // o[WɕʂĕKv͂Ȃ͂ǁAbZ[Wpɑ.
        private string[] titleList = Array.Empty<string>();
        private string[] messageList1 = Array.Empty<string>();
        private string[] messageList2 = Array.Empty<string>();

        private readonly DSFBatchWrapperProcess batchWrapperProcess;
        private readonly bool CancelEnabled;

        /// <summary>
        /// Returning true lets the dialog appear without taking activation from the window that was
        /// active.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Set only by the cancel button; read after the dialog closes to tell a cancelled run from
        /// a finished one.
        /// </summary>
        public bool IsCancelled
        {
            get;
            private set;
        }

        /// <summary>
        /// Write-only. Passing false switches the bar to marquee style and hides the percent label;
        /// passing true only shows the label and leaves the bar style as it was.
        /// </summary>
        public bool HasProgressLabel
        {
            set
            {
                if (!value)
                {
                    this.progressBar.Style = ProgressBarStyle.Marquee;
                }

                this.currentProgressLabel.Visible = value;
            }
        }

        public DAPBatchWrapperProgressDlg(DAPController ctrl, DSFBatchWrapperProcess batchWrapperProcess, string[] titleList, string[] msgList1, string[] msgList2)
            : this(ctrl, batchWrapperProcess, titleList, msgList1, msgList2, false)
        {
        }

        /// <summary>
        /// Each of titleList, msgList1 and msgList2 needs at least one element, because the base
        /// constructor reads index 0 of all three before this body runs.
        /// </summary>
        public DAPBatchWrapperProgressDlg(DAPController ctrl, DSFBatchWrapperProcess batchWrapperProcess, string[] titleList, string[] msgList1, string[] msgList2, bool cancelEnabled)
            : base(ctrl, titleList[0], msgList1[0], msgList2[0])
        {
            this.titleList = titleList;
            this.messageList1 = msgList1;
            this.messageList2 = msgList2;
            this.IsCancelled = false;
            this.batchWrapperProcess = batchWrapperProcess;

            // Subscribing here, before OnShown calls Execute, means no event from the run is
            // raised before a handler is attached.
            this.batchWrapperProcess.ProgressUpdated += this.BatchWrapperProcess_ProgressUpdated;
            this.batchWrapperProcess.ProgressCompleted += this.BatchWrapperProcess_ProgressCompleted;
            this.CancelEnabled = cancelEnabled;

            this.appearTimer.Interval = AppearDelayMilliSec;
            this.appearTimer.Tick += this.appearTimer_Tick;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.IsCancelVisible = this.CancelEnabled;

            // f̈׃vO\܂Ŕ
            this.Opacity = 0;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            this.Focus();

            // The run starts only once the form is on screen, and the appear timer is started
            // after Execute returns.
            this.batchWrapperProcess.Execute();

            this.appearTimer.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Stopping the timer on close keeps a pending Tick from setting Opacity on a closing
            // form.
            this.appearTimer.Stop();
        }

        private void appearTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer is stopped at its first tick, so the dialog becomes opaque once,
            // after 600 ms.
            this.appearTimer.Stop();
            // f̈׃vO\܂Ŕ
            this.Opacity = 1;
        }

        private void BatchWrapperProcess_ProgressUpdated(object sender, JALLETOREventArgs<uint> e)
        {
            // Updates always use message index 0, so the title and message labels stay on their
            // first entries and only the value changes; e.Value is cast from uint to int before
            // clamping.
            this.SetProgressValueAndLabel(0, (int)e.Value);
        }

        private void BatchWrapperProcess_ProgressCompleted(object sender, EventArgs e)
        {
            // The error code is read here, in the event handler, before the UI work is queued.
            var error = this.batchWrapperProcess.Error;

            // Closing runs on the main window's UI thread through BeginInvokeIfRequired, since
            // completion may be reported from another thread.
            JALLETORUtility.BeginInvokeIfRequired(DAPMainWindow.Instance, () =>
            {
                this.appearTimer.Stop();
                // Filling the bar first shows the run as complete while any warning box is open.
                this.progressBar.Value = this.progressBar.Maximum;

                // z[gʂ̗܂Ԃ
                if (Dsf.DPPMWare.IsError(error) && (error != 5u))
                {
                    DAPMessageBox.ShowWarningSaveFileOrScript(error);
                }

                this.Close();
            });
        }

        protected override void cancelButton_Click(object sender, EventArgs e)
        {
            // Disabling the button first keeps repeated clicks from calling Cancel again; the form
            // is not closed here.
            this.cancelButton.Enabled = false;
            this.batchWrapperProcess.Cancel();
            this.IsCancelled = true;
        }

        private void SetProgress(int messageIndex, int maxCount, int processCount)
        {
            this.SetProgressValueAndLabel(messageIndex, (int)(((double)processCount / (double)maxCount) * 100));
        }

        private void DisableCancel()
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    // ԊĎIɌĂяo邱Ƃɂ炸łOɎ~
                    this.cancelButton.Enabled = false;
                }));
            }
        }

        private void SetProgressValueAndLabel(int messageIndex, int val)
        {
            // Called from event threads; off the UI thread the same call is re-queued through
            // BeginInvoke and the method returns, so the code below only runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.SetProgressValueAndLabel(messageIndex, val);
                }));
                return;
            }

            // Niցɏȑsꍇɔł͏オ̘AŃIo܂Ă鎖
            this.progressBar.Value = val.Clamp(this.progressBar.Minimum, this.progressBar.Maximum);

            // The value was clamped to the bar's range just above (on a 0 to 100 bar, 130 becomes
            // 100), and the label formats that clamped value, not the raw val.
            this.currentProgressLabel.Text = String.Format(PercentLabelFormat, this.progressBar.Value);
            
            // An index past the end of a list falls back to its last entry: with three titles,
            // index 5 clamps to 2 and shows the third title.
            if ((this.titleList != null) && (this.titleList.Length > 0))
            {
                this.Text = this.titleList[messageIndex.Clamp(0, this.titleList.Length - 1)];
            }
            if ((this.messageList1 != null) && (this.messageList1.Length > 0))
            {
                this.meessageLabel.Text = this.messageList1[messageIndex.Clamp(0, this.messageList1.Length - 1)];
            }
            if ((this.messageList2 != null) && (this.messageList2.Length > 0))
            {
                this.message2Label.Text = this.messageList2[messageIndex.Clamp(0, this.messageList2.Length - 1)];
            }
        }
    }
}
