/*
 * Returns the current sort settings via GetSortInfoEx, the getter paired with
 * DAPEventSetSortInfo's SetSortInfoEx.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetSortInfo : IDAPRequestWithResult<DSFSortInfo>
    {
        private DAPJalletorServiceFramework _dsf;
        public DAPEventGetSortInfo(DAPJalletorServiceFramework dsf) : base()
        {
            _dsf = dsf;
        }

        public DSFSortInfo Request()
        {
            return _dsf.ImageListManager.GetSortInfoEx();
        }
    }
}
