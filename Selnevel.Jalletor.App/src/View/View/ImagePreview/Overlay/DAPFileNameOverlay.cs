/*
 * Draws the file name and a one-based position, such as "name (3/10)", on a translucent box near
 * the preview's top-left corner. The caller sets every property, and Update reads nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// 全画面のクイックチェックで、画像のファイル名と「何枚目/全枚数」をプレビューの左上に描く(DrawFileName のときだけ)。
    /// </summary>
    public class DAPFileNameOverlay : IDAPImageOverlay
    {
        /// <summary>
        /// Created once and shared by every instance through a static field.
        /// </summary>
        private static readonly Font FileNameFont = new Font(FontFamily.GenericSansSerif, 10f);

        public bool DrawFileName { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// フォーカスのある画像の位置(0 から)
        /// </summary>
        public int FocusIndex { get; set; }

        public int ThumbnailCount { get; set; }

        public int ZOrder
        {
            // Z-order 6, drawn above the frames (5).
            get { return 6; }
        }

        public bool RespondToMouseMove
        {
            get { return false; }
        }

        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            if (!this.DrawFileName || string.IsNullOrEmpty(this.FileName))
            {
                return;
            }

            // FocusIndex is zero-based, so index 2 of 10 thumbnails is shown as (3/10).
            string text = string.Format("{0}  ({1}/{2})", this.FileName, this.FocusIndex + 1, this.ThumbnailCount);
            Size size = TextRenderer.MeasureText(g, text, FileNameFont);
            // The box sits 8 px from the top and left and is 12 px wider and 6 px taller than the
            // text. With the centering flags, that leaves about 6 px of padding on each side and 3
            // px above and below.
            var rect = new Rectangle(8, 8, size.Width + 12, size.Height + 6);
            g.FillRectangle(JALLETORConst.TranslucencyBrush, rect);
            TextRenderer.DrawText(g, text, FileNameFont, rect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public void Update(DSFPreviewProcess previewProcess)
        {
        }
    }
}
