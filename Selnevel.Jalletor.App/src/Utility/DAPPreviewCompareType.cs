/*
 * Two-image preview arrangements, split or compare, each left-right or top-bottom, 0–3.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPPreviewCompareType {
        SplitLeftRight,
        SplitTopBottom,
        CompareLeftRight,
        CompareTopBottom,
    }
}
