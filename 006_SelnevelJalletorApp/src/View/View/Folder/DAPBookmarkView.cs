using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;

namespace Selnevel.Jalletor.App.View.View.Folder
{
    /// <summary>
    /// ブックマークビュー。ブックマークしたフォルダのパスを一覧で表示する（フォルダパレットの2つ目のタブ）
    /// </summary>
    public class DAPBookmarkView : DAPView
    {
        /// <summary>ブックマーク一覧</summary>
        private ListBox bookmarkListBox;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="viewName">ビュー名</param>
        public DAPBookmarkView(DAPController mainController, string viewName) : base(mainController, viewName)
        {
            // タブの表示名 (パレットはタブを Tag の文字列で作る)
            Tag = DAPStrings.Properties.Resources.LOCAL1786;

            bookmarkListBox = new ListBox();
            bookmarkListBox.Dock = DockStyle.Fill;
            bookmarkListBox.IntegralHeight = false;
            bookmarkListBox.BorderStyle = BorderStyle.None;
            bookmarkListBox.GotFocus += (sender, e) => mainController.EventBookmarkViewFocused.Request(true);
            bookmarkListBox.LostFocus += (sender, e) => mainController.EventBookmarkViewFocused.Request(false);
            Controls.Add(bookmarkListBox);

            mainController.EventRefreshBookmarkTree.Notify += RefreshBookmarkList;
            mainController.EventGetSelectedBookmarkPath.Notify += GetSelectedBookmarkPath;
            RefreshBookmarkList();
        }

        /// <summary>
        /// ブックマークの一覧を読み直す（選択していたパスは残っていれば選択し直す）
        /// </summary>
        private void RefreshBookmarkList()
        {
            Action refresh = () =>
            {
                string selected = bookmarkListBox.SelectedItem as string;
                bookmarkListBox.BeginUpdate();
                bookmarkListBox.Items.Clear();
                string[] paths = mainController.EventGetBookmarkPathList.Request();
                if (paths != null)
                {
                    bookmarkListBox.Items.AddRange(paths);
                }
                if (selected != null)
                {
                    bookmarkListBox.SelectedItem = selected;
                }
                bookmarkListBox.EndUpdate();
            };
            if (InvokeRequired)
            {
                BeginInvoke(refresh);
            }
            else
            {
                refresh();
            }
        }

        /// <summary>
        /// 選択中のブックマークのパスを返す（未選択なら空文字）
        /// </summary>
        private string GetSelectedBookmarkPath()
        {
            return (bookmarkListBox.SelectedItem as string) ?? string.Empty;
        }

        /// <summary>
        /// 破棄時に通知の登録を外す
        /// </summary>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            mainController.EventRefreshBookmarkTree.Notify -= RefreshBookmarkList;
            mainController.EventGetSelectedBookmarkPath.Notify -= GetSelectedBookmarkPath;
            base.OnDisposed(sender, e);
        }
    }
}
