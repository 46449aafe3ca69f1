using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Reports a change of a check box's state
    /// </summary>
    public class DCFCheckBoxHelperEventArgs : EventArgs
    {
        public DCFCheckBoxHelperEventArgs(bool isChanging)
        {
            this.IsChanging = isChanging;
        }

        public bool IsChanging { get; private set; }
    }
}
