/*
 * Value type recording a floating window's name, visibility, location and size; assignment copies
 * all four fields.
 */
using System.Drawing;

namespace Selnevel.Jalletor.App.View.Layout {
    public struct DAPFloatingWindowInfo {
        public string Name;
        public bool Visible;
        public Point Location;
        public Size Size;
    }
}
