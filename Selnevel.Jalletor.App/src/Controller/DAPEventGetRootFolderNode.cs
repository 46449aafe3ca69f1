/*
 * Returns the folder tree manager's desktop node as the root of the folder tree, reading the
 * property on each call rather than keeping a copy.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetRootFolderNode : IDAPRequestWithResult<TreeNode>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetRootFolderNode(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public TreeNode Request()
        {
            return _dsf.FolderTreeManager.DesktopNode;
        }
    }
}
