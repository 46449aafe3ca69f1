/*
 * Adds one file to a collection through the collection manager; arg1 and arg2 go to AddFile in
 * that order.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventAddFileCollection : IDAPRequestWithResult<string, string, bool>
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventAddFileCollection(
            DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public bool Request(string arg1, string arg2)
        {
            // Success is a status of exactly zero; any other value gives false.
            return _dsf.CollectionManager.AddFile(arg1, arg2) == 0u;
        }
    }
}
