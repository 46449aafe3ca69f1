/*
 * Draws a caution message for part adjustment, horizontally centered near the bottom of the
 * preview on a translucent band, but only while DrawPartAdjustmentCaution is true. The text is
 * measured first, and the band is sized to it and clipped at the right control edge, where
 * ellipsis trimming shortens the text.
 */
using System;
using System.Drawing;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    public class DAPPartAdjustmentOverlay : IDAPImageOverlay
    {
        public DAPPartAdjustmentOverlay() { }
        public int ZOrder => 0;

        public bool RespondToMouseMove => true;

        public bool DrawPartAdjustmentCaution { get; set; }

        public string PartAdjustmentCaution { get; set; }

        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            if (DrawPartAdjustmentCaution)
            {
                // マスク設定の注意を書き込む
                using (StringFormat fileNameMeasureFormat = new StringFormat())
                {
                    fileNameMeasureFormat.Alignment = StringAlignment.Near;
                    fileNameMeasureFormat.LineAlignment = StringAlignment.Near;
                    fileNameMeasureFormat.Trimming = StringTrimming.EllipsisCharacter;

                    String file_name = PartAdjustmentCaution;

                    SizeF fileNameSize = JALLETORUtility.MeasureString(g, file_name, DAPConst.PreviewOverlayFileNameFont);
                    _ = DAPLayoutManager.Instance.ImageView;

                    Size size = overlayInfo.PreviewControlSize;
                    int y;
                    // The band sits a scaled 10 pixels above the bottom; for example, a height of
                    // 600, a text height of 20 and a scale of 10 give y = 570.
                    y = y = (int) ((float)size.Height - (float) fileNameSize.Height - 
                        (int)JALLETORUtility.ScaleY(10));
                    // When the image is not fit to the window, the band is raised by the
                    // horizontal scrollbar height so the scrollbar does not cover it.
                    if (!overlayInfo.IsFit)
                    {
                        y = (int)((float)size.Height - (float)fileNameSize.Height -
                            (int)JALLETORUtility.ScaleY(10) - (float)DAPConst.HScrollbarHeight);
                    }

                    // The band is centered on the control width; for example, a width of 800 and
                    // text 200 wide give x = 300.
                    Rectangle fileNameBackRect = new Rectangle((int)(size.Width / 2 -
                        (float)fileNameSize.Width / 2.0f), y,
                        (int)fileNameSize.Width, (int)fileNameSize.Height);

                    // Only the right edge is clipped, by shortening the width; the same rectangle
                    // bounds the text, so the EllipsisCharacter trimming shortens the text to fit.
                    if (fileNameBackRect.Right > overlayInfo.PreviewControlSize.Width)
                    {
                        fileNameBackRect.Width = fileNameBackRect.Width - (fileNameBackRect.Right - overlayInfo.PreviewControlSize.Width);
                    }

                    g.FillRectangle(JALLETORConst.TranslucencyBrush, fileNameBackRect);

                    JALLETORUtility.DrawString(g, file_name, DAPConst.PreviewOverlayFileNameFont, Color.White, fileNameBackRect, fileNameMeasureFormat);
                }
            }
        }

        public void Update(DSFPreviewProcess previewProcess) { }
    }
}
