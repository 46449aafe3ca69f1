/*
 * Adds a folder, given directly as a path string, to a collection. Unlike the tree node variant it
 * does no path lookup, and it returns true only for a zero status from AddFolder.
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
    public class DAPEventAddFolderCollectionToPath : IDAPRequestWithResult<string, string, bool>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventAddFolderCollectionToPath(
            DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public bool Request(string arg1, string arg2)
        {
            return _dsf.CollectionManager.AddFolder(arg1, arg2) == 0u;
        }
    }
}
