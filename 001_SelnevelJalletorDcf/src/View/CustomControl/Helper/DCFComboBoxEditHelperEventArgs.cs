using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// コンボボックスの選択変更通知(変更後のインデックス)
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
