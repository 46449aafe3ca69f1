/*
 * Panel host kinds: thumbnail, preview or thumbnail bar, implicit values 0–2.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPControlPanelType {
        Thumbnail,
        Preview,
        ThumbnailBar,
    }
}
