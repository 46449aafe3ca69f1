/*
 * Passes new file-break filter settings to the image list manager; applying them is left to the
 * file-break filter events.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSetFileBreakFilterInfo : IDAPRequest<DSFFileBreakFilterInfo>
    {
        private DAPJalletorServiceFramework _dsf;

        public DAPEventSetFileBreakFilterInfo(DAPJalletorServiceFramework dsf) : base()
        {
            _dsf = dsf;
        }

        public void Request(DSFFileBreakFilterInfo arg)
        {
            _dsf.ImageListManager.SetFileBreakFilterInfo(arg);
        }
    }
}
