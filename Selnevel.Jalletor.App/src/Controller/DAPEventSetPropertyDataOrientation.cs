/*
 * Sets the orientation property on one given image or, when null is passed, on the apply-target
 * list. Request(bool) forwards null, so it always uses the list.
 */
using System;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSetPropertyDataOrientation : IDAPRequest<bool>, IDAPRequest<DSFImage, bool>
    {
        private DAPController _ctrl;

        public DAPEventSetPropertyDataOrientation(DAPController ctrl) : base()
        {
            _ctrl = ctrl;
        }

        public void Request(bool isRotate90)
        {
            this.Request(null, isRotate90);
        }

        public void Request(DSFImage image, bool isRotate90)
        {
            // Without an explicit image, the list is requested with all three flags true, unlike
            // the property-data events, which pass false for the second flag.
            DSFImage[] imageList = (image != null) ? new DSFImage[] { image } : _ctrl.EventGetApplyTargetImageList.Request(true,true,true);

            // True writes the 90-degrees-clockwise relative value and false writes 0 degrees. Each
            // write passes false as the third SetPropertyDataWithID argument.
            JalletorRelativeOrientation relativeOrientation = isRotate90 ? JalletorRelativeOrientation.JALLETOR_RELATIVE_ORIENTATION_90CW : JalletorRelativeOrientation.JALLETOR_RELATIVE_ORIENTATION_0CW;
            Array.ForEach(imageList, i =>
            {
                if(i is DSFImage) {
                    i.SetPropertyDataWithID((uint)JalletorPropertyID.JALLETOR_MWPROP_ORIENTATION, (uint)relativeOrientation, false);
                }
            });
        }
    }
}
