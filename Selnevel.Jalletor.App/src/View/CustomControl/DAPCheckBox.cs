using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// パレットのチェックボックス
    /// </summary>
    public class DAPCheckBox : CheckBox
    {
        public DAPCheckBox()
        {
            // Double buffering stops flicker, and SupportsTransparentBackColor allows a BackColor
            // with alpha below 255.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
