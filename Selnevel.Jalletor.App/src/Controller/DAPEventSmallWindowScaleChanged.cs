/*
 * Raises Notify with the new small-window scale and a string, then requests a small-window
 * mouse-point redraw with false.
 */
using System;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSmallWindowScaleChanged : IDAPRequest<DAPSmallWindowScales, string>, IDAPNotify<DAPSmallWindowScales, string>
    {
        private DAPController _ctrl;

        public DAPEventSmallWindowScaleChanged(DAPController ctrl) : base()
        {
            _ctrl = ctrl;
        }

        public void Request(DAPSmallWindowScales arg1, string arg2)
        {
            // Raising is skipped when nobody has subscribed; the redraw request below runs either
            // way.
            if (Notify != null) {
                Notify(arg1, arg2);
            }
            _ctrl.EventDrawSmallWindowMousePoint.Request(false);
        }


        public event Action<DAPSmallWindowScales, string> Notify;
    }
}
