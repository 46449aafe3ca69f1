using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// スライダーとスピンの組の値変更通知(変更後の値と変更中かどうか)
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
