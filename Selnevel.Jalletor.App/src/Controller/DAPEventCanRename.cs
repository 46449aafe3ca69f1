/*
 * Answers whether the given tree node can be renamed, returning the folder tree manager's
 * CanRename result unchanged; no state is kept between calls.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventCanRename : IDAPRequestWithResult<TreeNode, bool>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventCanRename(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public bool Request(TreeNode arg)
        {
            return _dsf.FolderTreeManager.CanRename(arg);
        }
    }
}
