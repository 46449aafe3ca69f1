/*
 * Renames the folder behind a tree node through the folder tree manager, passing the main window's
 * handle and the new name, and returns the manager's int result unchanged.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventRenameFolder : IDAPRequestWithResult<TreeNode, string, int>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventRenameFolder(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public int Request(TreeNode arg1, string arg2)
        {
            return _dsf.FolderTreeManager.RenameFolder(arg1, DAPMainWindow.Instance.Handle, arg2);
        }
    }
}
