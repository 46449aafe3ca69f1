/*
 * A white frame drawn along the preview control's edge (false to the base), independent of where
 * the image sits.
 */
using System.Drawing;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// フォーカスのあるプレビューの枠(プレビューの縁に描く)
    /// </summary>
    public class DAPFocusFrameInPreviewOverlay : DAPFrameOverlay
    {
        public DAPFocusFrameInPreviewOverlay()
            : base(Color.FromArgb(255, 255, 255), false)
        {
        }
    }
}
