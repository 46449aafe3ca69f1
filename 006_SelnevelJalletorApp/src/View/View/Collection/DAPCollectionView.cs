using System;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;

namespace Selnevel.Jalletor.App.View.View.Collection
{
    /// <summary>
    /// コレクションビュー。コレクションの名前と画像の枚数を一覧で表示し、選んだコレクションを表示対象にする
    /// </summary>
    public class DAPCollectionView : DAPView
    {
        /// <summary>コレクション一覧</summary>
        private ListView collectionListView;

        /// <summary>一覧を作り直している間は選択の変更を通知しない</summary>
        private bool isUpdating;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="viewName">ビュー名</param>
        public DAPCollectionView(DAPController mainController, string viewName) : base(mainController, viewName)
        {
            // タブの表示名 (パレットはタブを Tag の文字列で作る)
            Tag = DAPStrings.Properties.Resources.LOCAL0228; // コレクション

            collectionListView = new ListView();
            collectionListView.Dock = DockStyle.Fill;
            collectionListView.View = System.Windows.Forms.View.List;
            collectionListView.MultiSelect = false;
            collectionListView.HideSelection = false;
            collectionListView.BorderStyle = BorderStyle.None;
            collectionListView.SelectedIndexChanged += CollectionListView_SelectedIndexChanged;
            Controls.Add(collectionListView);

            mainController.EventAddCollectionNode.Notify += AddCollectionNode;
            mainController.EventUpdateCollectionList.Notify += UpdateCollectionList;
            mainController.EventGetSelectedCollectionName.Notify += GetSelectedCollectionName;
        }

        /// <summary>
        /// コレクションの項目を追加する（名前の項目が既にあればそれを返す）
        /// </summary>
        /// <param name="name">コレクション名</param>
        /// <returns>追加した項目</returns>
        private ListViewItem AddCollectionNode(string name)
        {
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
            Action update = () =>
            {
                isUpdating = true;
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
                        ListViewItem item = AddCollectionNode(name);
                        var tag = (DAPCollectionViewTag)item.Tag;
                        uint count;
                        mainController.EventGetCollectionFileCount.Request(name, out count);
                        tag.Count = count;
                        item.Text = string.Format("{0} ({1})", tag.DisplayName, tag.Count);
                    }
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
            return collectionListView.SelectedItems.Count > 0 ? collectionListView.SelectedItems[0].Name : string.Empty;
        }

        /// <summary>
        /// 選んだコレクションを表示対象にする
        /// </summary>
        private void CollectionListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isUpdating || collectionListView.SelectedItems.Count == 0)
            {
                return;
            }
            mainController.EventChangeSelectedCollection.Request(collectionListView.SelectedItems[0].Name);
        }

        /// <summary>
        /// 破棄時に通知の登録を外す
        /// </summary>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            mainController.EventAddCollectionNode.Notify -= AddCollectionNode;
            mainController.EventUpdateCollectionList.Notify -= UpdateCollectionList;
            mainController.EventGetSelectedCollectionName.Notify -= GetSelectedCollectionName;
            base.OnDisposed(sender, e);
        }
    }
}
