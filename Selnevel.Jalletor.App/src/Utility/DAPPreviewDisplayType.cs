/*
 * Preview display modes 0–3: single, compare, pin candidate and select preview.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPPreviewDisplayType {
        Single,
        Compare,
        PinCandidate,
        SelectPreview,
    }
}
