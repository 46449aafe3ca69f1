/*
 * SplitContainer with double buffering and WM_PAINT-only painting. TabStop is turned off so Tab
 * navigation skips the splitter.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// レイアウトの分割コンテナー。分割バーがフォーカスを取らないようにする(取るとフォーカス枠が描かれる)。
    /// </summary>
    public class DAPSplitContainer : SplitContainer
    {
        public DAPSplitContainer()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.TabStop = false;
        }
    }
}
