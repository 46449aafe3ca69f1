/*
 * Event data holding a slider's integer value and a flag telling whether the change is still in
 * progress, both fixed at construction.
 */
using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    public class DCFSliderHelperEventArgs : EventArgs
    {
        public DCFSliderHelperEventArgs(bool isChanging, int value)
        {
            this.IsChanging = isChanging;
            this.ChangedValue = value;
        }

        public int ChangedValue { get; private set; }
        public bool IsChanging { get; private set; }
    }
}
