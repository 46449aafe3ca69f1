/*
 * Shows a dialog window that starts downloading one file from a URL as soon as it is constructed,
 * shows percentage progress on a bar, and returns a dialog result of true only when the download
 * finished. The constructor starts the transfer through DownloadCommon with two callbacks:
 * progress updates are passed to the UI dispatcher, and completion moves the window into COMPLETE
 * or ERROR. The status field drives the rest. updateStatus sets the message and button states, the
 * closing handler refuses to close until a terminal state, and a 30-second timer aborts the
 * download when progress stalls. The system menu and Alt+F4 are disabled, so the window can only
 * be closed through its buttons.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Net;
using System.IO;

namespace UpdaterDownloader
{
    /// <summary>
    /// DownloadMainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class DownloadMainWindow : Window
    {
        /// <summary>
        /// Lifecycle states: INIT and DOWNLOAD are in progress, while CANCEL, COMPLETE and ERROR
        /// are terminal states in which the window may close and the timer is stopped.
        /// </summary>
        private enum STATUS
        {
            INIT = 0,
            DOWNLOAD = 1,
            CANCEL = 2,
            COMPLETE = 3,
            ERROR = 4
        }
        private DownloadCommon downloadUtility;
        private STATUS status;
        /// <summary>
        /// Full path the file is saved to, kept so cleanDownloadFile can delete a partial file
        /// after a cancel, error or stall.
        /// </summary>
        public string downloadFilePath; // ダウンロード変数
        /// <summary>
        /// Runs on each timer tick, every 30 seconds. If the bar has not moved since the previous
        /// tick, the download is treated as stalled: it is cancelled, its file is deleted and the
        /// state is set to ERROR. For example, ticks reading 40 and then 40 again abort on the
        /// second tick, while readings of 40 then 55 just store 55.
        /// </summary>
        private void downloadHeartBeat(object sender, EventArgs e)
        {
            if (this.beforeProgressValue == this.progressBar.Value)
            {
                this.downloadUtility.CancelDownload();
                this.cleanDownloadFile();
                this.updateStatus(STATUS.ERROR);
            }
            this.beforeProgressValue = this.progressBar.Value;

        }

        /// <summary>
        /// Clearing WS_SYSMENU from the window style hides the title-bar system menu and its close
        /// button.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// The style is changed here because the native window handle first exists at this point.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var wndAccessor = new WindowInteropHelper(this).Handle;
            var windowStyle = GetWindowLong(wndAccessor, GWL_STYLE);

            windowStyle &= ~WS_SYSMENU;

            SetWindowLong(wndAccessor, GWL_STYLE, windowStyle);
        }

        /// <summary>
        /// Captured on the constructing thread, so this is the UI dispatcher that progress updates
        /// are sent to.
        /// </summary>
        private Dispatcher disp = Dispatcher.CurrentDispatcher;
        private string targetUrl = "http://files.example/downloads/installer.zip";
        private static readonly int WM_SYSKEYDOWN = 0x0104;
        private static readonly int VK_F4 = 0x73;
        private DispatcherTimer timer;
        /// <summary>
        /// Bar value seen at the previous heartbeat tick. It starts at 0.0, so a download still at
        /// zero after the first 30 seconds is aborted.
        /// </summary>
        private double beforeProgressValue;

        public DownloadMainWindow(string appname, string url, string dir)
        {
            this.InitializeComponent();
            // The hook is added on Loaded because HwndSource needs the window handle.
            this.Loaded += (o, e) =>
            {
                var source = HwndSource.FromHwnd(
                    new WindowInteropHelper(this).Handle
                    );
                source.AddHook(WndProc);
            };

            this.DataContext = this;

            this.downloadUtility = new DownloadCommon();
            // 画面上のボタン文言を作る
            this.updateStatus(STATUS.INIT);

            // URL設定(設定が異なる場合は、これを変更する)
            if (url != null)
            {
                this.targetUrl = url;
            }

            this.UpdaterVerLabel.Content = appname;

            string buttonClose = UpdaterDownloader.Properties.Resources.ButtonClose;
            this.startButton.Content = buttonClose;

            string buttonStop = UpdaterDownloader.Properties.Resources.ButtonCancel;
            this.cancelButton.Content = buttonStop;

            string wbdCaption = UpdaterDownloader.Properties.Resources.WindowTitleDownloading;
            this.progressWindow.Title = wbdCaption;

            // The path is computed from the URL and target directory before the transfer starts,
            // so cleanup and the caller can locate the file.
            this.downloadFilePath = this.downloadUtility.getDownloadFilePath(this.targetUrl, dir);
            // The transfer begins here, before the timer exists. Progress arrives through
            // DownloadProgressCallback and the end through DownloadFileCompleted.
            this.downloadUtility.DownloadFile(this.targetUrl, this.downloadFilePath,
                                              new DownloadProgressChangedEventHandler(DownloadProgressCallback),
                                              new AsyncCompletedEventHandler(DownloadFileCompleted));
            this.updateStatus(STATUS.DOWNLOAD);
            // Heartbeat watchdog on the UI dispatcher, ticking every 30 seconds until a terminal
            // state stops it.
            this.timer = new DispatcherTimer(DispatcherPriority.Normal);
            this.timer.Interval = new TimeSpan(0, 0, 30);
            this.timer.Tick += new EventHandler(downloadHeartBeat);
            this.beforeProgressValue = 0.0;
            this.timer.Start();			
        }

        /// <summary>
        /// Marks WM_SYSKEYDOWN with F4 (Alt+F4) as handled so the window does not act on the close
        /// request; all other messages are left to normal processing.
        /// </summary>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == DownloadMainWindow.WM_SYSKEYDOWN && wParam.ToInt32() == DownloadMainWindow.VK_F4)
            {
                handled = true;
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// ダウンロード画面を閉じる
        /// </summary>
        private void DownloadMainClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing is vetoed while the state is INIT or DOWNLOAD, so the window can only close
            // after a cancel, completion or error.
            e.Cancel = (this.status != STATUS.CANCEL && this.status != STATUS.COMPLETE && this.status != STATUS.ERROR);
            // The caller sees true only for a finished download; a cancel or error yields false.
            this.DialogResult = (this.status == STATUS.COMPLETE);
        }

        /// <summary>
        /// Event Handler
        /// </summary>
        private void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
        {
            // Invoke blocks the download callback until the UI thread has set the bar, because
            // controls may only be touched from their dispatcher's thread.
            disp.Invoke(new Action(() => 
            {
                this.progressBar.Value = e.ProgressPercentage;
            }));
        }
        /// <summary>
        /// Any exception from the existence check or the delete is swallowed, so cleanup never
        /// stops the state change that follows it.
        /// </summary>
        private void cleanDownloadFile()
        {
            try
            {
                if (File.Exists(this.downloadFilePath))
                {
                    File.Delete(this.downloadFilePath);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Event Handler
        /// </summary>
        private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A user cancel has already set CANCEL in button1_Click, so only the partial file is
            // removed and the status is left unchanged.
            if (this.status == DownloadMainWindow.STATUS.CANCEL)
            {
                // 中止ボタンによるキャンセル処理
                // 途中でダウンロードを中断したものは削除
                this.cleanDownloadFile();
                return;
            }
            // A failed transfer is written to the console, its partial file is removed, and the
            // state becomes ERROR, which stops the timer and enables closing.
            if (e.Error != null)
            {
                Console.WriteLine(e.Error);
                this.cleanDownloadFile();
                this.updateStatus(STATUS.ERROR);
                return;
            }

            // 終わった
            this.updateStatus(STATUS.COMPLETE);
        }

        /// <summary>
        /// 画面の左下のボタンの処理
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            // This button is enabled only in terminal states, and its result matches
            // DownloadMainClose: true only after completion.
            if (this.status == STATUS.COMPLETE)
            {
                this.DialogResult = true;
            }
            else
            {
                this.DialogResult = false;
            }
            // 処理中を除いて、Closeすると効果ある
            if (this.status != STATUS.INIT)
            {
                // In INIT the closing handler would veto anyway, so Close is skipped.
                this.Close();
            }
        }

        /// <summary>
        /// ダウンロードを中止する
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Cancel is requested first, then the state changes to CANCEL; DownloadFileCompleted
            // then sees CANCEL and deletes the partial file.
            this.downloadUtility.CancelDownload();
            this.updateStatus(STATUS.CANCEL);
        }

        /// <summary>
        /// ダウンロード状況の画面表示を更新する
        /// </summary>
        /// <param name="s">状況</param>
        private void updateStatus(STATUS s)
        {
            // The status is stored before the controls change, so the closing and completion
            // handlers see the new state. Each branch enables the close button only in terminal
            // states and the cancel button only during DOWNLOAD.
            this.status = s;
            if (s == STATUS.INIT)
            {
                string message = UpdaterDownloader.Properties.Resources.StartMessage;
                this.textBlock.Content = message;
                this.startButton.IsEnabled = false;
                this.cancelButton.IsEnabled = false;
            }
            else if (s == STATUS.DOWNLOAD)
            {
                string message = UpdaterDownloader.Properties.Resources.DownloadProgress;
                this.textBlock.Content = message;
                this.startButton.IsEnabled = false;
                this.cancelButton.IsEnabled = true;
            }
            else if (s == STATUS.COMPLETE)
            {
                string message = UpdaterDownloader.Properties.Resources.DownloadComplete;
                this.textBlock.Content = message;
                this.startButton.IsEnabled = true;
                this.cancelButton.IsEnabled = false;
                // Terminal states stop the heartbeat so it cannot mark a finished or cancelled
                // download as stalled.
                this.timer.Stop();
            }
            else if (s == STATUS.CANCEL)
            {
                string message = UpdaterDownloader.Properties.Resources.DownloadCanceled;
                this.textBlock.Content = message;
                this.startButton.IsEnabled = true;
                this.cancelButton.IsEnabled = false;
                this.timer.Stop();
            }
            else if (s == STATUS.ERROR)
            {
                string message = UpdaterDownloader.Properties.Resources.ErrorOccurred;
                this.textBlock.Content = message;
                this.startButton.IsEnabled = true;
                this.cancelButton.IsEnabled = false;
                this.timer.Stop();
            }
        }
    }
}
