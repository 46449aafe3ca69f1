/*
 * Shows the mouse position and pixel RGB on a DAPLabel, blanking the values when the display is
 * off or both coordinates are negative. Unlike the status-strip version, it does not check which
 * image is in focus.
 */
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// XY, RGB値ラベル
    /// </summary>
    public class DAPXYRGBLabel : DAPLabel
    {
        /// <summary>
        /// Joined into one format, with indices 0 and 1 padded to 4 characters and 2 to 4 padded to
        /// 3.
        /// </summary>
        private readonly string XYLabel = " ( {0,4}, {1,4} )";
        private readonly string RGBLabel = " ( {2,3}, {3,3}, {4,3} )";

        public DAPXYRGBLabel()
        {
            this.ForeColor = JALLETORConst.TextNomalColor;
            TextAlign = ContentAlignment.MiddleCenter;
            AutoEllipsis = false;
            // Starts with the label captions and blank value slots.
            UpdateMousePointXYRGB(false, new Point(-1, -1), 0, 0, 0);
        }

        /// <summary>
        /// マウスポインタ地点のXY及びRGB表示を更新する
        /// </summary>
        /// <param name="showXYRGB">XYRGB表示/非表示</param>
        /// <param name="point">マウスポインタ地点</param>
        /// <param name="colorR">Red</param>
        /// <param name="colorG">Green</param>
        /// <param name="colorB">Blue</param>
        public void UpdateMousePointXYRGB(bool showXYRGB, Point point, uint colorR, uint colorG, uint colorB)
        {
            string labelFormat = DAPStrings.Properties.Resources.LOCAL0233 + XYLabel + DAPStrings.Properties.Resources.LOCAL0232 + RGBLabel;
            if (showXYRGB)
            {
                // Only both coordinates being negative counts as off the image.
                if (point.X >= 0 || point.Y >= 0)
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

            // Padded empty slots keep the label width the same as when values are shown.
            Text = string.Format(labelFormat, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            Invalidate();
        }
    }
}
