/*
 * Creates a collection with the given name. When DPPMWare.IsOK accepts the status, it asks the
 * controller to update the collection list with that name, and the boolean result reports that
 * success.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventAddCollection : IDAPRequestWithResult<string, bool>
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        public DAPEventAddCollection(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public bool Request(string arg)
        {
            bool ret = DPPMWare.IsOK(_dsf.CollectionManager.CreateCollection(arg));
            if (ret)
            {
                // Runs only after a successful create, so a failed create leaves the list as it
                // was.
                _ctrl.EventUpdateCollectionList.Request(arg);
            }
            return ret;
        }
    }
}
