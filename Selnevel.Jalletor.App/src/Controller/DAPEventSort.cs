/*
 * Re-sorts the image list through ApplySort, updating the filter tooltip before the sort and
 * requesting ensure-visible after it.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSort : IDAPRequest
    {
        private DAPController _ctrl;
        private DAPJalletorServiceFramework _dsf;
        public DAPEventSort(DAPController ctrl, DAPJalletorServiceFramework dsf) : base()
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            _ctrl.EventChangeFilterToolTip.Request();
            _dsf.ImageListManager.ApplySort();
            _ctrl.EventEnsureVisible.Request();
        }
    }
}
