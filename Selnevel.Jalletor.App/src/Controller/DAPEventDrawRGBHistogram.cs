/*
 * Requests histogram data for the focused thumbnail from the image list manager, passing arg2 and
 * arg3 through unchanged.
 */
using Selnevel.Jalletor.App.Model;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventDrawRGBHistogram : IDAPRequestWithResult<ulong, uint, uint, bool>
    {
        private DAPController _ctrl;
        private DAPJalletorServiceFramework _dsf;

        public DAPEventDrawRGBHistogram(DAPController ctrl, DAPJalletorServiceFramework dsf) : base()
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public bool Request(ulong arg1, uint arg2, uint arg3)
        {
            if (_ctrl.FocusThumbnail is DSFImage) {
                DSFImage image = _ctrl.FocusThumbnail;
                // An arg1 of 0 matches any thumbnail; otherwise data is fetched only when arg1
                // equals the focused image's ThumbnailID. The result is true whenever a focused
                // image exists, even if the IDs differ and nothing was fetched.
                if (image.ThumbnailID == arg1 || arg1 == 0) {
                    _dsf.ImageListManager.GetHistogramData(image, arg2, arg3);
                }
                return true;
            }
            return false;
        }
    }
}
