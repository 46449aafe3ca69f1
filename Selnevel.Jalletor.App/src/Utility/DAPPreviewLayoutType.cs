/*
 * Concrete preview layouts 0–9 that pair a display mode with before/after or an orientation. For
 * example, CompareVertical is 4 and SelectPreviewMulti is 9.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPPreviewLayoutType {
        SingleBefore,
        SingleAfter,
        CompareSplitVertical,
        CompareSplitHorizontal,
        CompareVertical,
        CompareHorizontal,
        PinCandidateVertical,
        PinCandidateHorizontal,
        SelectPreviewSingle,
        SelectPreviewMulti,
    }
}
