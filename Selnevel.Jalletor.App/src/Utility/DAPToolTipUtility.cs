/*
 * Builds multi-line tooltip text for the preview and for thumbnails. Both start with the image
 * name and, when asked, the shooting date and time. Then each adds its own optional line: the
 * preview gets its zoom percentage, and a thumbnail gets a resource warning about too many
 * thumbnails. A null image gives null, which means no tooltip is shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// サムネイル・プレビューに出すツールチップの文字列を作る
    /// </summary>
    public static class DAPToolTipUtility
    {
        /// <summary>
        /// プレビューのツールチップ文字列を作る（ファイル名、撮影日時、表示倍率）
        /// </summary>
        /// <param name="previewProcess">プレビュー処理</param>
        /// <param name="image">表示中の画像</param>
        /// <param name="needZoom">表示倍率を含めるか</param>
        /// <param name="needDateTime">撮影日時を含めるか</param>
        /// <returns>ツールチップ文字列。表示しない場合は null</returns>
        public static string GetToolTipString(DSFPreviewProcess previewProcess, DSFImage image, bool needZoom, bool needDateTime)
        {
            if (image == null)
            {
                return null;
            }

            List<string> lines = NameAndDateLines(image, needDateTime);
            // The zoom line is left out without notice when the preview process or its development
            // parameter is missing, even if needZoom is true. The "0" format rounds to a whole
            // percent, so 0.333 gives 33%.
            if (needZoom && previewProcess != null && previewProcess.DevelopmentParameter != null)
            {
                // 倍率は百分率で表示する（例：0.5 → 50%）
                lines.Add(string.Format(CultureInfo.InvariantCulture, "{0:0}%", previewProcess.DevelopmentParameter.PreviewImageRatio * 100.0f));
            }
            // One line per entry, joined with the platform newline and with no trailing newline.
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// サムネイルのツールチップ文字列を作る（ファイル名、撮影日時、枚数過多の警告）
        /// </summary>
        /// <param name="image">マウス位置のサムネイル</param>
        /// <param name="needDateTime">撮影日時を含めるか</param>
        /// <param name="isTooManyWarning">サムネイル枚数過多の警告を含めるか</param>
        /// <returns>ツールチップ文字列。表示しない場合は null</returns>
        public static string GetToolTipStringForThumbnail(DSFImage image, bool needDateTime, bool isTooManyWarning)
        {
            if (image == null)
            {
                return null;
            }

            List<string> lines = NameAndDateLines(image, needDateTime);
            if (isTooManyWarning)
            {
                // The warning always comes after the name and date lines.
                lines.Add(DAPStrings.Properties.Resources.LOCAL1083);
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>ファイル名と (要るときは) 撮影日時の行</summary>
        private static List<string> NameAndDateLines(DSFImage image, bool needDateTime)
        {
            var lines = new List<string>();
            lines.Add(image.Name);
            if (needDateTime)
            {
                // The "G" pattern is the current culture's short date plus long time, so the text
                // follows the user's regional settings.
                lines.Add(image.PhotoDate.ToString("G", CultureInfo.CurrentCulture));
            }
            return lines;
        }
    }
}
