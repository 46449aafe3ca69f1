/*
 * Shows a "color space / data color space" string for one image in a status strip, built from
 * property reads on a DSFImage. The mode is fixed at construction. In single-preview mode the
 * label tracks one thumbnail ID and finds that image through the list delegate. Otherwise it
 * follows whatever image the focus delegate returns. Owners push events into the three public
 * methods, and each one rebuilds the text only when the event concerns the tracked image. Both
 * delegates must be assigned through the Notify properties, or those events leave the text
 * unchanged.
 */
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace Selnevel.Jalletor.App.View.CustomControl
{
    public class DAPToolStripColorSpaceLabel : DAPToolStripStatusLabel
    {
        /// <summary>
        /// Slot 0 takes the color space text and slot 1 the data color space text, so "A" and "B"
        /// give "A / B".
        /// </summary>
        private readonly string StatusBarColorSpace = "{0} / {1}";

        /// <summary>
        /// IDs handed unchanged to DSFImage.GetPropertyDataWithID in GetColorSpaceString.
        /// </summary>
        private const uint ColorSpacePropertyID = 66050u;
        private const uint RawLinearPropertyID = 2147549776u;
        private const uint RawLinearDevelopPropertyID = 66128u;
        private const uint DataColorSpacePropertyID = 66048u;

        /// <summary>
        /// Read only in single-preview mode. It defaults to 0.
        /// </summary>
        private ulong thumbnailID;
        private bool isSinglePreview;
        /// <summary>
        /// Used only in single-preview mode to locate the image whose ID equals thumbnailID.
        /// </summary>
        private Func<List<DSFImage>> getThumbnailListFunc;
        /// <summary>
        /// Used only outside single-preview mode to get the image whose events should update the
        /// label.
        /// </summary>
        private Func<DSFImage> getFocusThumbnailFunc;

        public Func<List<DSFImage>> NotifyGetThumbnailList
        {
            set { getThumbnailListFunc = value; }
        }

        public Func<DSFImage> NotifyGetFocusThumbnail
        {
            set { getFocusThumbnailFunc = value; }
        }

        public DAPToolStripColorSpaceLabel(ulong thumbnailID = 0, bool isSinglePreview = false)
        {
            this.thumbnailID = thumbnailID;
            this.isSinglePreview = isSinglePreview;

            ForeColor = JALLETORConst.TextNomalColor;
            TextAlign = ContentAlignment.MiddleRight;
            AutoEllipsis = true;
            AutoSize = false;
            MinWidthSize = 100;
            MaxWidthSize = 210;
            Disposed += DAPToolStripColorSpaceLabel_Disposed;
        }

        /// <summary>
        /// Drops both delegates so the disposed label no longer holds the owner's callbacks.
        /// </summary>
        private void DAPToolStripColorSpaceLabel_Disposed(object sender, EventArgs e)
        {
            if (getThumbnailListFunc != null)
            {
                getThumbnailListFunc = null;
            }

            if (getFocusThumbnailFunc != null)
            {
                getFocusThumbnailFunc = null;
            }
        }

        /// <summary>
        /// Outside single-preview mode, a null focus clears the text. In single-preview mode, a
        /// null focus changes nothing. A non-null image is only asked to parse its file; the text
        /// is not rebuilt here.
        /// </summary>
        public void ThumbnailFocusChanged(DSFImage image)
        {
            if (!isSinglePreview && image == null)
            {
                Text = string.Empty;
            }

            if (image != null)
            {
                image.RequestParseFile();
            }
        }

        /// <summary>
        /// In single-preview mode, IDs other than this label's own are ignored. If the delegate or
        /// the list it returns is null, the text stays as it was. Otherwise it searches the list
        /// for the image. In the other mode, the text is updated only when the current focus image
        /// has the given ID.
        /// </summary>
        public void ThumbnailReadyProperty(ulong thumbnailID)
        {
            if (isSinglePreview)
            {
                if (thumbnailID != this.thumbnailID)
                {
                    return;
                }

                if (getThumbnailListFunc != null)
                {
                    List<DSFImage> targetThumbnailList = getThumbnailListFunc();
                    if (targetThumbnailList != null)
                    {
                        // Find skips null entries and returns the first match or null. A null
                        // result reaches GetColorSpaceString and clears the text.
                        DSFImage foundImage = targetThumbnailList.Find(i =>
                        {
                            return i != null && i.ThumbnailID == thumbnailID;
                        });
                        UpdateColorSpaceStatusLabel(foundImage);
                        return;
                    }
                }
            }
            else
            {
                DSFImage focusThumbnail = null;
                if (getFocusThumbnailFunc != null)
                {
                    focusThumbnail = getFocusThumbnailFunc();
                }

                if (focusThumbnail != null && focusThumbnail.ThumbnailID == thumbnailID)
                {
                    UpdateColorSpaceStatusLabel(focusThumbnail);
                }
            }
        }


        /// <summary>
        /// A null image is ignored. In single-preview mode the image must carry this label's
        /// thumbnail ID. Otherwise it must equal the focus image, so an unset focus delegate (focus
        /// stays null) blocks every update.
        /// </summary>
        public void ThumbnailPropertyChanged(DSFImage image)
        {
            if (image == null)
            {
                return;
            }

            DSFImage focusThumbnail = null;
            if (!isSinglePreview)
            {
                if (getFocusThumbnailFunc != null)
                {
                    focusThumbnail = getFocusThumbnailFunc();
                }
            }

            if (isSinglePreview && image.ThumbnailID != thumbnailID)
            {
                return;
            }
            if (!isSinglePreview && focusThumbnail != image)
            {
                return;
            }

            UpdateColorSpaceStatusLabel(image);
        }

        private void UpdateColorSpaceStatusLabel(DSFImage focusThumbnail)
        {
            Text = GetColorSpaceString(focusThumbnail);
            // Invalidate makes the new text repaint through the base class OnPaint.
            Invalidate();
        }

        /// <summary>
        /// Returns an empty string for a null image. The first part comes from
        /// ColorSpacePropertyID. If that read fails, it stays LOCAL0782. If it succeeds, CR3 files
        /// or a raw-linear value of 1 give LOCAL1445, and any other value is mapped through
        /// ColorSpaceString. The second part is decided separately.
        /// </summary>
        private string GetColorSpaceString(DSFImage image)
        {
            if (image == null)
            {
                return string.Empty;
            }

            uint result = 2u;

            string colorSpaceStr = DAPStrings.Properties.Resources.LOCAL0782;
            uint colorSpace = uint.MaxValue;
            result = image.GetPropertyDataWithID(ColorSpacePropertyID, out colorSpace);
            if (DPPMWare.IsOK(result))
            {
                uint rawLinear = 0;
                image.GetPropertyDataWithID(RawLinearPropertyID, out rawLinear);
                if (image.FileType == DSFFileType.CR3 || rawLinear == 1)
                {
                    colorSpaceStr = DAPStrings.Properties.Resources.LOCAL1445;
                }
                else
                {
                    // When the lookup yields null, LOCAL0782 is shown instead.
                    colorSpaceStr = DAPRecipeTextManager.ColorSpaceString.GetValueOrDefault(colorSpace) ?? DAPStrings.Properties.Resources.LOCAL0782;
                }
            }

            string dataColorSpaceString = DAPStrings.Properties.Resources.LOCAL0782;
            uint dataColorSpace = uint.MaxValue;
            uint rawLinearDevelop = 0;
            result = image.GetPropertyDataWithID(RawLinearDevelopPropertyID, out rawLinearDevelop);

            // A successful raw-linear-develop value of 1 takes priority. Movie files skip the data
            // color space read and keep LOCAL0782.
            if (DPPMWare.IsOK(result) && rawLinearDevelop == 1)
            {
                dataColorSpaceString = DAPStrings.Properties.Resources.LOCAL1445;
            }
            else if (!image.IsMovieFile)
            {
                result = image.GetPropertyDataWithID(DataColorSpacePropertyID, out dataColorSpace);
                if (DPPMWare.IsOK(result))
                {
                    // Same mapping and fallback as the first part, applied to the data color space
                    // value.
                    dataColorSpaceString = DAPRecipeTextManager.ColorSpaceString.GetValueOrDefault(dataColorSpace) ?? DAPStrings.Properties.Resources.LOCAL0782;
                }
            }

            return string.Format(StatusBarColorSpace, colorSpaceStr, dataColorSpaceString);
        }
    }
}
