/*
 * Lists collections by name with their image counts, and lets the user pick, create and rename
 * them in place, talking to the main controller only through its events. Controller notifications
 * drive the list: UpdateCollectionList rebuilds it from the controller's name list,
 * AddCollectionNode finds or creates an item, and SelectCollectionChanged moves the selection
 * without reporting back. User selection, a repeat click and the context menu send requests back
 * to the controller. The flags isUpdating, isRenameByMenu and isLabelEditing keep programmatic
 * changes from echoing back, and they limit label editing to renames started from the menu.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.CustomControl;

namespace Selnevel.Jalletor.App.View.View.Collection
{
    /// <summary>
    /// コレクションビュー。コレクションの名前と画像の枚数を一覧で表示し、選んだコレクションを表示対象にする
    /// </summary>
    public class DAPCollectionView : DAPPaletteView
    {
        /// <summary>コレクション一覧</summary>
        private DAPCollectionListView collectionListView;

        /// <summary>右クリックメニュー (新しいコレクション、名前の変更)</summary>
        private ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
        private ToolStripMenuItem menuItemNewCollection = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemRenameCollection = new ToolStripMenuItem();

        /// <summary>右クリックしたコレクションの項目</summary>
        private ListViewItem contextMenuItem;

        /// <summary>名前の変更はメニューからだけ始める（選択中の項目のクリックでは始めない）</summary>
        private bool isRenameByMenu;

        /// <summary>一覧を作り直している間は選択の変更を通知しない</summary>
        private bool isUpdating;

        /// <summary>名前を編集している間</summary>
        private bool isLabelEditing;

        /// <summary>
        /// 名前の編集中はキーを編集欄に渡す（アプリのショートカットにしない）
        /// </summary>
        protected override bool IsEditing => isLabelEditing;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="viewName">ビュー名</param>
        public DAPCollectionView(DAPController mainController, string viewName) : base(mainController, viewName)
        {
            // タブの表示名 (パレットはタブを Tag の文字列で作る)
            Tag = DAPStrings.Properties.Resources.LOCAL0228; // コレクション

            collectionListView = new DAPCollectionListView();
            collectionListView.Dock = DockStyle.Fill;
            collectionListView.View = System.Windows.Forms.View.List;
            collectionListView.MultiSelect = false;
            collectionListView.HideSelection = false;
            collectionListView.BorderStyle = BorderStyle.None;
            // Each item's Name holds the plain collection name while its Text carries the count,
            // so every lookup in this class goes through Name or Items[name], never through Text.
            collectionListView.LabelEdit = true;
            collectionListView.ItemSelectionChanged += CollectionListView_ItemSelectionChanged;
            collectionListView.MouseClick += CollectionListView_MouseClick;
            // Any edit the rename menu did not arm is cancelled. The flag is consumed here, so
            // only the first edit after MenuItemRenameCollection_Click goes ahead, and
            // isLabelEditing is set only in that case.
            collectionListView.BeforeLabelEdit += (sender, e) => { e.CancelEdit = !isRenameByMenu; isLabelEditing = isRenameByMenu; isRenameByMenu = false; };
            collectionListView.AfterLabelEdit += CollectionListView_AfterLabelEdit;
            Controls.Add(collectionListView);

            menuItemNewCollection.Text = DAPStrings.Properties.Resources.LOCAL2201; // 新しいコレクション
            menuItemNewCollection.Click += MenuItemNewCollection_Click;
            menuItemRenameCollection.Text = DAPStrings.Properties.Resources.LOCAL0221; // 名前の変更
            menuItemRenameCollection.Click += MenuItemRenameCollection_Click;
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { menuItemNewCollection, menuItemRenameCollection });
            contextMenuStrip.Opening += ContextMenuStrip_Opening;
            collectionListView.ContextMenuStrip = contextMenuStrip;

            // Each handler subscribed here is removed in OnDisposed, so the two lists must be kept
            // in step.
            mainController.EventAddCollectionNode.Notify += AddCollectionNode;
            mainController.EventUpdateCollectionList.Notify += UpdateCollectionList;
            mainController.EventGetSelectedCollectionName.Notify += GetSelectedCollectionName;
            mainController.EventSelectCollectionChanged.Notify += SelectCollectionChanged;
            mainController.EventCountCollectionItem.Notify += CountCollectionItem;
            mainController.EventMainWindowShown.Notify += MainWindowShown;
        }

        /// <summary>
        /// メインウィンドウが表示されたらコレクションを一覧に出す
        /// </summary>
        private void MainWindowShown()
        {
            mainController.EventShowCollection.Request();
        }

        /// <summary>
        /// コレクションの項目を追加する（名前の項目が既にあればそれを返す）
        /// </summary>
        /// <param name="name">コレクション名</param>
        /// <returns>追加した項目</returns>
        private ListViewItem AddCollectionNode(string name)
        {
            // The lookup is by Name, so a name that is already listed returns the existing item.
            // The tag keeps the plain name because Text later gets the count appended.
            ListViewItem item = collectionListView.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Name == name);
            if (item == null)
            {
                item = new ListViewItem(name);
                item.Name = name;
                item.Tag = new DAPCollectionViewTag() { DisplayName = name };
                collectionListView.Items.Add(item);
            }
            return item;
        }

        /// <summary>
        /// コレクション一覧を今のコレクションに合わせ、枚数を付けて表示し直す
        /// </summary>
        /// <param name="selectName">選択するコレクション名（null なら選択は変えない）</param>
        private void UpdateCollectionList(string selectName)
        {
            // The work is wrapped in an action so a notification arriving off the UI thread is
            // queued to it with BeginInvoke. On the UI thread the action runs at once.
            Action update = () =>
            {
                // isUpdating suppresses selection requests while items are removed and reselected.
                // It is reset in finally even if a controller request throws.
                isUpdating = true;
                // 項目の幅を文字に合わせて計算し直させる
                collectionListView.BeginUpdate();
                try
                {
                    string[] names = mainController.EventGetCollectionNameList.Request() ?? new string[0];
                    // 無くなったコレクションを外す
                    foreach (ListViewItem item in collectionListView.Items.Cast<ListViewItem>().Where(i => !names.Contains(i.Name)).ToList())
                    {
                        collectionListView.Items.Remove(item);
                    }
                    foreach (string name in names)
                    {
                        // Existing items are reused, so they keep their selection. For example, a
                        // collection named Trip with 12 files shows as "Trip (12)".
                        ListViewItem item = AddCollectionNode(name);
                        var tag = (DAPCollectionViewTag)item.Tag;
                        uint count;
                        mainController.EventGetCollectionFileCount.Request(name, out count);
                        tag.Count = count;
                        item.Text = string.Format("{0} ({1})", tag.DisplayName, tag.Count);
                    }
                    // With null the selection is left as it is. Otherwise exactly the item whose
                    // Name matches is selected, or no item if none matches.
                    if (selectName != null)
                    {
                        foreach (ListViewItem item in collectionListView.Items)
                        {
                            item.Selected = item.Name == selectName;
                        }
                    }
                }
                finally
                {
                    collectionListView.EndUpdate();
                    isUpdating = false;
                }
            };
            if (InvokeRequired)
            {
                BeginInvoke(update);
            }
            else
            {
                update();
            }
        }

        /// <summary>
        /// 選択中のコレクション名を返す（未選択なら空文字）
        /// </summary>
        private string GetSelectedCollectionName()
        {
            // This reads Name rather than Text, so the appended count is never part of the result.
            return collectionListView.SelectedItems.Count > 0 ? collectionListView.SelectedItems[0].Name : string.Empty;
        }

        /// <summary>
        /// 表示するコレクションが変わったら、その項目を選択状態にする（選択の変更は通知しない）
        /// </summary>
        /// <param name="name">コレクション名（null なら選択を外す）</param>
        private void SelectCollectionChanged(string name)
        {
            // Items[name] looks the item up by key and returns null for an unknown name, which
            // clears the selection.
            ListViewItem item = name == null ? null : collectionListView.Items[name];
            collectionListView.SetSelectedIndex(item == null ? -1 : item.Index, false);
        }

        /// <summary>
        /// コレクションの画像の枚数が変わったら表示し直す
        /// </summary>
        /// <param name="name">コレクション名</param>
        private void CountCollectionItem(string name)
        {
            // The name is ignored. The whole list is refreshed and the selection is left
            // unchanged.
            UpdateCollectionList(null);
        }

        /// <summary>
        /// 選んだコレクションを表示対象にする
        /// </summary>
        private void CollectionListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Deselect events and events raised during a rebuild are ignored, so only a selection
            // made by the user changes the shown collection.
            if (isUpdating || !e.IsSelected)
            {
                return;
            }
            mainController.EventChangeSelectedCollection.Request(e.Item.Name);
        }

        /// <summary>
        /// フォルダ表示中に選択中のコレクションをもう一度クリックしたら、そのコレクションを表示する
        /// </summary>
        private void CollectionListView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = collectionListView.GetItemAt(e.X, e.Y);
            if (e.Button != MouseButtons.Left || item == null || !item.Selected)
            {
                return;
            }
            // Clicking the already selected item raises no selection change. This check
            // re-requests the collection when the thumbnails are showing a folder or a different
            // collection.
            if (!mainController.IsCollectionSelected || mainController.EventGetThumbnailFolderPath.Request() != item.Name)
            {
                mainController.EventChangeSelectedCollection.Request(item.Name);
            }
        }

        /// <summary>
        /// 右クリックした項目を覚え、名前の変更は項目の上でだけ選べるようにする
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The cursor position is converted to list coordinates to find the item under the
            // right-click. Opening the menu over empty space leaves contextMenuItem null, which
            // disables renaming.
            System.Drawing.Point point = collectionListView.PointToClient(Cursor.Position);
            contextMenuItem = collectionListView.GetItemAt(point.X, point.Y);
            menuItemRenameCollection.Enabled = contextMenuItem != null;
        }

        /// <summary>
        /// 新しいコレクションを作り（既にある名前なら番号を付ける）、名前を編集する
        /// </summary>
        private void MenuItemNewCollection_Click(object sender, EventArgs e)
        {
            string baseName = DAPStrings.Properties.Resources.LOCAL2201;
            string[] names = mainController.EventGetCollectionNameList.Request() ?? new string[0];
            string name = baseName;
            // Numbering starts at 2. For example, if the base name and "base (2)" already exist,
            // the new name is "base (3)".
            for (int n = 2; names.Contains(name); n++)
            {
                name = string.Format("{0} ({1})", baseName, n);
            }
            if (mainController.EventAddCollection.Request(name))
            {
                // If no item with the new name is in the list yet, Items[name] returns null and
                // the rename call below returns without editing.
                contextMenuItem = collectionListView.Items[name];
                MenuItemRenameCollection_Click(sender, e);
            }
        }

        /// <summary>
        /// 右クリックしたコレクションの名前をその場で編集する（枚数を外した名前から）
        /// </summary>
        private void MenuItemRenameCollection_Click(object sender, EventArgs e)
        {
            // The ListView check skips an item that has been removed from the list since the menu
            // opened.
            if (contextMenuItem == null || contextMenuItem.ListView != collectionListView)
            {
                return;
            }
            // The count is stripped before editing so the user edits only the plain name.
            contextMenuItem.Text = ((DAPCollectionViewTag)contextMenuItem.Tag).DisplayName;
            isRenameByMenu = true;
            contextMenuItem.BeginEdit();
        }

        /// <summary>
        /// 編集した名前でコレクションの名前を変える（一覧は名前の変更後に作り直す）
        /// </summary>
        private void CollectionListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            isLabelEditing = false;
            // The edit is always cancelled, so the typed text is never written to the item
            // directly. The item's text is reset by the list rebuild instead.
            e.CancelEdit = true;
            string oldName = collectionListView.Items[e.Item].Name;
            string newName = e.Label == null ? string.Empty : e.Label.Trim();
            // BeginInvoke defers the rename, so the request and any rebuild run after this
            // label-edit event has returned.
            BeginInvoke(new Action(() =>
            {
                // This is captured before the rename request, while the shown path still equals
                // the old name.
                bool isShown = mainController.IsCollectionSelected && mainController.EventGetThumbnailFolderPath.Request() == oldName;
                // An empty, unchanged or refused name rebuilds the list, which restores the "name
                // (count)" text that was cut down for editing.
                if (newName.Length == 0 || newName == oldName || !mainController.EventRenameCollection.Request(oldName, newName))
                {
                    UpdateCollectionList(null);
                }
                else if (isShown)
                {
                    // 表示中のコレクションは新しい名前で表示し直す
                    mainController.EventChangeSelectedCollection.Request(newName);
                }
            }));
        }

        /// <summary>
        /// 破棄時に通知の登録を外す
        /// </summary>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            // These unsubscriptions mirror the constructor's subscriptions one for one.
            mainController.EventAddCollectionNode.Notify -= AddCollectionNode;
            mainController.EventUpdateCollectionList.Notify -= UpdateCollectionList;
            mainController.EventGetSelectedCollectionName.Notify -= GetSelectedCollectionName;
            mainController.EventSelectCollectionChanged.Notify -= SelectCollectionChanged;
            mainController.EventCountCollectionItem.Notify -= CountCollectionItem;
            mainController.EventMainWindowShown.Notify -= MainWindowShown;
            base.OnDisposed(sender, e);
        }
    }
}
