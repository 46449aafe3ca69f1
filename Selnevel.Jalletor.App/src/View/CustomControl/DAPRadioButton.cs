/*
 * RadioButton that turns on double buffering and transparent BackColor support in its constructor.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// パレットのラジオボタン
    /// </summary>
    public class DAPRadioButton : RadioButton
    {
        public DAPRadioButton()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
