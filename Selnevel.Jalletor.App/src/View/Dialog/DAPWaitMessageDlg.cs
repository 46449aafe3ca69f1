/*
 * Shows a small modal wait message while an external process runs, and closes itself when that
 * process exits or when a step fails. Execute opens the dialog. Once it is on screen, OnShown runs
 * the optional pre-step, starts the process through the supplied factory, hooks its Exited event
 * and then runs the optional post-step. If either step returns false, the factory yields no
 * process, or an exception is thrown, closeAction is posted instead, so ShowDialog returns to the
 * caller.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;

namespace Selnevel.Jalletor.App.View.Dialog
{
    using DAPStrings = DAPStrings.Properties.Resources;
    public class DAPWaitMessageDlg : DAPDialog
    {
        /// <summary>
        /// Kept after OnShown so the Exited handler stays attached, and disposed together with the
        /// dialog.
        /// </summary>
        protected Process monitorProcess = null;
        protected Func<bool> preProcessAction = null;
        protected Func<Process> createProcess = null;
        protected Func<bool> postProcessAction = null;
        protected Action closeAction = null;

        private Label lblWaitMessage;

        public DAPWaitMessageDlg(DAPController mainController, 
            Func<bool> preProcessAction, Func<Process> createProcessFunc, Func<bool> postProcessAction)
        {
            this.mainController = mainController;

            InitializeComponent();

            SetText();

            this.preProcessAction = preProcessAction;
            this.createProcess = createProcessFunc;
            this.postProcessAction = postProcessAction;

            // Every close path posts this one delegate with BeginInvoke, so Close runs after the
            // current handler returns.
            closeAction = () => Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (monitorProcess != null)
            {
                monitorProcess.Dispose();
                monitorProcess = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public void Execute()
        {
            ShowDialog();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            try
            {
                // Paints the label first, because the steps below run on the UI thread and would
                // otherwise hold back the first paint.
                Refresh();

                if (preProcessAction != null && preProcessAction() == false)
                {
                    BeginInvoke(closeAction);
                    return;
                }

                if (createProcess != null)
                    monitorProcess = createProcess();

                if (monitorProcess != null)
                {
                    // Without this, Process never raises Exited and the dialog would stay open.
                    monitorProcess.EnableRaisingEvents = true;
                    monitorProcess.Exited += new EventHandler(monitorProcess_Exited);

                    if (postProcessAction != null && postProcessAction() == false)
                        BeginInvoke(closeAction);
                }
                else
                {
                    BeginInvoke(closeAction);
                }
            }
            catch
            {
                this.BeginInvoke(this.closeAction);
            }
        }

        void monitorProcess_Exited(object sender, EventArgs e)
        {
            // Exited arrives off the UI thread, so the close is marshalled back with BeginInvoke.
            BeginInvoke(closeAction);
        }


        private void SetText()
        {
            Text = DAPStrings.LOCAL0001;
            lblWaitMessage.Text = DAPStrings.LOCAL0018;
        }

        private void InitializeComponent()
        {
            this.lblWaitMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblWaitMessage
            // 
            this.lblWaitMessage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblWaitMessage.AutoSize = true;
            this.lblWaitMessage.Location = new System.Drawing.Point(82, 24);
            this.lblWaitMessage.Name = "lblWaitMessage";
            this.lblWaitMessage.Size = new System.Drawing.Size(190, 12);
            this.lblWaitMessage.TabIndex = 0;
            this.lblWaitMessage.Text = "処理中です．．．しばらくお待ちください。";
            this.lblWaitMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DAPWaitMessageDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(359, 63);
            this.ControlBox = false;
            this.Controls.Add(this.lblWaitMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPWaitMessageDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
