/*
 * Scroll directions for thumbnails: vertical, horizontal or both, values 0–2.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPThumbnailScrollDirection {
        Vertical,
        Horizontal,
        Both,
    }
}
