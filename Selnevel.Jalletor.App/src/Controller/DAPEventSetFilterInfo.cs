/*
 * Stores new filter settings through SetFilterInfoEx without applying them; DAPEventFilter
 * performs the apply step.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSetFilterInfo : IDAPRequest<DSFFilterInfo>
    {
        private DAPJalletorServiceFramework _dsf;
        public DAPEventSetFilterInfo(DAPJalletorServiceFramework dsf) : base()
        {
            _dsf = dsf;
        }

        public void Request(DSFFilterInfo arg)
        {
            _dsf.ImageListManager.SetFilterInfoEx( arg);
        }
    }
}
