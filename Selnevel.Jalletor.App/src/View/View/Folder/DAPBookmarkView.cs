/*
 * Shows bookmarked folders as top-level nodes of the inherited folder tree, and turns a click on
 * one into controller requests that display that folder and sync the folder view. The controller
 * supplies both the bookmark paths and the TreeNode for each path, so the tree holds only nodes
 * that the controller returns. Add, delete and refresh notifications all end in
 * RefreshBookmarkList, which reconciles the tree against the controller's list. Every subscription
 * made in the constructor is removed in OnDisposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.View.Folder
{
    /// <summary>
    /// ブックマークビュー。ブックマークしたフォルダをツリーで表示し、クリックしたフォルダを表示する（フォルダパレットの2つ目のタブ）
    /// </summary>
    public class DAPBookmarkView : DAPFolderViewBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="viewName">ビュー名</param>
        public DAPBookmarkView(DAPController mainController, string viewName) : base(mainController, viewName)
        {
            // タブの表示名 (パレットはタブを Tag の文字列で作る)
            Tag = DAPStrings.Properties.Resources.LOCAL1786;

            isFolderView = false;

            // フォルダビューと同じ見た目にする
            this.folderTreeView.BackColor = DAPConst.ControlBackColor;
            this.folderTreeView.ImageListHandle = mainController.FolderSmallIconListHandle;
            this.folderTreeView.GotFocus += (sender, e) => mainController.EventBookmarkViewFocused.Request(true);
            this.folderTreeView.LostFocus += (sender, e) => mainController.EventBookmarkViewFocused.Request(false);

            mainController.EventRefreshBookmarkTree.Notify += RefreshBookmarkList;
            mainController.EventGetSelectedBookmarkPath.Notify += GetSelectedBookmarkPath;
            mainController.EventAddBookmarkNode.Notify += AddBookmarkNode;
            mainController.EventDeleteSelectedBookmarkNode.Notify += DeleteSelectedBookmarkNode;
            // The tree is filled once at construction, before any refresh notification arrives.
            RefreshBookmarkList();
        }

        /// <summary>
        /// ブックマークのノードを今のブックマークに合わせる（残るノードはそのまま、選択も変えない）
        /// </summary>
        private void RefreshBookmarkList()
        {
            Action refresh = () =>
            {
                string[] paths = mainController.EventGetBookmarkPathList.Request() ?? new string[0];
                // Paths for which the controller returns no node are dropped, so the tree can hold
                // fewer nodes than there are bookmarks.
                var nodes = paths.Select(path => mainController.EventGetBookmarkNode.Request(path)).Where(node => node != null).ToList();
                folderTreeView.BeginUpdate();
                // Nodes are matched by reference, not by path. Stale nodes are removed first,
                // working from a copied list so the removals do not disturb the enumeration.
                foreach (TreeNode node in folderTreeView.Nodes.Cast<TreeNode>().Where(node => !nodes.Contains(node)).ToList())
                {
                    folderTreeView.Nodes.Remove(node);
                }
                // A missing node is inserted at its index in the bookmark order, and existing
                // nodes are never moved. For example, a tree of [A, C] with bookmarks [A, B, C]
                // gets B inserted at index 1, giving [A, B, C].
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (!folderTreeView.Nodes.Contains(nodes[i]))
                    {
                        folderTreeView.Nodes.Insert(i, nodes[i]);
                    }
                }
                folderTreeView.EndUpdate();
            };
            // A notification arriving off the UI thread is queued to it with BeginInvoke, while on
            // the UI thread the refresh runs at once.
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
        /// ブックマークが追加されたら一覧に出す
        /// </summary>
        /// <param name="path">追加したフォルダのパス</param>
        private void AddBookmarkNode(string path)
        {
            RefreshBookmarkList();
        }

        /// <summary>
        /// 選択中のブックマークを削除する
        /// </summary>
        private void DeleteSelectedBookmarkNode()
        {
            // When the tree itself has no selected node, the node remembered by the last click is
            // used instead.
            TreeNode node = folderTreeView.SelectedNode ?? CurrentSelectedNode;
            if (node == null || !mainController.EventDeleteBookmarkNode.Request(node))
            {
                return;
            }
            // Clearing CurrentSelectedNode when it was the deleted node makes
            // GetSelectedBookmarkPath return an empty string instead of the removed bookmark's
            // path.
            if (node == CurrentSelectedNode)
            {
                CurrentSelectedNode = null;
            }
            RefreshBookmarkList();
        }

        /// <summary>
        /// 選択中のブックマークのパスを返す（未選択なら空文字）
        /// </summary>
        private string GetSelectedBookmarkPath()
        {
            return CurrentSelectedNode == null ? string.Empty : CurrentSelectedNode.GetRealPath();
        }

        /// <summary>
        /// クリックしたブックマークのフォルダを表示し、フォルダビューもそのフォルダに合わせる
        /// </summary>
        /// <param name="node">ノード</param>
        protected override void SelectTreeNode(TreeNode node)
        {
            if (node == null)
            {
                return;
            }
            // The node is stored first so that GetSelectedBookmarkPath and a delete see the
            // clicked node while the requests below run.
            CurrentSelectedNode = node;

            // Sort data is saved before the selection moves. The new node is then reported with
            // the bookmark-click reason, and the folder tree is moved to the same node.
            mainController.EventSaveSortedData.Request();
            mainController.EventSelectedTreeNodeChanged.Request(node, DAPReasonForChangedTreeNode.BOOKMARK_NODE_CLICK);
            mainController.EventChangeSelectedFolderNode.Request(node);

            // 画面の状態に合うようメニューの状態を調整（フォルダビューを合わせた後に）
            mainController.EventUpdateMenuEnable.Request(node, DAPReasonForChangedTreeNode.BOOKMARK_NODE_CLICK);
        }

        /// <summary>
        /// 破棄時に通知の登録を外す
        /// </summary>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            mainController.EventRefreshBookmarkTree.Notify -= RefreshBookmarkList;
            mainController.EventGetSelectedBookmarkPath.Notify -= GetSelectedBookmarkPath;
            mainController.EventAddBookmarkNode.Notify -= AddBookmarkNode;
            mainController.EventDeleteSelectedBookmarkNode.Notify -= DeleteSelectedBookmarkNode;
            base.OnDisposed(sender, e);
        }
    }
}
