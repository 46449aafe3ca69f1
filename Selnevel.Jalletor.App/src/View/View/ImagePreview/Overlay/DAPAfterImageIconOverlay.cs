/*
 * Draws one fixed icon by passing the target Graphics, the preview control size and the LOCAL0331
 * resource string to DAPPreviewUtility.DrawBeforeAfterIcon, which does all of the positioning and
 * painting. The class holds no fields, so every Draw with the same control size gives the same
 * result, and Update has nothing to refresh.
 */
using System.Drawing;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;
using DAPStrings;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// Enae1fe600-15c2-4b29-ba8e-ac7cae5e5066 pLadˉB܂ TĂ݂B
    /// </summary>
    public class DAPAfterImageIconOverlay : IDAPImageOverlay
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAPAfterImageIconOverlay()
        {
        }
        #endregion

        #region Implements for IDAPImageOverlay

        /// <summary>
        /// Neae1fe600-15c2-4b29-ba8e-ac7cae5e5066 pLad
        /// </summary>
        public int ZOrder
        {
            get
            {
                // Constant 7, the same value the before-icon overlay returns; the two classes
                // differ only in the resource string they pass to the drawing helper.
                return 7;
            }
        }

        /// <summary>
        /// EnVf[^ܐݒɂXʒu׏}EXȂamF܂B
        /// </summary>
        public bool RespondToMouseMove
        {
            get
            {
                // False because neither Draw nor Update reads a pointer position.
                return false;
            }
        }

        /// <summary>
        /// XVW
        /// </summary>
        /// <param name="g">OડL[p[eB</param>
        /// <param name="overlayInfo">RXg[pZ</param>
        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            // ȂׂȂvŏɌĂяo悤ɒӂB
            DAPPreviewUtility.DrawBeforeAfterIcon(
                g, overlayInfo.PreviewControlSize, DAPStrings.Properties.Resources.LOCAL0331);
        }

        /// <summary>
        /// PnbVve[^XV
        /// </summary>
        /// <param name="previewProcess">2摜Ǘ</param>
        public void Update(DSFPreviewProcess previewProcess)
        {
        }

        #endregion
    }
}
