/*
 * Helpers for the image preview window. One formats the window title, and two paint overlays near
 * the top-right corner of a Graphics. A pair of converters copies the highlight/shadow warning
 * settings between the image bar's info and the preview library's structure. The two converters
 * mirror each other field by field, turning colours between Win32 integer form and Color.
 */
using System.Drawing;
using DAPStrings.Properties;
using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>パネルプレビュー関連のユーティリティクラス</summary>
    public static class DAPPreviewUtility
    {
        #region Public Methods

        /// <summary>
        /// プレビューウィンドウのタイトルを作成
        /// </summary>
        /// <param name="fileName">現在ズームウィンドウに表示されてる画像のファイル名</param>
        /// <returns>プレビュータイトル</returns>
        public static string SetPreviewWindowText(string fileName)
        {
            // A null file name becomes an empty string, so the title is never formatted with a
            // null argument.
            return string.Format(Resources.LOCAL0803, Resources.LOCAL0001, fileName ?? string.Empty);
        }

        /// <summary>比較モードのアイコンを描く関数</summary>
        /// <param name="g">描画場所</param>
        /// <param name="previewSize">PictureBoxのサイズ</param>
        /// <param name="str">描画する文字列</param>
        /// <remarks>比較モード追加 比較モード追加2</remarks>
        public static void DrawBeforeAfterIcon(Graphics g, Size previewSize, string str)
        {
            // 比較モードのアイコン画像を作る
            var strSize = g.MeasureString(str, DAPConst.PreviewOverlayStringFont).ToSize();
            // The box is anchored to the right edge using x = width - (text width + padding) -
            // right offset. For example, an 800-wide preview, 40-wide text, padding 10 and offset
            // 8 give x 742 and a box width of 50.
            var beforeAfterIconRect = new Rectangle(
                previewSize.Width - (strSize.Width + JALLETORConst.PreviewBeforeAfterIconStringWidthPadding) -
                JALLETORConst.PreviewBeforeAfterIconX,
                JALLETORConst.PreviewBeforeAfterIconY,
                strSize.Width + JALLETORConst.PreviewBeforeAfterIconStringWidthPadding,
                JALLETORConst.PreviewBeforeAfterIconHeigh);
            // The translucent fill is drawn first so that the white text drawn next stays on top
            // of it.
            g.FillRectangle(JALLETORConst.TranslucencyBrush, beforeAfterIconRect);
            // The text starts half the padding in from the box's left edge and is centred
            // vertically by halving the height left over after the text.
            g.DrawString(str, DAPConst.PreviewOverlayStringFont, Brushes.White,
                beforeAfterIconRect.X + JALLETORConst.PreviewBeforeAfterIconStringWidthPadding / 2,
                beforeAfterIconRect.Y + (JALLETORConst.PreviewBeforeAfterIconHeigh - strSize.Height) / 2);
        }

        /// <summary>緑と赤のアイコンを描く関数</summary>
        /// <param name="g">描画場所</param>
        /// <param name="bmp">画像ファイル</param>
        /// <param name="previewSize">PictureBoxのサイズ</param>
        public static void DrawPinCandidateIcon(Graphics g, Bitmap bmp, Size previewSize)
        {
            // The bitmap is positioned from the right edge using its raw width but drawn at its
            // scaled size, taking the whole source bitmap in pixel units.
            g.DrawImage(
                bmp,
                new Rectangle(
                    previewSize.Width - JALLETORConst.PreviewPinCandidateIconDrawPoint.X - bmp.Size.Width,
                    JALLETORConst.PreviewPinCandidateIconDrawPoint.Y, bmp.ScaledSize().Width,
                    bmp.ScaledSize().Height),
                new Rectangle(Point.Empty, bmp.Size), GraphicsUnit.Pixel);
        }

        #endregion

        /// <summary>
        /// Builds a new preview warning structure from the image bar settings, turning the colours
        /// stored as Win32 integers into Color values.
        /// </summary>
        public static Dsf.Image.Preview.DSFPreviewWarningHighlightShadowInfo ConvertToWarningHighlightShadowInfo(DAPImageBarInfo imageBarInfo)
        {
            return new Dsf.Image.Preview.DSFPreviewWarningHighlightShadowInfo()
            {
                EnableWarning = imageBarInfo.HighlightShadowAlertVisible,
                ShadowEnable = imageBarInfo.ShadowEnable,
                ShadowThreshold = imageBarInfo.ShadowThreshold,
                ShadowColor = ColorTranslator.FromWin32(imageBarInfo.ShadowColor),
                HighlightEnable = imageBarInfo.HighlightEnable,
                HighlightThreshold = imageBarInfo.HighlightThreshold,
                HighlightColor = ColorTranslator.FromWin32(imageBarInfo.HighlightColor)
            };
        }

        /// <summary>
        /// Inverse of ConvertToWarningHighlightShadowInfo: the fields of the ref argument are
        /// overwritten in place, and colours go back to Win32 integers, which carry no alpha.
        /// </summary>
        public static void ConvertFromWarningHighlightShadowInfo(Dsf.Image.Preview.DSFPreviewWarningHighlightShadowInfo highlightShadowInfo, ref DAPImageBarInfo imageBarInfo)
        {
            imageBarInfo.HighlightShadowAlertVisible = highlightShadowInfo.EnableWarning;
            imageBarInfo.ShadowEnable = highlightShadowInfo.ShadowEnable;
            imageBarInfo.ShadowThreshold = highlightShadowInfo.ShadowThreshold;
            imageBarInfo.ShadowColor = ColorTranslator.ToWin32(highlightShadowInfo.ShadowColor);
            imageBarInfo.HighlightEnable = highlightShadowInfo.HighlightEnable;
            imageBarInfo.HighlightThreshold = highlightShadowInfo.HighlightThreshold;
            imageBarInfo.HighlightColor = ColorTranslator.ToWin32(highlightShadowInfo.HighlightColor);
        }
    }
}
