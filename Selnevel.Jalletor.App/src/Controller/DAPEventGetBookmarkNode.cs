/*
 * Looks up the bookmark tree node that matches a string argument, returning whatever node the
 * folder tree manager's GetBookmarkNode yields, without changing any state here.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetBookmarkNode : IDAPRequestWithResult<string, TreeNode>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetBookmarkNode(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public TreeNode Request(string arg)
        {
            return _dsf.FolderTreeManager.GetBookmarkNode(arg);
        }
    }
}
