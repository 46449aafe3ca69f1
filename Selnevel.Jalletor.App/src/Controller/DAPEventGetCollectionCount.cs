/*
 * Counts the collection names held by the collection manager, less one when the controller's
 * EventCloudCanUseDcc request returns false.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetCollectionCount : IDAPRequestWithResult<int>
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        public DAPEventGetCollectionCount(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public int Request()
        {
            int count = _dsf.CollectionManager.CollectionNameList.Count;
            // For example, 4 names with EventCloudCanUseDcc false give 3, and an empty list in
            // that case gives -1.
            if (!_ctrl.EventCloudCanUseDcc.Request())
                count--;
            return count;
        }
    }
}
