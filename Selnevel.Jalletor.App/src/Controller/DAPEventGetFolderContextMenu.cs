/*
 * Gets an IntPtr for the context menu of a folder tree node from the folder tree manager and
 * returns it unchanged to the caller.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetFolderContextMenu : IDAPRequestWithResult<TreeNode, IntPtr>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetFolderContextMenu(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public IntPtr Request(TreeNode arg)
        {
            return _dsf.FolderTreeManager.GetFolderContextMenu(arg);
        }
    }
}
