/*
 * Floating palette shown (0) or hidden (1); the default value is Show.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPPaletteFloatingState {
        Show,
        Hide,
    }
}
