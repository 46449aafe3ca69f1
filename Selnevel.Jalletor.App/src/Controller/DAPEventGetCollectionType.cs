/*
 * Reports the DPPMWare collection type of a named collection. The type arrives in the out
 * parameter, and the collection manager's status code is the return value.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetCollectionType
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetCollectionType(
            DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public uint Request(string collectionName, out DPPMWare.JalletorMWCollectionType collectionType)
        {
            return _dsf.CollectionManager.GetCollectionType(collectionName, out collectionType);
        }
    }
}
