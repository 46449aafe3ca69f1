/*
 * The wheel override never calls the base handler, so the wheel does not change the value. It also
 * sets Handled when the arguments allow it.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// パレットの数値入力。マウスホイールでは値を変えない(パレットのスクロール中に値が変わらないように)。
    /// </summary>
    public class DAPNumericUpDown : NumericUpDown
    {
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e is HandledMouseEventArgs handled)
            {
                handled.Handled = true;
            }
        }
    }
}
