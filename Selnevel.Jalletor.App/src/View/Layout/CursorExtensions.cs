using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Selnevel.Jalletor.Common.Win32;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Extensions methods for System.Windows.Forms.Cursor class
    /// </summary>
    public static class CursorExtensions
    {
        /// <summary>
        /// Gets the height of the cursor image (measured from HotSpot).
        /// </summary>
        public static int GetImageHeight(this Cursor cursor)
        {
            // Baseline minus the hot spot row; with a baseline of 27 and a hot spot at 10, this
            // gives 17.
            return GetCusorBaseLine(cursor) - cursor.HotSpot.Y;
        }

        #region Helpers

        private static int GetCusorBaseLine(Cursor cursor)
        {
            NativeDefinitions.IconInfo iconInfo = new NativeDefinitions.IconInfo();
            
            if(!NativeMethods.GetIconInfo(cursor.Handle, ref iconInfo))
                return cursor.Size.Height;

            try
            {
                using (Bitmap bitmap = Bitmap.FromHbitmap(iconInfo.hbmMask))
                {
                    BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                                                            ImageLockMode.ReadOnly,
                                                            PixelFormat.Format1bppIndexed);

                    try
                    {
                        int imageHeight = ScanBitsLine(bitmapData.Scan0,
                                                       0,
                                                       bitmapData.Stride,
                                                       cursor.Size.Height,
                                                       false);

                        // A mask twice the cursor height is taken as the AND half stacked over the
                        // XOR half. If the AND half is fully transparent (0xFF), the XOR half is
                        // scanned for set bits instead.
                        if (imageHeight == -1 && bitmapData.Height == cursor.Size.Height * 2) // Monochrome cursor
                        {
                            imageHeight = ScanBitsLine(bitmapData.Scan0,
                                                       cursor.Size.Height,
                                                       bitmapData.Stride,
                                                       cursor.Size.Height,
                                                       true);
                        }

                        // A value of -1 from the scan turns into Height + 1 here. Otherwise, with
                        // height 32 and 5 blank rows at the bottom, the baseline is 27.
                        return cursor.Size.Height - imageHeight;
                    }
                    catch
                    {
                        // If scanning throws, the full cursor height is used as the baseline, the
                        // same fallback as a failed GetIconInfo.
                        return cursor.Size.Height;
                    }
                    finally
                    {
                        bitmap.UnlockBits(bitmapData);
                    }
                }
            }
            finally
            {
                // Both bitmaps returned by GetIconInfo are released even when the scan throws.
                NativeMethods.DeleteObject(iconInfo.hbmMask);
                NativeMethods.DeleteObject(iconInfo.hbmColor);
            }
        }

        /// <remarks>
        /// This loop works well with black (or blank) cursor bitmaps.
        /// Unfortunately, the .NET Framework doesn't provide direct access to a cursor's pixel data (that much),
        /// hence the reliance on the handle and byte level access to the bitmap data.
        /// </remarks>
        private static unsafe int ScanBitsLine(IntPtr byteData,
                                               int start,
                                               int lineInc,
                                               int maxLines,
                                               bool scanSetBits)
        {
            int linesCount = 0; // Counter (0-based) of the lines that we have (un)successfully consumed.

            // Row order in the locked data is taken as-is: maxLines - 1 rows past start, so the
            // scan opens on the last row of the chosen band. With a 32-pixel cursor and start 32,
            // that is row 63 of a 64-row mask.
            byte* currentLineStart = (byte*)byteData + start * lineInc + (lineInc * (maxLines - 1)); // Start scanning at the bottom of the image.
            lineInc = -lineInc; // Now we move backwards.

            int itemsConsumed = Math.Abs(lineInc);

            while (maxLines > 0)
            {
                byte* currentLineBit = currentLineStart;

                for (int itemCounter = itemsConsumed; itemCounter > 0; itemCounter--)
                {
                    // For the XOR half, any set bit in the row counts as visible.
                    if (scanSetBits && *currentLineBit != 0)
                        return linesCount;

                    // For the AND half, a byte other than 0xFF means a pixel is drawn.
                    if (!scanSetBits && *currentLineBit != 0xFF)
                        return linesCount;

                    currentLineBit++;
                }

                maxLines--;

                currentLineStart += lineInc;
                linesCount++;
            }

            if (maxLines == 0)
                return -1; // No baseline, blank cursor?

            return linesCount;
        }
        
        #endregion
    }
}
