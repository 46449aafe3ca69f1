/*
 * Gets a folder path from the folder tree manager. Both arguments are optional, null and false by
 * default, and are passed to GetSelectedFolderPath unchanged.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetSelectedFolderPath : IDAPRequestWithResult<TreeNode, bool, string>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetSelectedFolderPath(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public string Request(TreeNode arg1 = null, bool arg2 = false)
        {
            return _dsf.FolderTreeManager.GetSelectedFolderPath(arg1, arg2);
        }
    }
}
