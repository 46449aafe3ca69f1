using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Reports a change of a radio button group's selection (the index of the selected button)
    /// </summary>
    public class DCFRadioButtonHelperEventArgs : EventArgs
    {
        public DCFRadioButtonHelperEventArgs(int index)
        {
            this.SelectedIndex = index;
        }

        public int SelectedIndex { get; private set; }
    }
}
