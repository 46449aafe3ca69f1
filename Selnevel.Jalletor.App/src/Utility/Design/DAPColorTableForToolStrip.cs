/*
 * Supplies a fixed dark-gray palette for tool strips, menus and status strips by overriding
 * ProfessionalColorTable colors. Each property returns a new opaque color built from
 * Color.FromArgb(r, g, b). A ToolStripProfessionalRenderer built with this table reads these
 * properties when it paints.
 */
using System.Drawing;
using System.Windows.Forms;

// ToolStrip配色一式
namespace Selnevel.Jalletor.App.Utility.Design
{
    public class DAPColorTableForToolStrip : ProfessionalColorTable
    {
        /// <summary>
        /// Pressed buttons use a begin, middle and end gradient. Its begin, with green and blue at
        /// 170 over red at 117, is the only entry here whose channels are not equal.
        /// </summary>
        public override Color ButtonPressedBorder => Color.FromArgb(120, 120, 120);
        public override Color ButtonPressedGradientBegin => Color.FromArgb(117, 170, 170);
        public override Color ButtonPressedGradientEnd => Color.FromArgb(100, 100, 100);
        public override Color ButtonPressedGradientMiddle => Color.FromArgb(60, 60, 60);
        /// <summary>
        /// Selected buttons run 110 at begin, 39 in the middle and 80 at end, so the center is
        /// darker than both edges.
        /// </summary>
        public override Color ButtonSelectedGradientBegin => Color.FromArgb(110, 110, 110);
        public override Color ButtonSelectedGradientEnd => Color.FromArgb(80, 80, 80);
        public override Color ButtonSelectedGradientMiddle => Color.FromArgb(39, 39, 39);
        public override Color ButtonSelectedHighlightBorder => Color.FromArgb(150, 150, 150);
        public override Color ButtonSelectedBorder => Color.FromArgb(180, 180, 180);
        public override Color GripDark => Color.FromArgb(102, 102, 102);
        public override Color GripLight => Color.FromArgb(182, 182, 182);
        public override Color ImageMarginGradientBegin => Color.FromArgb(239, 239, 239);
        public override Color OverflowButtonGradientBegin => Color.FromArgb(140, 140, 140);
        public override Color OverflowButtonGradientEnd => Color.FromArgb(120, 120, 120);
        public override Color OverflowButtonGradientMiddle => Color.FromArgb(50, 50, 50);
        /// <summary>
        /// Begin and end are both 83, so the rafting container fills flat with no visible gradient.
        /// </summary>
        public override Color RaftingContainerGradientBegin => Color.FromArgb(83, 83, 83);
        public override Color RaftingContainerGradientEnd => Color.FromArgb(83, 83, 83);
        public override Color SeparatorDark => Color.FromArgb(102, 102, 102);
        public override Color SeparatorLight => Color.FromArgb(182, 182, 182);
        public override Color ToolStripBorder => Color.FromArgb(102, 102, 102);
        public override Color ToolStripContentPanelGradientBegin => Color.FromArgb(42, 42, 42);
        public override Color ToolStripContentPanelGradientEnd => Color.FromArgb(10, 10, 10);
        /// <summary>
        /// Drop-down background at 250 is near white, so drop-down menus appear light against the
        /// dark strips.
        /// </summary>
        public override Color ToolStripDropDownBackground => Color.FromArgb(250, 250, 250);
        /// <summary>
        /// The tool strip darkens from 102 through 52 to pure black at the end.
        /// </summary>
        public override Color ToolStripGradientBegin => Color.FromArgb(102, 102, 102);
        public override Color ToolStripGradientEnd => Color.FromArgb(0, 0, 0);
        public override Color ToolStripGradientMiddle => Color.FromArgb(52, 52, 52);
        public override Color ToolStripPanelGradientBegin => Color.FromArgb(12, 12, 12);
        public override Color ToolStripPanelGradientEnd => Color.FromArgb(2, 2, 2);
        public override Color MenuBorder => Color.FromArgb(100, 100, 100);
        public override Color MenuItemSelectedGradientBegin => Color.FromArgb(150, 150, 150);
        public override Color MenuItemSelectedGradientEnd => Color.FromArgb(100, 100, 100);
        public override Color MenuItemBorder => Color.FromArgb(180, 180, 180);
        public override Color MenuItemPressedGradientBegin => Color.FromArgb(130, 130, 130);
        public override Color MenuItemPressedGradientEnd => Color.FromArgb(100, 100, 100);
        public override Color MenuItemPressedGradientMiddle => Color.FromArgb(125, 125, 125);
        public override Color MenuItemSelected => Color.FromArgb(225, 225, 225);

        /// <summary>
        /// MenuStrip runs from 24 at begin to 110 at end, brightening the opposite way to the tool
        /// strip.
        /// </summary>
        public override Color MenuStripGradientEnd => Color.FromArgb(110, 110, 110);
        public override Color MenuStripGradientBegin => Color.FromArgb(24, 24, 24);
        /// <summary>
        /// Equal begin and end values give the status strip a flat fill of 32.
        /// </summary>
        public override Color StatusStripGradientEnd => Color.FromArgb(32, 32, 32);
        public override Color StatusStripGradientBegin => Color.FromArgb(32, 32, 32);
        /// <summary>
        /// Returns the base table's value, so checked-item backgrounds keep the
        /// ProfessionalColorTable default.
        /// </summary>
        public override Color CheckBackground
        {
            get
            {
                return base.CheckBackground;
            }
        }
        /// <summary>
        /// Also defers to the base value, leaving the selected checked-item background unchanged.
        /// </summary>
        public override Color CheckSelectedBackground
        {
            get
            {
                return base.CheckSelectedBackground;
            }
        }
    }
}
