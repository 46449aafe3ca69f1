/*
 * Draws one fixed icon through DAPPreviewUtility.DrawBeforeAfterIcon, passing the Graphics, the
 * preview control size and the LOCAL0330 resource string; the helper decides where and how it is
 * painted. There is no per-instance state, so Update is empty and a single instance can be drawn
 * any number of times.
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
    /// Enae1fe600-15c2-4b29-ba8e-ac7cae5e5066 pLadaݏBւԌBƂ ݂B
    /// </summary>
    public class DAPBeforeImageIconOverlay : IDAPImageOverlay
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAPBeforeImageIconOverlay()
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
                // Constant 7, identical to the after-icon overlay; only the resource string handed
                // to DrawBeforeAfterIcon tells the two apart.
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
                // False: this overlay draws the same thing wherever the mouse is, because nothing
                // here depends on input.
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
                g, overlayInfo.PreviewControlSize, DAPStrings.Properties.Resources.LOCAL0330);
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
