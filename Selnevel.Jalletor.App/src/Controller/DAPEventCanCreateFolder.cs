/*
 * Answers whether a folder can be created for the given tree node; the folder tree manager's
 * CanCreateFolder decides and its answer is returned unchanged.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventCanCreateFolder : IDAPRequestWithResult<TreeNode, bool>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventCanCreateFolder(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public bool Request(TreeNode arg)
        {
            return _dsf.FolderTreeManager.CanCreateFolder(arg);
        }
    }
}
