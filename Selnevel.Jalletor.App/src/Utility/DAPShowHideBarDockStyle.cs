/*
 * Dock edge for a show/hide bar: left, top, right or bottom, 0–3.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPShowHideBarDockStyle {
        Left,
        Top,
        Right,
        Bottom,
    }
}
