/*
 * Returns the folder tree manager's SelectedFolderNode property at the time of the call; the
 * selection itself is held and changed by the manager, not here.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetSelectedFolderNode : IDAPRequestWithResult<TreeNode>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetSelectedFolderNode(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public TreeNode Request()
        {
            return _dsf.FolderTreeManager.SelectedFolderNode;
        }
    }
}
