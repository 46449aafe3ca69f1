/*
 * Shows a wait message while a caller-supplied action runs on a separate thread, and makes the
 * window visible only if the work outlasts a delay. Execute opens the dialog modally. OnShown
 * starts the worker thread and a timer. The form stays fully transparent from OnLoad until the
 * first tick sets Opacity to 1. The action receives closeAction as its argument and ends the
 * dialog by calling it, which works from any thread because it posts Close through BeginInvoke.
 * Exceptions in the action also close the dialog, and an OutOfMemoryException is remembered and
 * rethrown by Execute after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using System.Threading;

namespace Selnevel.Jalletor.App.View.Dialog
{
    using DAPStrings = DAPStrings.Properties.Resources;
    public class DAPWaitMessageDlgThread : DAPDialog
    {
        /// <summary>処理を行うアクションです</summary>
        protected Action<object> processAction = null;
        /// <summary>ダイアログを閉じる処理</summary>
        protected Action closeAction = null;
        /// <summary>別スレッドのオブジェクト</summary>
        protected Thread monitorThread = null;

        /// <summary>システムコマンドのメッセージ</summary>
        const int WM_SYSCOMMAND = 0x0112;

        /// <summary>システムコマンド：閉じる</summary>
        const int SC_CLOSE = 0xF060;

        /// <summary>処理中にメモリ不足が発生したかどうか</summary>
        private bool isOutOfMemory = false;

        private Label lblWaitMessage;

        /// <summary>アクティブ状態にしない</summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
        
        /// <summary>ダイアログが表示されるときの遅延制御タイマー</summary>
        System.Windows.Forms.Timer appearTimer = new System.Windows.Forms.Timer();

        public DAPWaitMessageDlgThread(DAPController mainController, Action<object> action, int interval)
        {
            this.mainController = mainController;
            InitializeComponent();
            SetText();
            this.processAction = action;
            // The worker thread cannot touch the form directly, so Close is posted to the UI
            // thread rather than called.
            this.closeAction = new Action(() => { BeginInvoke(new Action(Close)); });

            // Delay in milliseconds before the transparent form becomes visible; the two-argument
            // constructor passes 1.
            this.appearTimer.Interval = interval;
            this.appearTimer.Tick += new EventHandler(appearTimer_Tick);
        }

        public DAPWaitMessageDlgThread(DAPController mainController, Action<object> action)
            : this(mainController, action, 1)
        {
        }

        public void Execute()
        {
            ShowDialog();

            if(this.isOutOfMemory)
            {
                // Rethrown here on the caller's thread, because the worker only catches the
                // exception and sets the flag.
                throw new OutOfMemoryException();
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Starts invisible, so work that ends before the timer interval never flashes the
            // dialog on screen.
            this.Opacity = 0;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Focus();
                Refresh();
                // Cleared before each run so that a flag from an earlier showing of the same
                // instance does not make Execute throw.
                this.isOutOfMemory = false;

                Action run_action = new Action(()=>{
                    try
                    {
                        // closeAction is passed boxed as object; if the action returns without
                        // calling it, nothing else closes the dialog.
                        processAction(this.closeAction);

                    }
                    catch (OutOfMemoryException)
                    {
                        this.isOutOfMemory = true;

                        if (this.closeAction != null)
                            this.closeAction();
                    }
                    catch (Exception)
                    {
                        // Any other failure is swallowed and only closes the dialog, so Execute
                        // returns normally.
                        if (this.closeAction != null)
                            this.closeAction();
                    }
                });

                // Nothing joins this thread, so Execute can return once Close has been posted,
                // even if the action is still running.
                this.monitorThread = new Thread(new ThreadStart(run_action));
                this.monitorThread.Start();

                appearTimer.Start();
            }
            catch
            {
                // If the thread cannot be started, the dialog closes at once.
                closeAction();
            }
        }

        /// <summary>
        /// ダイアログが表示されるときのタイマメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void appearTimer_Tick(object sender, EventArgs e)
        {
            appearTimer.Stop();

            // 透過を解除
            Opacity = 1;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Stops the timer so that a pending tick cannot make a closing form visible.
            appearTimer.Stop();
        }

        void monitorProcess_Exited(object sender, EventArgs e)
        {
            appearTimer.Stop();
            if (this.closeAction != null)
                this.closeAction();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                // Dropping SC_CLOSE keeps Alt+F4 and the system menu from closing the dialog, so
                // only closeAction can end it.
                if (m.WParam.ToInt32() == SC_CLOSE)
                {
                    return;
                }
            }

            base.WndProc(ref m);
        }

        private void SetText()
        {
            Text = DAPStrings.LOCAL0001;
            lblWaitMessage.Text = DAPStrings.LOCAL0018;
        }
        /// <summary>
        /// ダイアログメッセージのテキストを更新する。
        /// </summary>
        /// <param name="message">ダイアログメッセージ</param>
        public void UpdateText(string message)
        {
            lblWaitMessage.Text = message;
        }
        /// <summary>
        /// ダイアログメッセージのテキストを左揃えにする。
        /// </summary>
        public void SetTextAlignLeft()
        {
            Size textSize = TextRenderer.MeasureText(
                lblWaitMessage.Text, 
                lblWaitMessage.Font);

            Size clientSize = this.ClientSize;
            int x = 10;
            int y = lblWaitMessage.Location.Y;

            // Grows the client area to fit the text with a 10-pixel margin on each side and the
            // label's top offset above and below, and never shrinks it. With text 400x12, y=24 and
            // client 359x63, the width becomes max(359, 420)=420 and the height max(63, 60)=63.
            Size size = new Size(
                        Math.Max(clientSize.Width, textSize.Width + x * 2),
                        Math.Max(clientSize.Height, textSize.Height + y * 2));

            this.ClientSize = size;

            // Moves the label to the left margin and keeps its vertical position.
            lblWaitMessage.Location = new Point(
                    x, 
                    y);
            lblWaitMessage.TextAlign = ContentAlignment.TopLeft;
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
            this.lblWaitMessage.Size = new System.Drawing.Size(130, 12);
            this.lblWaitMessage.TabIndex = 0;
            this.lblWaitMessage.Text = "*CommonMsgInProgress";
            this.lblWaitMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // DAPWaitMessageDlgThread
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(359, 63);
            this.ControlBox = false;
            this.Controls.Add(this.lblWaitMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPWaitMessageDlgThread";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
