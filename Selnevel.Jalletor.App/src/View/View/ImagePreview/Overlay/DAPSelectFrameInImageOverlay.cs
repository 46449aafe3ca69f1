/*
 * Selection frame around the image, in RGB (0, 153, 255), passing true to the frame base class.
 */
using System.Drawing;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// 選択されている画像の枠(画像の周りに描く)
    /// </summary>
    public class DAPSelectFrameInImageOverlay : DAPFrameOverlay
    {
        public DAPSelectFrameInImageOverlay()
            : base(Color.FromArgb(0, 153, 255), true)
        {
        }
    }
}
