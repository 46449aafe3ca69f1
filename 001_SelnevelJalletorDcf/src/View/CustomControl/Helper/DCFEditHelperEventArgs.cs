using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// スピンの値変更通知(ボタン押下中の変更か、確定した変更か)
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
