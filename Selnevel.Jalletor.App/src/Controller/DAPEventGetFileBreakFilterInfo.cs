/*
 * Returns the image list manager's current file-break filter settings, the read side of what
 * DAPEventSetFileBreakFilterInfo writes through SetFileBreakFilterInfo.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventGetFileBreakFilterInfo : IDAPRequestWithResult<DSFFileBreakFilterInfo>
    {
        private DAPJalletorServiceFramework _dsf;
        public DAPEventGetFileBreakFilterInfo(DAPJalletorServiceFramework dsf) : base()
        {
            _dsf = dsf;
        }

        public DSFFileBreakFilterInfo Request()
        {
            return _dsf.ImageListManager.GetFileBreakFilterInfo();
        }
    }
}
