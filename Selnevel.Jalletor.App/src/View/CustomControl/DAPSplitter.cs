/*
 * Splitter with double buffering and WM_PAINT-only painting. Its BackColor is set in the
 * constructor to a fixed dark gray, and a later BackColor assignment still replaces it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// ペインの間の分割バー。テーマの分割バーの色で塗る。
    /// </summary>
    public class DAPSplitter : Splitter
    {
        /// <summary>
        /// 分割バーの色
        /// </summary>
        private static readonly Color SplitterBackColor = Color.FromArgb(30, 30, 30);

        public DAPSplitter()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            // This is only an initial value, so a form that sets BackColor after construction
            // overrides it.
            this.BackColor = SplitterBackColor;
        }
    }
}
