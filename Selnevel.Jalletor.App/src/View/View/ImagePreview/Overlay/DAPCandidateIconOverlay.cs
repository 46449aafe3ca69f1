/*
 * Paints the candidate marker icon on a preview, leaving its placement to
 * DAPPreviewUtility.DrawPinCandidateIcon with the preview control size. It keeps no state, so
 * Update does nothing.
 */
using System.Drawing;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// 比較の候補に選ばれている画像のアイコン(プレビューの右上に描く)
    /// </summary>
    public class DAPCandidateIconOverlay : IDAPImageOverlay
    {
        public int ZOrder
        {
            get { return 4; }
        }

        public bool RespondToMouseMove
        {
            get { return false; }
        }

        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            var icon = Resources.Pre_Select_N;
            // A missing resource skips drawing rather than passing null on.
            if (icon == null)
            {
                return;
            }

            DAPPreviewUtility.DrawPinCandidateIcon(g, icon, overlayInfo.PreviewControlSize);
        }

        public void Update(DSFPreviewProcess previewProcess)
        {
        }
    }
}
