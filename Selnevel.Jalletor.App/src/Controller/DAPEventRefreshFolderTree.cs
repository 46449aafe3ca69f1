/*
 * Refreshes every node of the folder tree, then hands the node the refresh returns to the
 * controller's EventRefreshFolderTreeComplete, so completion handling always follows the rebuild.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventRefreshFolderTree : IDAPRequest
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        public DAPEventRefreshFolderTree(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            TreeNode lastSelectedNode = _dsf.FolderTreeManager.RefreshAllTreeNode();
            _ctrl.EventRefreshFolderTreeComplete.Request(lastSelectedNode);
        }
    }
}
