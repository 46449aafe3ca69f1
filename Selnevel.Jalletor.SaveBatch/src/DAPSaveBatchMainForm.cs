/*
 * Hosts an invisible form that listens on a remote connection for batch messages and opens one
 * progress window per started batch. Load initializes the DSF object and starts the server.
 * Incoming messages record script paths, open windows, pass recipe updates to every open window,
 * or drop top-most status. Each window reports batch start, end and recipe updates back over the
 * same connection. When the last window completes, the mutex is released and the form closes,
 * which stops the server, terminates the DSF object and deletes every recorded script file.
 */
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.SaveBatch
{
    public class DAPSaveBatchMainForm : Form
    {
        public DSF Dsf => dsf;

        private IContainer components;
        private DSF dsf = new DSF();
        private DSFRemoteConnection<DSFBatchDataObject, DSFBatchEventArg> remoteConnection;

        /// <summary>
        /// Open progress windows; the form closes when ProgressCompleted empties this list.
        /// </summary>
        private readonly List<DAPSaveBatchProgressForm> progressWindowList = new List<DAPSaveBatchProgressForm>();
        /// <summary>
        /// Script paths from incoming messages, deleted on close; duplicates are not filtered.
        /// </summary>
        private readonly List<string> batchFilePathList = new List<string>();

        public DAPSaveBatchMainForm(string serverPortName, Font font)
        {
            InitializeComponent();
            // Serving starts only in Load, after the form's handle exists, which the handler's
            // BeginInvoke calls need.
            remoteConnection = new DSFRemoteConnection<DSFBatchDataObject, DSFBatchEventArg>(
                serverPortName,
                DSFUtility.RemoteConnectionBatchUrl,
                DSFUtility.RemoteConnectionAppPortName,
                DSFUtility.RemoteConnectionAppUrl);
        }

        private void JALLETORBatchSaveMainForm_Load(object sender, EventArgs e)
        {
            dsf.Initialize();
            remoteConnection.MessageRecieved += RemoteConnection_MessageRecieved;
            remoteConnection.StartServer();
        }

        private void DAPBatchSaveMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            remoteConnection.EndServer();
            remoteConnection.Dispose();
            dsf.Terminate();
            // Deletes every recorded batch and recipe script path.
            batchFilePathList.ForEach(f => JALLETORUtility.FileDeleteRetry(f));
        }

        private void RemoteConnection_MessageRecieved(DSFBatchDataObject obj)
        {
            switch (obj.ObjectType)
            {
                case DSFBatchDataObjectType.BatchStart:
                    // A BatchStart records its batch script and, if present, its recipe script,
                    // then opens a window for it.
                    batchFilePathList.Add(obj.BatchScriptPath);
                    if (!obj.RecipeScriptPath.IsNullOrEmpty())
                    {
                        batchFilePathList.Add(obj.RecipeScriptPath);
                    }
                    ShowProgress(obj);
                    break;
                case DSFBatchDataObjectType.RecipeAdded:
                    if (!obj.RecipeScriptPath.IsNullOrEmpty())
                    {
                        batchFilePathList.Add(obj.RecipeScriptPath);
                    }
                    // Applied on the UI thread to every open window, not only the one for the
                    // matching batch.
                    BeginInvoke(new Action(() => progressWindowList.ForEach(p => p.AdaptFileToRecipeScript(obj.RecipeScriptPath))));
                    break;
                case DSFBatchDataObjectType.ProcessEnd:
                    // Only top-most status is dropped; windows stay open until each reports
                    // completion.
                    ChangeTopMostWindow(false);
                    break;
            }
        }

        private void ShowProgress(DSFBatchDataObject obj)
        {
            // Creation is posted to the UI thread, so it runs after this handler returns.
            BeginInvoke(new Action(() =>
            {
                var progressForm = new DAPSaveBatchProgressForm(this, obj);
                progressForm.NotifyBatchStarted += path => SendBatchEvent(DSFBatchEventArg.BatchEventArgType.BatchStart, path);
                progressForm.NotifyBatchEnded += path => SendBatchEvent(DSFBatchEventArg.BatchEventArgType.BatchEnd, path);
                progressForm.NotifyRecipeUpdated += path => SendBatchEvent(DSFBatchEventArg.BatchEventArgType.RecipeUpdated, path);
                progressForm.NotifyBatchProcessCompleted += ProgressCompleted;
                // The new window and this form both become top-most, and the form is activated.
                progressForm.TopMost = true;
                progressWindowList.Add(progressForm);
                ChangeTopMostWindow(true);
                progressForm.Show();
            }));
        }

        private bool SendBatchEvent(DSFBatchEventArg.BatchEventArgType type, string path)
        {
            // The lambdas in ShowProgress discard this send result.
            return remoteConnection.SendMessage(new DSFBatchEventArg(type, path));
        }

        private void ProgressCompleted(DAPSaveBatchProgressForm progressWindow)
        {
            progressWindowList.Remove(progressWindow);
            // With two windows open, the first completion leaves one and nothing else happens; the
            // second empties the list, releases the mutex and closes the form.
            if (progressWindowList.Count <= 0)
            {
                JALLETORSaveBatchMutex.ReleaseExclusiveMutex();
                Close();
            }
        }

        private void ChangeTopMostWindow(bool topMost)
        {
            if (topMost)
            {
                if (!TopMost)
                {
                    TopMost = true;
                }
                Activate();
            }
            else
            {
                progressWindowList.ForEach(p =>
                {
                    if (p.TopMost)
                    {
                        p.TopMost = false;
                    }
                });
                if (TopMost)
                {
                    TopMost = false;
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_ACTIVATEAPP = 0x001C;
            const int INACTIVE = 0x00000000;

            // WM_ACTIVATEAPP with wParam zero means another application is being activated, so the
            // batch windows stop staying above it.
            if (m.Msg == WM_ACTIVATEAPP && (IntPtr)m.WParam == (IntPtr)INACTIVE)
            {
                ChangeTopMostWindow(false);
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (remoteConnection != null)
                {
                    remoteConnection.Dispose();
                    // Setting the field to null makes any later Dispose call skip it.
                    remoteConnection = null;
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Zero opacity and no taskbar entry, icon or control box keep this form out of sight.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96, 96);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(155, 22);
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DAPBatchSaveMainForm";
            Opacity = 0D;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "JALLETORBatchSaveMainForm";
            FormClosed += new FormClosedEventHandler(DAPBatchSaveMainForm_FormClosed);
            Load += new EventHandler(JALLETORBatchSaveMainForm_Load);
            ResumeLayout(false);
        }

    }
}
