using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Reports a change of a spin's value (while a button is held down, or final)
    /// </summary>
    public class DCFEditHelperEventArgs : EventArgs
    {
        public DCFEditHelperEventArgs(bool isChanging)
        {
            this.IsChanging = isChanging;
        }

        public bool IsChanging { get; private set; }
    }
}
