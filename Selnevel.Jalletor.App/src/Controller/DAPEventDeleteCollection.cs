/*
 * Removes a named collection and, only when the collection manager returns zero, asks the
 * controller to update the collection list.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventDeleteCollection : IDAPRequestWithResult<string, bool>
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        public DAPEventDeleteCollection(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public bool Request(string arg)
        {
            bool ret = _dsf.CollectionManager.RemoveCollection(arg) == 0u;
            if (ret)
            {
                // Passes null rather than a name, unlike the add and rename paths, which pass the
                // collection's name to the same request.
                _ctrl.EventUpdateCollectionList.Request(null);
            }
            return ret;
        }
    }
}
