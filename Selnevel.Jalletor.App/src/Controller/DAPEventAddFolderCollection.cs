/*
 * Adds the folder behind a tree node to a collection. GetRealPath turns the node into a path, and
 * that path goes to the collection manager's AddFolder.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventAddFolderCollection : IDAPRequestWithResult<string, TreeNode, bool>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventAddFolderCollection(
            DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public bool Request(string arg1, TreeNode arg2)
        {
            string path = arg2.GetRealPath();
            // AddFolder takes the resolved path string rather than the node; a zero status gives
            // true.
            return _dsf.CollectionManager.AddFolder(arg1, path) == 0u;
        }
    }
}
