/*
 * Draws the autofocus frames recorded with an image over its preview. Each frame is scaled from
 * the coordinate area of the AF information onto the rectangle where the image is actually drawn.
 * Update reads the frame list and that area from the preview's parent image, and Draw uses both on
 * each paint; an empty list or an empty area makes Draw do nothing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// 撮影時の AF フレームを画像の上に描く(合焦したフレームは赤、ほかは黒。DrawFrameFocusOnly のときは合焦したものだけ)。
    /// フレームは画像の AF 情報の領域の座標なので、表示している画像の矩形に合わせて縮尺する。
    /// クイックチェックでは見やすいよう太い線で描く。
    /// </summary>
    public class DAPAFFrameOverlay : IDAPImageOverlay
    {
        private static readonly Color FocusColor = Color.Red;

        private static readonly Color NormalColor = Color.Black;

        /// <summary>
        /// Update replaces this with an empty list whenever the image or its frame data is missing,
        /// so it is never null.
        /// </summary>
        private List<DSFAFFrameInfo> frames = new List<DSFAFFrameInfo>();

        /// <summary>
        /// The rectangle the frame points are measured in; an empty rectangle disables drawing.
        /// </summary>
        private Rectangle frameArea = Rectangle.Empty;

        /// <summary>
        /// 合焦したフレームだけを描く
        /// </summary>
        public bool DrawFrameFocusOnly { get; set; }

        /// <summary>
        /// クイックチェックの表示中
        /// </summary>
        public bool IsQuickCheckMode { get; set; }

        public int ZOrder
        {
            // Z-order 3: above the crop overlay (2) and below the icon overlays (4), the frames
            // (5) and the file name (6).
            get { return 3; }
        }

        public bool RespondToMouseMove
        {
            get { return false; }
        }

        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            var imageRect = overlayInfo.ActualImageDrawRect;
            // A zero or negative size in the area or in the image rectangle would make the scale
            // ratios infinite or zero, so either case returns early.
            if (this.frames.Count == 0 || this.frameArea.Width <= 0 || this.frameArea.Height <= 0 || imageRect.Width <= 0 || imageRect.Height <= 0)
            {
                return;
            }

            // For example, a 6000 px wide area at X 0 drawn into a 1200 px wide rectangle gives
            // ratioX 0.2, so an area X of 3000 lands 600 px right of the image's left edge.
            float ratioX = (float)imageRect.Width / this.frameArea.Width;
            float ratioY = (float)imageRect.Height / this.frameArea.Height;
            // Quick check mode doubles the line width from 1 to 2.
            float width = this.IsQuickCheckMode ? 2f : 1f;

            // 4隅がすべて領域内のフレームだけを描き、合焦したものを最後(上)に描く
            var targets = this.frames
                .Where(f => f.Points.Length >= 4 && f.Points.Take(4).All(p => this.frameArea.Contains(p)))
                .Where(f => !this.DrawFrameFocusOnly || f.IsFocus)
                .OrderBy(f => f.IsFocus);
            // OrderBy sorts false before true and is stable, so unfocused frames keep their list
            // order and focused frames are drawn last.
            foreach (var frame in targets)
            {
                // The first corner is appended again so DrawLines closes the four-sided outline.
                // Each point is shifted by the area origin and then scaled; for example, (100,50)
                // with ratios of 0.2 maps to imageRect.X+20, imageRect.Y+10.
                var points = frame.Points.Take(4).Concat(frame.Points.Take(1))
                    .Select(p => new PointF(imageRect.X + (p.X - this.frameArea.X) * ratioX, imageRect.Y + (p.Y - this.frameArea.Y) * ratioY))
                    .ToArray();
                using (var pen = new Pen(frame.IsFocus ? FocusColor : NormalColor, width))
                {
                    g.DrawLines(pen, points);
                }
            }
        }

        /// <summary>
        /// 表示している画像の AF フレームを読む
        /// </summary>
        public void Update(DSFPreviewProcess previewProcess)
        {
            // A null process, or one with no parent image, clears both fields so frames from the
            // previous image are not drawn.
            var image = previewProcess?.ParentImage;
            if (image == null)
            {
                this.frames = new List<DSFAFFrameInfo>();
                this.frameArea = Rectangle.Empty;
                return;
            }

            // A null frame list from the image is replaced by an empty one to keep the field
            // non-null.
            this.frames = image.GetAFFrameInfo() ?? new List<DSFAFFrameInfo>();
            this.frameArea = image.GetThumbnailAreaFromAFFrameInfo();
        }
    }
}
