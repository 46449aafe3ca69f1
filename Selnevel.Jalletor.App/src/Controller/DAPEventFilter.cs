/*
 * Applies the standard filter to the image list, refreshing the filter tooltip first and
 * requesting ensure-visible once the filter is in place.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventFilter : IDAPRequest
    {
        private DAPController _ctrl;
        private DAPJalletorServiceFramework _dsf;
        public DAPEventFilter(DAPController ctrl, DAPJalletorServiceFramework dsf) : base()
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            _ctrl.EventChangeFilterToolTip.Request();
            _dsf.ImageListManager.ApplyFilter();
            _ctrl.EventEnsureVisible.Request();
        }

        /// <summary>
        /// Only forwards the parse-complete flag to the image list manager; it does not reapply the
        /// filter or touch the tooltip.
        /// </summary>
        public void SetParseState(bool isParseComplete)
        {
            _dsf.ImageListManager.SetParseState(isParseComplete);
        }
    }
}
