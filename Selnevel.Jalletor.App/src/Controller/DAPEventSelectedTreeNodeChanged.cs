/*
 * Handles a change of the selected folder or bookmark tree node. It resolves the node's path,
 * records the node as current, sets the tree view type from the reason and updates the window
 * title. Only when the path differs from the folder whose thumbnails are shown does it reset sort
 * and filter state, close secondary and preview windows, notify listeners and refresh the preview.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Folder;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSelectedTreeNodeChanged : IDAPRequest<TreeNode, DAPReasonForChangedTreeNode>, IDAPNotify<TreeNode, DAPReasonForChangedTreeNode, bool>
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        public event Action<TreeNode, DAPReasonForChangedTreeNode, bool> Notify = (a, b, c) => { };

        public DAPEventSelectedTreeNodeChanged(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request(TreeNode arg1, DAPReasonForChangedTreeNode arg2)
        {
            // 正規のパスでない場合はブランクが返る
            string path = string.Empty;
            // A null node leaves path empty, so the shown thumbnails are cleared below.
            if (arg1 != null)
            {
                // Only a non-null node is resolved, through the controller's
                // EventGetSelectedFolderPath with its default second argument.
                path = _ctrl.EventGetSelectedFolderPath.Request(arg1);
            }
            // The current node is recorded before the title and thumbnail steps, even when the
            // path does not change.
            _dsf.FolderTreeManager.SetCurrentTreeNode(arg1);

            // Any other reason leaves TreeViewType unchanged.
            switch (arg2)
            {
                case DAPReasonForChangedTreeNode.FOLDER_NODE_CLICK:
                case DAPReasonForChangedTreeNode.FOLDER_NODE_KEYDOWN:
                    _ctrl.TreeViewType = DAPThumbnailSelectTree.Folder;
                    break;

                case DAPReasonForChangedTreeNode.BOOKMARK_NODE_CLICK:
                case DAPReasonForChangedTreeNode.BOOKMARK_NODE_KEYDOWN:
                    _ctrl.TreeViewType = DAPThumbnailSelectTree.Bookmark;
                    break;
            }

            // 選択したフォルダのタイトルを表示
            _ctrl.EventSetWindowTitle.Request(arg1);

            // 現在表示してるサムネイルのフォルダと異なる場合のみ処理する
            bool thumbnailLoad = _ctrl.EventGetThumbnailFolderPath.Request() != path;
            // Only a path that differs from the shown folder rebuilds the view; an empty path
            // clears the sort data and releases the previous thumbnail process.
            if (thumbnailLoad)
            {
                //ソート/フィルタ設定の読込み
                _dsf.ImageListManager.EnableFilter(false);
                if (!path.IsNullOrEmpty())
                {
                    _dsf.ImageListManager.LoadSortedData(path);
                }
                else
                {
                    _dsf.ImageListManager.ClearSortedData();
                }
                // Refreshed after the filter is turned off and the sort data changed, so the
                // tooltip shows the new state.
                _ctrl.EventChangeFilterToolTip.Request();

                // 前のフォルダのリスト生成を終了させる
                if (path.IsNullOrEmpty())
                {
                    _dsf.ImageListManager.ReleaseThumbnailProcess();
                }

                // Windows opened for the previous folder are closed before listeners are notified.
                DAPWindowUtility.CloseAllSecondWindow();
                DAPWindowUtility.CloseAllSinglePreviewWindow();

                // Notify always receives true here because it is raised only inside this branch;
                // DAPEventUpdateMenuEnable raises the same signature with false.
                Notify(arg1, arg2, thumbnailLoad);

                // サムネイル表示領域とプレビュー画像を更新
                _ctrl.EventChangePreviewImageSingle.Request();
            }
        }
    }
}
