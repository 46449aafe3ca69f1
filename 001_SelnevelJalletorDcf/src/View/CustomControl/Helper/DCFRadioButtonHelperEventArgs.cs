using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// ラジオボタン群の選択変更通知(選択されたボタンのインデックス)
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
