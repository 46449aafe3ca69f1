/*
 * A gray frame (160,160,160) along the preview control's edge, since false is passed to the base,
 * for previews that show no image.
 */
using System.Drawing;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// 画像を表示していないプレビューのフォーカス枠(プレビューの縁に描く)
    /// </summary>
    public class DAPDummyFocusFrame : DAPFrameOverlay
    {
        public DAPDummyFocusFrame()
            : base(Color.FromArgb(160, 160, 160), false)
        {
        }
    }
}
