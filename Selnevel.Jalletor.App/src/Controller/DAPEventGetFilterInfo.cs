/*
 * Returns the current filter settings from GetFilterInfoEx, the getter paired with the
 * SetFilterInfoEx call in DAPEventSetFilterInfo.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetFilterInfo : IDAPRequestWithResult<DSFFilterInfo>
    {
        private DAPJalletorServiceFramework _dsf;
        public DAPEventGetFilterInfo(DAPJalletorServiceFramework dsf) : base()
        {
            _dsf = dsf;
        }

        public DSFFilterInfo Request()
        {
            return _dsf.ImageListManager.GetFilterInfoEx();
        }
    }
}
