/*
 * Answers whether a folder tree node may be bookmarked by passing the node straight to the folder
 * tree manager's CanBookmark and returning its answer unchanged.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventCanBookmark : IDAPRequestWithResult<TreeNode, bool>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventCanBookmark(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public bool Request(TreeNode arg)
        {
            return _dsf.FolderTreeManager.CanBookmark(arg);
        }
    }
}
