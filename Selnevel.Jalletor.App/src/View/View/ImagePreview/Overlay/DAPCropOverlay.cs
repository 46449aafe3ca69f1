/*
 * Draws the crop rectangle over the preview. The caller sets CropRectInPreview and the display
 * switches, while Update only refreshes IsUserCrop from the preview process. Draw shifts the
 * rectangle by the image's drawn position before any test, so all later drawing is in control
 * coordinates.
 */
using System.Drawing;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// トリミング範囲の表示。範囲の外を Opacity の濃さの黒で覆い(DrawOpacity のとき)、範囲の枠(DrawBorderLine のとき)と
    /// GridDistance 間隔のグリッド(DrawGrid のとき)を描く。範囲はプレビュー上の座標(CropRectInPreview)。
    /// トリミングを設定中でなく、ユーザーの範囲も傾きもないときは何も描かない。
    /// </summary>
    public class DAPCropOverlay : IDAPImageOverlay
    {
        private static readonly Color BorderColor = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// Alpha 128 makes the grid lines half-transparent white.
        /// </summary>
        private static readonly Color GridColor = Color.FromArgb(128, 255, 255, 255);

        public DAPCropOverlay()
        {
            // With these defaults, and with IsCropSetting and IsUserCrop still false, Draw returns
            // immediately until one of them is set or the angle flag is cleared.
            this.IsArbitraryAngleZero = true;
            this.DrawBorderLine = true;
            this.GridDistance = 0;
        }

        /// <summary>
        /// トリミング範囲(プレビュー上の座標)
        /// </summary>
        public Rectangle CropRectInPreview { get; set; }

        /// <summary>
        /// ユーザーが範囲を決めている
        /// </summary>
        public bool IsUserCrop { get; set; }

        /// <summary>
        /// 傾き補正が 0
        /// </summary>
        public bool IsArbitraryAngleZero { get; set; }

        /// <summary>
        /// トリミングを設定中
        /// </summary>
        public bool IsCropSetting { get; set; }

        public bool DrawOpacity { get; set; }

        /// <summary>
        /// 範囲の外を覆う濃さ(0 から 255)
        /// </summary>
        public int Opacity { get; set; }

        public bool DrawBorderLine { get; set; }

        public bool DrawGrid { get; set; }

        /// <summary>
        /// グリッドの間隔(ピクセル、0 以下は描かない)
        /// </summary>
        public int GridDistance { get; set; }

        public int ZOrder
        {
            get { return 2; }
        }

        public bool RespondToMouseMove
        {
            get { return false; }
        }

        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            // CropRectInPreview は描画された画像の左上からの座標
            var crop = this.CropRectInPreview;
            // For example, a crop of (10,20,100,50) with the image drawn at (30,40) becomes
            // (40,60,100,50).
            crop.Offset(overlayInfo.ActualImageDrawRect.Location);
            // An empty rectangle also stops all drawing, even while cropping is being set.
            if ((!this.IsCropSetting && !this.IsUserCrop && this.IsArbitraryAngleZero) || crop.Width <= 0 || crop.Height <= 0)
            {
                return;
            }

            if (this.DrawOpacity && this.Opacity > 0)
            {
                // The region is the whole control minus the crop, so control area outside the
                // image is darkened as well.
                var outside = new Region(new Rectangle(Point.Empty, overlayInfo.PreviewControlSize));
                outside.Exclude(crop);
                // Opacity above 255 is clamped to 255; values of 0 or less never get here because
                // of the check above.
                using (var brush = new SolidBrush(Color.FromArgb(System.Math.Min(255, this.Opacity), 0, 0, 0)))
                {
                    g.FillRegion(brush, outside);
                }

                outside.Dispose();
            }

            if (this.DrawGrid && this.GridDistance > 0)
            {
                using (var pen = new Pen(GridColor))
                {
                    // Lines start one spacing in from the left and top edges and stop before the
                    // right and bottom edges, so none falls on the border. For example, Left 40,
                    // Right 140 and spacing 30 give x = 70, 100 and 130.
                    for (int x = crop.Left + this.GridDistance; x < crop.Right; x += this.GridDistance)
                    {
                        // Ending at Bottom - 1 keeps the line on the crop's last row, matching the
                        // border.
                        g.DrawLine(pen, x, crop.Top, x, crop.Bottom - 1);
                    }

                    for (int y = crop.Top + this.GridDistance; y < crop.Bottom; y += this.GridDistance)
                    {
                        g.DrawLine(pen, crop.Left, y, crop.Right - 1, y);
                    }
                }
            }

            if (this.DrawBorderLine)
            {
                using (var pen = new Pen(BorderColor))
                {
                    // DrawRectangle covers width + 1 pixels, so subtracting 1 puts the border on
                    // the crop's last column and row.
                    g.DrawRectangle(pen, crop.X, crop.Y, crop.Width - 1, crop.Height - 1);
                }
            }
        }

        public void Update(DSFPreviewProcess previewProcess)
        {
            // 範囲はコントローラが CropRectInPreview に入れる。ユーザーの範囲かどうかは現像プロセスに聞く
            bool isUserCrop;
            // Only a zero result updates IsUserCrop; with any other result or a null process, the
            // previous value is kept.
            if (previewProcess != null && previewProcess.CropRotateGetCropRotateInfo(out _, out _, out isUserCrop) == 0u)
            {
                this.IsUserCrop = isUserCrop;
            }
        }
    }
}
