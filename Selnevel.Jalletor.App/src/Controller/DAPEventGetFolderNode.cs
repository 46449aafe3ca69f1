/*
 * Finds the tree node for a string in two steps: it first asks the folder tree manager for the
 * node path, then looks the node up by that path.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetFolderNode : IDAPRequestWithResult<string, TreeNode>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetFolderNode(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public TreeNode Request(string arg)
        {
            string path = _dsf.FolderTreeManager.GetFolderNodePath(arg);
            // Network paths are never looked up and give null, so callers must handle a null node.
            if (!_dsf.FolderTreeManager.IsNetworkNode(path))
            {
                return _dsf.FolderTreeManager.GetFolderNode(path);
            }

            return null;
        }
    }
}
