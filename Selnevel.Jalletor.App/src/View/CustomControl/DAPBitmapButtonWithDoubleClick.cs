using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// ダブルクリックを通知するビットマップボタン(パレットのつまみ: ダブルクリックでドッキング/フローティングを切り替える)。
    /// Button は既定で DoubleClick を起こさないので、起こすようにする。
    /// </summary>
    public class DAPBitmapButtonWithDoubleClick : DAPBitmapButton
    {
        public DAPBitmapButtonWithDoubleClick()
        {
            this.SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }
    }
}
