/*
 * Shows two lines of text fed by controller notifications: the save folder for remote shooting and
 * the last message received from the camera. The handlers subscribed in the constructor may be
 * called on other threads, so each one builds its text first and marshals only the label update to
 * the UI thread. OnDisposed removes the same two subscriptions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Dsf.Tether.Interface;

namespace Selnevel.Jalletor.App.View.View.Tether
{
    /// <summary>
    /// カメラコントロールパレットのビュー。リモート撮影の保存先フォルダと、カメラから受け取った最後の通知を表示する
    /// </summary>
    public class DAPTetherView : DAPView
    {
        /// <summary>保存先フォルダ</summary>
        private Label folderLabel;
        /// <summary>カメラからの最後の通知</summary>
        private Label messageLabel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="viewName">ビュー名</param>
        public DAPTetherView(DAPController mainController, string viewName) : base(mainController, viewName)
        {
            folderLabel = new Label() { Dock = DockStyle.Top, AutoEllipsis = true, Height = 20 };
            messageLabel = new Label() { Dock = DockStyle.Top, AutoEllipsis = true, Height = 20 };
            // Both labels dock to the top, and folderLabel is added last, so it docks first and
            // sits above messageLabel. The default height is exactly the two 20-pixel rows, 40 in
            // total.
            Controls.Add(messageLabel);
            Controls.Add(folderLabel);
            DefaultViewHeight = folderLabel.Height + messageLabel.Height;

            mainController.EventTetherSetTetherFolderAndSessionFolder.Notify += NotifySetTetherFolder;
            mainController.EventTetherDataReceived.Notify += NotifyTetherDataReceived;
        }

        /// <summary>
        /// 保存先フォルダ（保存フォルダ\セッションフォルダ）を表示する
        /// </summary>
        private void NotifySetTetherFolder(string tetherFolder, string sessionFolder)
        {
            // With no session folder, the base folder is shown as it is. Otherwise the two are
            // joined, with a null base treated as empty, so "C:\Shots" and "S1" give
            // "C:\Shots\S1".
            string path = string.IsNullOrEmpty(sessionFolder) ? tetherFolder : Path.Combine(tetherFolder ?? string.Empty, sessionFolder);
            InvokeIfRequired(() => folderLabel.Text = path);
        }

        /// <summary>
        /// カメラから受け取った通知を表示する
        /// </summary>
        private void NotifyTetherDataReceived(object sender, DSFTetherEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            // An empty or null message falls back to the command ID's ToString text, so every
            // received event replaces the line.
            string text = string.IsNullOrEmpty(e.Message) ? e.CommandID.ToString() : e.Message;
            InvokeIfRequired(() => messageLabel.Text = text);
        }

        /// <summary>UIスレッドで実行する</summary>
        private void InvokeIfRequired(Action action)
        {
            if (InvokeRequired)
            {
                // BeginInvoke posts the update without waiting, so the notifying thread is not
                // held up by the UI. The lambda uses the string that was already computed.
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// 破棄時に通知の登録を外す
        /// </summary>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            // Without this, the controller's events would keep a reference to the disposed view
            // and go on calling into it.
            mainController.EventTetherSetTetherFolderAndSessionFolder.Notify -= NotifySetTetherFolder;
            mainController.EventTetherDataReceived.Notify -= NotifyTetherDataReceived;
            base.OnDisposed(sender, e);
        }
    }
}
