/*
 * Stores new RJ filter settings through SetRJFilterInfoEx; DAPEventRJFilter is what applies them
 * to the list.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSetRJFilterInfo : IDAPRequest<DSFRJFilterInfo>
    {
        private DAPJalletorServiceFramework _dsf;

        public DAPEventSetRJFilterInfo(DAPJalletorServiceFramework dsf) : base()
        {
            _dsf = dsf;
        }

        public void Request(DSFRJFilterInfo arg)
        {
            _dsf.ImageListManager.SetRJFilterInfoEx(arg);
        }
    }
}
