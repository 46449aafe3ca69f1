using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// チェックボックスの状態変更通知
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
