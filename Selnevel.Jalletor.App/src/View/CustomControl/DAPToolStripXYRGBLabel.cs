/*
 * Shows the mouse position and pixel RGB in a status strip, but only while the focus image
 * returned by the delegate has TargetThumbnailID. In every other case the same format is filled
 * with blanks.
 */
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    public class DAPToolStripXYRGBLabel : DAPToolStripStatusLabel
    {
        /// <summary>
        /// The two patterns are joined into one format, so XY use indices 0 and 1 (padded to 4
        /// characters) and RGB use 2 to 4 (padded to 3).
        /// </summary>
        private readonly string StatusBarXYLabel = " ( {0,4}, {1,4} )";
        private readonly string StatusBarRGBLabel = " ( {2,3}, {3,3}, {4,3} )";
        
        /// <summary>
        /// The update shows values only for the image with this ID. It defaults to 0.
        /// </summary>
        public ulong TargetThumbnailID { get; set; }

        private Func<DSFImage> getFocusThumbnailFunc;

        public Func<DSFImage> NotifyGetFocusThumbnail
        {
            set { getFocusThumbnailFunc = value; }
        }

        public DAPToolStripXYRGBLabel()
        {
            TargetThumbnailID = 0;
            ForeColor = JALLETORConst.TextNomalColor;
            TextAlign = ContentAlignment.MiddleCenter;
            AutoEllipsis = false;
            Disposed += DAPToolStripXYRGBLabel_Disposed;
            // No delegate is set yet, so this shows the blank layout.
            UpdateMousePointXYRGB(false, new Point(-1, -1), 0, 0, 0);
        }

        private void DAPToolStripXYRGBLabel_Disposed(object sender, EventArgs e)
        {
            if (getFocusThumbnailFunc != null)
            {
                getFocusThumbnailFunc = null;
            }
        }

        public void UpdateMousePointXYRGB(bool showXYRGB, Point point, uint colorR, uint colorG, uint colorB)
        {
            DSFImage viewImage = null;
            if (getFocusThumbnailFunc != null)
            {
                viewImage = getFocusThumbnailFunc();
            }

            string labelFormat = DAPStrings.Properties.Resources.LOCAL0233 + StatusBarXYLabel + DAPStrings.Properties.Resources.LOCAL0232 + StatusBarRGBLabel;
            if (showXYRGB)
            {
                // Only (-1, -1)-style points, with both coordinates negative, blank the values. A
                // point with one coordinate non-negative is still shown.
                if (point.X >= 0 || point.Y >= 0)
                {
                    // The focus image must be the target image, otherwise the values are blanked.
                    if (viewImage != null && viewImage.ThumbnailID == TargetThumbnailID)
                    {
                        string pointX = point.X.ToString();
                        string pointY = point.Y.ToString();
                        string colorRStr = colorR.ToString();
                        string colorGStr = colorG.ToString();
                        string colorBStr = colorB.ToString();

                        Text = string.Format(labelFormat, pointX, pointY, colorRStr, colorGStr, colorBStr);
                        Invalidate();
                        return;
                    }
                }
            }

            // Padding still applies to empty strings, so the X slot becomes four spaces and the
            // label keeps its width.
            Text = string.Format(labelFormat, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            Invalidate();
        }
    }
}
