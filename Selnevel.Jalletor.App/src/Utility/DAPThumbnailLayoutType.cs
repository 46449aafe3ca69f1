/*
 * Thumbnail layout arrangements 0–3: standard, vertical, horizontal and manual.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPThumbnailLayoutType {
        Standard,
        Vertical,
        Horizontal,
        Manual,
    }
}
