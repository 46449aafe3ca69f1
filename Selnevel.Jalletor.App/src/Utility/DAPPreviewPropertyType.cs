/*
 * Preview property display: Off, Recipe or Exif (0–2); None aliases Off.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPPreviewPropertyType {
        Off,
        Recipe,
        Exif,
        None = Off,
    }
}
