/*
 * Wraps TreeView so one call selects a node and, unless told otherwise, expands it and scrolls it
 * into view.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// アプリケーション共通のツリービュー
    /// </summary>
    public class DAPTreeView : TreeView
    {
        /// <summary>
        /// ノードを選択状態にする
        /// </summary>
        /// <param name="node">選択するノード（nullで選択解除）</param>
        /// <param name="ensureVisible">ノードが見える位置までスクロールするか</param>
        /// <param name="expand">ノードを展開するか</param>
        public void SetSelectedNode(TreeNode node, bool ensureVisible = true, bool expand = true)
        {
            this.SelectedNode = node;
            // Passing null clears the selection; the expand and scroll steps are skipped because
            // there is no node to act on.
            if (node == null)
            {
                return;
            }
            if (expand)
            {
                node.Expand();
            }
            if (ensureVisible)
            {
                node.EnsureVisible();
            }
        }
    }
}
