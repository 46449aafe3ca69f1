/*
 * Resets the thumbnail bar view to its default. It raises Notify first and then re-checks the
 * context menu frame entry for the current thumbnail draw type.
 */
using Selnevel.Jalletor.App.Utility;
using System;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventContextMenuThumbnailBarViewDefaultChecked : IDAPRequest, IDAPNotify
    {
        public event Action Notify = delegate { };
        private DAPController _ctrl = null;
        public DAPEventContextMenuThumbnailBarViewDefaultChecked(DAPController ctrl)
        {
            _ctrl = ctrl;
        }

        public void Request()
        {
            this.Notify();
            // The draw type is read from the controller at call time and passed with true to mark
            // that entry checked.
            _ctrl.EventContextMenuThumbnailFrameChecked.Request(_ctrl.EventGetThumbnailDrawType.Request(), true);
        }
    }
}
