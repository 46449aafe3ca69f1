/*
 * Clears filtering through ApplyNoFilter, with the filter-tooltip update before it and the
 * ensure-visible request after it.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventNoFilter : IDAPRequest
    {
        private DAPController _ctrl;
        private DAPJalletorServiceFramework _dsf;
        public DAPEventNoFilter(DAPController ctrl, DAPJalletorServiceFramework dsf) : base()
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            _ctrl.EventChangeFilterToolTip.Request();
            _dsf.ImageListManager.ApplyNoFilter();
            _ctrl.EventEnsureVisible.Request();
        }

        /// <summary>
        /// Only passes the parse-complete flag on to the image list manager, exactly as
        /// DAPEventFilter.SetParseState does; no filter is reapplied.
        /// </summary>
        public void SetParseState(bool isParseComplete)
        {
            _dsf.ImageListManager.SetParseState( isParseComplete);
        }
    }
}
