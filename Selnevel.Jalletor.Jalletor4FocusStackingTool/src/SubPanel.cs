/*
 * A Panel subclass whose constructor only turns on control styles for a transparent background and
 * its own painting.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool
{
    /// <summary>
    /// プレビューの上に重ねる透過パネル (ブラシカーソルの描画とマウス入力を受け持つ)
    /// </summary>
    public class SubPanel : Panel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SubPanel()
        {
            // ResizeRedraw makes the panel repaint fully whenever its size changes.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }
    }
}
