using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Reports a change of a combo box's selection (the new index)
    /// </summary>
    public class DCFComboBoxEditHelperEventArgs : EventArgs
    {
        public DCFComboBoxEditHelperEventArgs(int index)
        {
            this.ChangedIndex = index;
        }

        public int ChangedIndex { get; private set; }
    }
}
