/*
 * Expands a tree node through the folder tree manager. The optional flag, false by default, is
 * forwarded as is, and the manager's boolean result is returned.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventExpandTreeNode : IDAPRequestWithResult<TreeNode, bool, bool>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventExpandTreeNode(
            DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public bool Request(TreeNode arg1, bool arg2 = false)
        {
            return _dsf.FolderTreeManager.ExpandTreeNode(arg1, arg2);
        }
    }
}
