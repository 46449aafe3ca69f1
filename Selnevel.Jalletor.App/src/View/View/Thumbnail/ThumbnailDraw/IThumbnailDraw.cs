/*
 * Contract for a thumbnail drawing strategy. It draws one image at a given index onto a Graphics,
 * hit-tests points and rectangles against that image, and maps points into thumbnail-image
 * coordinates. Canvas size changes and draw info reconfigure it, and CopySettings takes over
 * settings from another drawer.
 */
using System.Drawing;
using System.Windows.Forms;

using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw {
    public interface IThumbnailDraw {
        /// <summary>
        /// サムネイル領域取得
        /// </summary>
        Rectangle ThumbnailRectangle { get; }

        /// <summary>
        /// AF 枠を表示する
        /// </summary>
        bool DrawAFFrame { get; set; }

        /// <summary>
        /// アニメーションカウンタ
        /// </summary>
        int AnimationIndex { get; set; }

        void Draw(Graphics g, DSFImage image, int index, bool drawThumbnail, bool selectPreview);
        bool Contains(Point pt, DSFImage image);
        bool IntersectWith(Rectangle rect, DSFImage image);
        void SizeChanged(Size canvasSize, bool autoSize, Orientation autoSizeOrientation);
        void SetThumbnailDrawInfo(DAPThumbnailDrawInfo info);
        /// <summary>
        /// The out point is always assigned before the method returns, as C# requires, so callers
        /// receive a value even when the result is false.
        /// </summary>
        bool GetPointInThumbnailImage(Point checkPoint, DSFImage image, bool correctCenter, out Point pointInThumbnailImage);
        Rectangle GetThumbnailImageRect(DSFImage image);
        Rectangle GetScaledThumbnailImageRect(DSFImage image);
        void CopySettings(IThumbnailDraw baseDraw);
    }
}
