using System;
using System.Globalization;
using System.IO;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>ツールチップ文字列の作成</summary>
    public static partial class DAPToolTipUtility
    {
        /// <summary>
        /// プレビュー画像のツールチップ: ファイル名、必要なら表示倍率と更新日時。画像が無ければ null (ツールチップなし)
        /// </summary>
        public static string GetToolTipString(DSFPreviewProcess previewProcess, DSFImage image, bool needZoom, bool needDateTime)
        {
            if (image == null || string.IsNullOrEmpty(image.FullName))
            {
                return null;
            }
            string toolTip = image.Name;
            if (needZoom && previewProcess != null && previewProcess.DevelopmentParameter != null)
            {
                toolTip += Environment.NewLine + ((int)Math.Round(previewProcess.DevelopmentParameter.PreviewImageRatio * 100f)).ToString(CultureInfo.CurrentCulture) + "%";
            }
            if (needDateTime && File.Exists(image.FullName))
            {
                toolTip += Environment.NewLine + File.GetLastWriteTime(image.FullName).ToString(CultureInfo.CurrentCulture);
            }
            return toolTip;
        }
    }
}
