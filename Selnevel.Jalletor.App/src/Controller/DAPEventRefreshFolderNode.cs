/*
 * Refreshes a single tree node through the folder tree manager's RefreshTreeNode; nothing is
 * returned and no controller event follows, unlike the full tree refresh.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventRefreshFolderNode : IDAPRequest<TreeNode>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventRefreshFolderNode(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public void Request(TreeNode arg)
        {
            _dsf.FolderTreeManager.RefreshTreeNode(arg);
        }
    }
}
