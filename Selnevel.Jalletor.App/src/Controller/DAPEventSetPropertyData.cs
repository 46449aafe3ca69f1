/*
 * Writes a property value either to the apply-target list or only to the focused thumbnail. The
 * shorter overloads forward with arg3 as false and arg4 as true, unless the preview is in select
 * mode.
 */
using System;
using Selnevel.Jalletor.App.Model;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSetPropertyData : IDAPRequest<uint, object>, IDAPRequest<uint, object, bool>, IDAPRequest<uint, object, bool, bool>
    {
        private DAPController _ctrl;

        public DAPEventSetPropertyData(DAPController ctrl) : base()
        {
            _ctrl = ctrl;
        }

        public void Request(uint arg1, object arg2)
        {
            this.Request(arg1, arg2, false);
        }

        public void Request(uint arg1, object arg2, bool arg3)
        {
            this.Request(arg1, arg2, arg3, !_ctrl.EventGetPreviewImageIsSelectPreview.Request());
        }

        public void Request(uint arg1, object arg2, bool arg3, bool arg4)
        {
            // When arg4 is true, the target list is requested with its second flag false (!arg4).
            // The is test skips null entries, such as a missing focused thumbnail.
            Array.ForEach(arg4 ? _ctrl.EventGetApplyTargetImageList.Request(false, !arg4, true) : new DSFImage[] { _ctrl.FocusThumbnail },
                            i => { if (i is DSFImage) i.SetPropertyDataWithID(arg1, arg2, arg3); });
        }
    }
}
