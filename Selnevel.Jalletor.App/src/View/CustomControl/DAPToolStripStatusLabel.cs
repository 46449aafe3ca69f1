/*
 * Base class for the status-strip labels here. It springs to take free space, paints its own
 * background and text with TextRenderer, and adds an optional end ellipsis. AutoEllipsis,
 * MinWidthSize and MaxWidthSize are plain settings read only by OnPaint and
 * CalcWidthFromEmptySpace. The latter clamps the label's width into that range and reports any
 * space left over.
 */
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using System.Windows.Forms.Design;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// Offers this label in the designer only for a StatusStrip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.StatusStrip)]
    public class DAPToolStripStatusLabel : ToolStripStatusLabel
    {
        public bool AutoEllipsis { get; set; }
        public int MaxWidthSize { get; set; }
        public int MinWidthSize { get; set; }

        public DAPToolStripStatusLabel()
        {
            Spring = true;
            // CreateFixedPointFont from JALLETORUtility sets this label's font.
            this.Font = JALLETORUtility.CreateFixedPointFont(this.Font, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Mono paints every item on the strip's Graphics without clipping it to the item, so
            // only the label's own area is filled (Graphics.Clear would wipe the other labels).
            using (var backBrush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(backBrush, new Rectangle(Point.Empty, Size));
            }

            // Alignment is converted to TextRenderer flags. With AutoEllipsis set, text that does
            // not fit ends in an ellipsis.
            TextFormatFlags txtFormat = JALLETORUtility.ConvertTextAlignToTextFormatFlags(TextAlign);

            if (AutoEllipsis)
            {
                txtFormat |= TextFormatFlags.EndEllipsis;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ContentRectangle, ForeColor, txtFormat);
        }

        /// <summary>
        /// Clamps Width into [MinWidthSize, MaxWidthSize] and returns the space left over only when
        /// capped at the maximum. With 100 and 210: a space of 80 gives width 100 and returns 0,
        /// 150 gives 150 and returns 0, and 300 gives 210 and returns 90.
        /// </summary>
        public int CalcWidthFromEmptySpace(int spaceWidth)
        {
            int respaceWidth = 0;
            if (spaceWidth <= MinWidthSize)
            {
                Width = MinWidthSize;
            }
            else if (spaceWidth < MaxWidthSize)
            {
                Width = spaceWidth;
            }
            else
            {
                Width = MaxWidthSize;
                respaceWidth = spaceWidth - Width;
            }

            return respaceWidth;
        }
    }
}
