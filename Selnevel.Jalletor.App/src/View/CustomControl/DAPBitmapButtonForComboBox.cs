using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// コンボボックスに重ねて置くボタン(ドロップダウンを開く)。押してもフォーカスを取らず、コンボボックスに残す。
    /// </summary>
    public class DAPBitmapButtonForComboBox : DAPBitmapButton
    {
        public DAPBitmapButtonForComboBox()
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }
    }
}
