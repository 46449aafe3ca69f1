/*
 * Writes a property to images only when another property they already hold equals an expected
 * value. The two shorter Request overloads fill in defaults and forward to the six-argument one.
 * arg5 defaults to false, and arg6 is true unless the preview is in select mode.
 */
using System;
using Selnevel.Jalletor.App.Model;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventCheckAndSetPropertyData<T> : IDAPRequest<uint, object, uint, T>, IDAPRequest<uint, object, uint, T, bool>, IDAPRequest<uint, object, uint, T, bool, bool>
    {
        private DAPController _ctrl;

        public DAPEventCheckAndSetPropertyData(DAPController ctrl) : base()
        {
            _ctrl = ctrl;
        }

        public void Request(uint arg1, object arg2, uint arg3, T arg4)
        {
            this.Request(arg1, arg2, arg3, arg4, false);
        }

        public void Request(uint arg1, object arg2, uint arg3, T arg4, bool arg5)
        {
            this.Request(arg1, arg2, arg3, arg4, arg5, !_ctrl.EventGetPreviewImageIsSelectPreview.Request());
        }

        public void Request(uint arg1, object arg2, uint arg3, T arg4, bool arg5, bool arg6)
        {
            // When arg6 is true, the targets come from the apply-target list, whose second flag is
            // passed as !arg6 and so is always false here; otherwise only the focused thumbnail is
            // checked.
            Array.ForEach(arg6 ? _ctrl.EventGetApplyTargetImageList.Request(false, !arg6, true) : new DSFImage[] { _ctrl.FocusThumbnail },
                            i =>
                            {
                                // The is test is false for null, so a missing focused thumbnail (a
                                // one-element array holding null) does nothing.
                                if (i is DSFImage) {
                                    T setProperty;
                                    uint ret = i.GetPropertyDataWithID<T>(arg3, out setProperty);
                                    // An image is skipped when reading property arg3 fails, and
                                    // also when its value differs from arg4 under T's Equals.
                                    if (ret.IsOK() && arg4.Equals(setProperty)) {
                                        i.SetPropertyDataWithID(arg1, arg2, arg5);
                                    }
                                }
                            });
        }
    }
}
