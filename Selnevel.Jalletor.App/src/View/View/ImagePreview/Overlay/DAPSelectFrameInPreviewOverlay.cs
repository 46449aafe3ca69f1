/*
 * Same colour as the in-image selection frame, but passes false where that frame passes true.
 */
using System.Drawing;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// 選択されているプレビューの枠(プレビューの縁に描く)
    /// </summary>
    public class DAPSelectFrameInPreviewOverlay : DAPFrameOverlay
    {
        public DAPSelectFrameInPreviewOverlay()
            : base(Color.FromArgb(0, 153, 255), false)
        {
        }
    }
}
