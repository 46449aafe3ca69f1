/*
 * Hands new sort settings to the image list manager; DAPEventSort performs the actual re-sort.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSetSortInfo : IDAPRequest<DSFSortInfo>
    {
        private DAPJalletorServiceFramework _dsf;
        public DAPEventSetSortInfo(DAPJalletorServiceFramework dsf) : base()
        {
            _dsf = dsf;
        }

        public void Request(DSFSortInfo arg)
        {
            _dsf.ImageListManager.SetSortInfoEx(arg);
        }
    }
}
