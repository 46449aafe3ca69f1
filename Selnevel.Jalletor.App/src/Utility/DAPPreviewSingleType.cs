/*
 * Single preview shows the before image (0) or the after image (1).
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPPreviewSingleType {
        BeforeImage,
        AfterImage,
    }
}
