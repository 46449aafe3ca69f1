/*
 * Looks up the collection name registered for a DPPMWare collection type. The name is written to
 * the out parameter, and the status from CopyCollectionNameForType is passed back unchanged for
 * the caller to check.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetCollectionNameForType
    {
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetCollectionNameForType(
            DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        public uint Request(DPPMWare.JalletorMWCollectionType collectionType, out string collectionName)
        {
            return _dsf.CollectionManager.CopyCollectionNameForType(collectionType, out collectionName);
        }
    }
}
