/*
 * Removes the bookmark for a tree node through the folder tree manager and returns whether
 * DPPMWare.IsOK accepts the status; no tree or list refresh is requested here.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventDeleteBookmarkNode : IDAPRequestWithResult<TreeNode, bool>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventDeleteBookmarkNode(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public bool Request(TreeNode arg)
        {
            uint res = _dsf.FolderTreeManager.RemoveBookmark(arg);
            return Dsf.DPPMWare.IsOK(res);
        }
    }
}
