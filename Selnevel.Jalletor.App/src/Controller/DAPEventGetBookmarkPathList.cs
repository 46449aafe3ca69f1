/*
 * Returns the bookmark paths that the folder tree manager writes to its out parameter.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Folder;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetBookmarkPathList : IDAPRequestWithResult<string[]>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetBookmarkPathList(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public string[] Request()
        {
            // Starts as null; any return value of the manager call is ignored, so the caller sees
            // only this array.
            string[] path = null;
            _dsf.FolderTreeManager.GetBookmarkPathList(out path);
            return path;
        }
    }
}
