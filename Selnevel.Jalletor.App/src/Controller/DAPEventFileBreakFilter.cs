/*
 * Applies the file-break filter to the image list, bracketed by the filter-tooltip update before
 * it and the ensure-visible request after it.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventFileBreakFilter : IDAPRequest
    {
        private DAPController _ctrl;
        private DAPJalletorServiceFramework _dsf;
        public DAPEventFileBreakFilter(DAPController ctrl, DAPJalletorServiceFramework dsf) : base()
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            _ctrl.EventChangeFilterToolTip.Request();
            // This runs between the two controller requests, so the ensure-visible request acts on
            // the already filtered list.
            _dsf.ImageListManager.ApplyFileBreakFilter();
            _ctrl.EventEnsureVisible.Request();
        }
    }
}
