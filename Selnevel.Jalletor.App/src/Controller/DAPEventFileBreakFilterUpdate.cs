/*
 * Reapplies updated file-break filter settings through ApplyFileBreakFilterUpdate, in the same
 * order as the other filter events: tooltip first, then the filter, then ensure-visible.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventFileBreakFilterUpdate : IDAPRequest
    {
        private DAPController _ctrl;
        private DAPJalletorServiceFramework _dsf;
        public DAPEventFileBreakFilterUpdate(DAPController ctrl, DAPJalletorServiceFramework dsf) : base()
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            _ctrl.EventChangeFilterToolTip.Request();
            // The update variant differs from DAPEventFileBreakFilter only in this call.
            _dsf.ImageListManager.ApplyFileBreakFilterUpdate();
            _ctrl.EventEnsureVisible.Request();
        }
    }
}
