/*
 * Pin-candidate orientations; Horizontal aliases LeftRight (0) and Vertical aliases TopBottom (1).
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPPreviewPinCandidateType {
        LeftRight,
        TopBottom,
        Horizontal = LeftRight,
        Vertical = TopBottom,
    }
}
