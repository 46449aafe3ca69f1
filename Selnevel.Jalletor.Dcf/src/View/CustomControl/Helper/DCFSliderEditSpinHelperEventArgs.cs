using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Reports a change of a slider/spin pair's value (the new value and whether it is still changing)
    /// </summary>
    public class DCFSliderEditSpinHelperEventArgs : EventArgs
    {
        public DCFSliderEditSpinHelperEventArgs(float value, bool isChanging)
        {
            this.ChangedValue = value;
            this.IsChanging = isChanging;
        }

        public float ChangedValue { get; private set; }
        public bool IsChanging { get; private set; }
    }
}
