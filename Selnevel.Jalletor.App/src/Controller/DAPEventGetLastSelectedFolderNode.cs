/*
 * Returns the tree node that the folder tree manager's GetLastSelectedFolderNode picks from two
 * string arguments, which are forwarded in order; nothing is cached here.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetLastSelectedFolderNode : IDAPRequestWithResult<string, string, TreeNode>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetLastSelectedFolderNode(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public TreeNode Request(string arg1, string arg2)
        {
            return _dsf.FolderTreeManager.GetLastSelectedFolderNode(arg1, arg2);
        }
    }
}
