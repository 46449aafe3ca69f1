/*
 * Adds an array of file names to a named collection in one collection manager call and reports
 * whether that call succeeded.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventAddFilesCollection : IDAPRequestWithResult<string, string[], bool>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventAddFilesCollection(
            DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public bool Request(string arg1, string[] arg2)
        {
            uint res = _dsf.CollectionManager.AddFiles(arg1, arg2);
            // Only a status of exactly 0 counts as success; every other value returns false.
            return res == 0u;
        }
    }
}
