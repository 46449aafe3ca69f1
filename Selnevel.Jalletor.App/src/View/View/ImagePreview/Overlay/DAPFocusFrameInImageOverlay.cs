/*
 * A white frame drawn around the image's drawn rectangle (true to the base), so it follows the
 * image's size and position.
 */
using System.Drawing;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// フォーカスのある画像の枠(画像の周りに描く)
    /// </summary>
    public class DAPFocusFrameInImageOverlay : DAPFrameOverlay
    {
        public DAPFocusFrameInImageOverlay()
            : base(Color.FromArgb(255, 255, 255), true)
        {
        }
    }
}
