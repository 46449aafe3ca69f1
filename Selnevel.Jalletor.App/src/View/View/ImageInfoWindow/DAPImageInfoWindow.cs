/*
 * A floating tool window that lists the focused image's name, model, shooting date, rating, full
 * size and lens as label and value rows. The list is rebuilt from mainController.FocusThumbnail
 * only in Refresh. Controller notifications all funnel into RefreshIfVisible, which queues that
 * refresh on the UI thread and skips it while the window is hidden. The context menu's copy and
 * select-all commands come back as controller events handled here. The user's close button hides
 * the window instead of disposing it, so the constructor's subscriptions remain until Dispose
 * removes them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dsf.Image;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.View.ImageInfoWindow
{
    /// <summary>
    /// 画像情報ウィンドウ。フォーカス画像のファイル名・撮影情報を一覧で表示する浮いたウィンドウ
    /// （表示・非表示は DAPLayoutManager.ShowImageInfoWindow が Show/Hide と Opacity で切り替える）
    /// </summary>
    public class DAPImageInfoWindow : DAPDialog
    {
        /// <summary>項目名と値の一覧</summary>
        private ListView infoListView;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        public DAPImageInfoWindow(DAPController mainController)
        {
            this.mainController = mainController;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            // Manual placement leaves the window position to whoever shows it, rather than to the
            // framework.
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(320, 160);

            infoListView = new ListView();
            infoListView.Dock = DockStyle.Fill;
            infoListView.View = System.Windows.Forms.View.Details;
            // There is no header row. The two columns hold the item name (110 px) and its value
            // (200 px), which together take 310 of the 320 px client width.
            infoListView.HeaderStyle = ColumnHeaderStyle.None;
            infoListView.FullRowSelect = true;
            infoListView.BackColor = this.BackColor;
            infoListView.ForeColor = this.ForeColor;
            infoListView.Columns.Add(string.Empty, 110);
            infoListView.Columns.Add(string.Empty, 200);
            Controls.Add(infoListView);

            // 右クリックでコピー・すべて選択
            infoListView.ContextMenuStrip = new ContextMenuStrip();
            DAPContextMenuImageInfoWindow.Create(mainController, infoListView.ContextMenuStrip);

            mainController.NotifyReadyPropertyThumbnail += NotifyReadyPropertyThumbnail;
            mainController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail;
            mainController.NotifyClearThumbnailList += NotifyClearThumbnailList;
            mainController.EventImageInfoWindowCopy.Notify += NotifyImageInfoWindowCopy;
            mainController.EventImageInfoWindowSelectAll.Notify += NotifyImageInfoWindowSelectAll;
            this.FormClosing += (sender, e) =>
            {
                // 閉じるボタンでは破棄せず隠す（次に表示するときに使い回す）
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    // Cancelling keeps the form and its handle alive for the next show. Closes for
                    // any reason other than UserClosing, such as application exit, are not
                    // cancelled and close normally.
                    e.Cancel = true;
                    // Records the hidden state in the settings object so the stored visibility
                    // flag matches the window.
                    Properties.Settings.Default.ImageInfoWindowVisible = false;
                    this.Hide();
                }
            };
        }

        /// <summary>
        /// 表示内容をフォーカス画像の情報で作り直してから再描画する
        /// </summary>
        public override void Refresh()
        {
            // The list is rebuilt before the base repaint so the redraw shows current data. Every
            // call to Refresh therefore also pays for a rebuild.
            UpdateInfo();
            base.Refresh();
        }

        /// <summary>
        /// フォーカス画像の情報を一覧に入れる
        /// </summary>
        private void UpdateInfo()
        {
            DSFImage image = mainController.FocusThumbnail;
            // BeginUpdate and EndUpdate suppress repainting while rows are cleared and re-added,
            // so the list redraws once.
            infoListView.BeginUpdate();
            infoListView.Items.Clear();
            // With no focused image, the list is left empty.
            if (image != null)
            {
                AddItem(Resources.LOCAL0938, image.Name);
                AddItem(Resources.LOCAL0939, image.ModelName);
                // The "G" format gives the short date with long time in the current culture.
                AddItem(Resources.LOCAL0941, image.PhotoDate.ToString("G"));
                AddItem(Resources.LOCAL0943, image.Rating.ToString());
                Size size = image.GetImageFullSize();
                AddItem(Resources.LOCAL0944, string.Format("{0} x {1}", size.Width, size.Height));
                AddItem(Resources.LOCAL0945, image.LensName);
            }
            infoListView.EndUpdate();
        }

        /// <summary>一覧に1行加える</summary>
        private void AddItem(string name, string value)
        {
            // A null value becomes an empty cell so every row has two subitems. The copy handler
            // relies on this when it reads SubItems[1].
            infoListView.Items.Add(new ListViewItem(new[] { name, value ?? string.Empty }));
        }

        /// <summary>選択した行（項目名と値をタブ区切り）をクリップボードに入れる</summary>
        private void NotifyImageInfoWindowCopy()
        {
            var text = new System.Text.StringBuilder();
            foreach (ListViewItem item in infoListView.SelectedItems)
            {
                // Each selected row becomes one line of the form name, tab, value, ended by a
                // newline; two selected rows give two lines.
                text.AppendLine(item.Text + "\t" + item.SubItems[1].Text);
            }
            // With no rows selected, the clipboard is left untouched.
            if (text.Length > 0)
            {
                Clipboard.SetText(text.ToString());
            }
        }

        /// <summary>すべての行を選択する</summary>
        private void NotifyImageInfoWindowSelectAll()
        {
            foreach (ListViewItem item in infoListView.Items)
            {
                item.Selected = true;
            }
        }

        /// <summary>フォーカス画像のプロパティが読めたら表示し直す</summary>
        private void NotifyReadyPropertyThumbnail(ulong thumbnailID)
        {
            DSFImage image = mainController.FocusThumbnail;
            // Only the focused thumbnail's properties matter; notices carrying any other id are
            // ignored.
            if (image != null && image.ThumbnailID == thumbnailID)
            {
                RefreshIfVisible();
            }
        }

        /// <summary>フォーカス画像のプロパティが変わったら表示し直す</summary>
        private void NotifyPropertyChangedThumbnail(DSFImage image)
        {
            // This compares references, so the notice must carry the same object that
            // FocusThumbnail returns.
            if (image != null && image == mainController.FocusThumbnail)
            {
                RefreshIfVisible();
            }
        }

        /// <summary>サムネイルが無くなったら一覧を空にする</summary>
        private void NotifyClearThumbnailList()
        {
            // The rebuild uses whatever FocusThumbnail now returns; if that is null, the list ends
            // up empty.
            RefreshIfVisible();
        }

        /// <summary>表示中のときだけ UI スレッドで表示し直す</summary>
        private void RefreshIfVisible()
        {
            // BeginInvoke throws when no window handle exists, so notices that arrive before the
            // handle is created are dropped.
            if (!IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new Action(() =>
            {
                // Visible is checked on the UI thread when the queued call runs, so a window
                // hidden in the meantime is not rebuilt.
                if (Visible)
                {
                    Refresh();
                }
            }));
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The handlers are removed only on the disposing path, which releases the controller's
            // references to this window.
            if (disposing)
            {
                mainController.NotifyReadyPropertyThumbnail -= NotifyReadyPropertyThumbnail;
                mainController.NotifyPropertyChangedThumbnail -= NotifyPropertyChangedThumbnail;
                mainController.NotifyClearThumbnailList -= NotifyClearThumbnailList;
                mainController.EventImageInfoWindowCopy.Notify -= NotifyImageInfoWindowCopy;
                mainController.EventImageInfoWindowSelectAll.Notify -= NotifyImageInfoWindowSelectAll;
            }
            base.Dispose(disposing);
        }
    }
}
