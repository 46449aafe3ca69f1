/*
 * Panel that turns on double buffering, all painting in WM_PAINT, and a full repaint on every
 * resize, to reduce flicker.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// ちらつきを抑えたパネル
    /// </summary>
    public class DAPPanel : Panel
    {
        public DAPPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }
    }
}
