/*
 * Display slots 0–2: two thumbnail slots, then the preview property slot.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPPreviewPropatyDisplayIndex {
        Thumbnail1 = 0,
        Thumbnail2,
        PreviewPropaty,
    }
}
