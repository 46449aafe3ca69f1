/*
 * Base for the solid frame overlays. Each subclass fixes a color and whether the frame hugs the
 * drawn image or the preview control's edge. Draw paints an inset rectangle of the shared
 * thickness at that place. Visible lets the caller switch a frame off, and Update has nothing to
 * read.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// 画像またはプレビューの周りに描く枠(フォーカス枠・選択枠)
    /// </summary>
    public abstract class DAPFrameOverlay : IDAPImageOverlay
    {
        /// <summary>
        /// 枠の色
        /// </summary>
        private readonly Color frameColor;

        /// <summary>
        /// true: 画像の周りに描く / false: プレビューの縁に描く
        /// </summary>
        private readonly bool aroundImage;

        protected DAPFrameOverlay(Color frameColor, bool aroundImage)
        {
            this.frameColor = frameColor;
            this.aroundImage = aroundImage;
        }

        /// <summary>
        /// 表示するか(プレビュー画像がないとき・無効な画像のときは消しておく)
        /// </summary>
        public bool Visible { get; set; } = true;

        public int ZOrder
        {
            // All frames share z-order 5, above the icons (4) and below the file name (6).
            get { return 5; }
        }

        public bool RespondToMouseMove
        {
            // 枠は表示だけで、マウスの動きには応じない
            get { return false; }
        }

        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            if (!this.Visible)
            {
                return;
            }

            // プレビューの縁に沿って描くときは、画像はこの枠の内側に置かれる
            Rectangle rect = this.aroundImage ? overlayInfo.ActualImageDrawRect : new Rectangle(Point.Empty, overlayInfo.PreviewControlSize);
            // An empty rectangle draws nothing.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            int thickness = JALLETORConst.PreviewFocusFrameThickness;
            // Inset alignment keeps the whole pen width inside rect. A frame on the control's edge
            // is therefore not clipped, and a frame around the image covers the image's outer
            // pixels instead of extending outside them.
            using (var pen = new Pen(this.frameColor, thickness) { Alignment = PenAlignment.Inset })
            {
                g.DrawRectangle(pen, rect);
            }
        }

        public void Update(DSFPreviewProcess previewProcess)
        {
            // 枠の位置は描画のたびに overlayInfo から決めるので、ここで読むものはない
        }
    }
}
