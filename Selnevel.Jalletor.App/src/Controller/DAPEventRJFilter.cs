/*
 * Applies the RJ filter to the image list, updating the filter tooltip beforehand and requesting
 * ensure-visible afterwards on the filtered result.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventRJFilter : IDAPRequest
    {
        private DAPController _ctrl;
        private DAPJalletorServiceFramework _dsf;

        public DAPEventRJFilter(DAPController ctrl, DAPJalletorServiceFramework dsf) : base()
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            _ctrl.EventChangeFilterToolTip.Request();
            _dsf.ImageListManager.ApplyRJFilter();
            _ctrl.EventEnsureVisible.Request();
        }
    }
}
