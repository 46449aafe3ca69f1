using System.Drawing;
using System.Drawing.Drawing2D;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// 選択されているプレビューの枠(プレビューの縁に描く)
    /// </summary>
    public class DAPSelectFrameInPreviewOverlay : IDAPImageOverlay
    {
        /// <summary>
        /// 枠の色
        /// </summary>
        private static readonly Color FrameColor = Color.FromArgb(0, 153, 255);

        /// <summary>
        /// 表示するか(プレビュー画像がないとき・無効な画像のときは消しておく)
        /// </summary>
        public bool Visible { get; set; } = true;

        public int ZOrder
        {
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

            // プレビューの縁に沿って描く(画像はこの枠の内側に置かれる)
            Rectangle rect = new Rectangle(Point.Empty, overlayInfo.PreviewControlSize);
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            int thickness = JALLETORConst.PreviewFocusFrameThickness;
            using (var pen = new Pen(FrameColor, thickness) { Alignment = PenAlignment.Inset })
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
