/*
 * ListView with its protected DoubleBuffered property switched on at construction, to reduce
 * redraw flicker.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// ちらつかないリストビュー(ダブルバッファで描く)
    /// </summary>
    public class DAPListView : ListView
    {
        public DAPListView()
        {
            this.DoubleBuffered = true;
        }
    }
}
