/*
 * Answers whether a tree node is the desktop node by deferring to the folder tree manager's
 * IsDesktopNode and returning its answer unchanged.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventIsDesktopNode : IDAPRequestWithResult<TreeNode, bool>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventIsDesktopNode(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public bool Request(TreeNode arg)
        {
            return _dsf.FolderTreeManager.IsDesktopNode(arg);
        }
    }
}
