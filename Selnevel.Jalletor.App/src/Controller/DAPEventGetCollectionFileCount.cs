/*
 * Gets the number of files in a named collection. The count comes back through the out parameter,
 * and the collection manager's status code is returned as is.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetCollectionFileCount
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetCollectionFileCount(
            DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public uint Request(string arg1, out uint arg2)
        {
            return _dsf.CollectionManager.GetCollectionFileCount(arg1, out arg2);
        }
    }
}
