/*
 * Alignment codes 1–4; a zero default matches no member.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPDrawingAlign {
        Near = 1,
        Center = 2,
        Far = 3,
        Stretch = 4,
    }
}
