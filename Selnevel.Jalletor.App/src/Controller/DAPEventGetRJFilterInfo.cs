/*
 * Returns the RJ filter settings from the image list manager's GetRJFilterInfoEx, the counterpart
 * of DAPEventSetRJFilterInfo's setter.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetRJFilterInfo : IDAPRequestWithResult<DSFRJFilterInfo>
    {
        private DAPJalletorServiceFramework _dsf;

        public DAPEventGetRJFilterInfo(DAPJalletorServiceFramework dsf) : base()
        {
            _dsf = dsf;
        }

        public DSFRJFilterInfo Request()
        {
            return _dsf.ImageListManager.GetRJFilterInfoEx();
        }
    }
}
