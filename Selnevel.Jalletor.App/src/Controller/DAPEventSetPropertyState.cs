/*
 * Sets the state of one property, by ID, on every image in the apply-target list requested with
 * all three flags true; null entries are skipped.
 */
using System;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventSetPropertyState : IDAPRequest<uint, bool>
    {
        private DAPController _ctrl;

        public DAPEventSetPropertyState(DAPController ctrl) : base()
        {
            _ctrl = ctrl;
        }

        public void Request(uint arg1, bool arg2)
        {
            Array.ForEach(_ctrl.EventGetApplyTargetImageList.Request(true, true, true), i => { if (i is DSFImage) i.SetPropertyStateWithID(arg1, arg2); });
        }
    }
}
