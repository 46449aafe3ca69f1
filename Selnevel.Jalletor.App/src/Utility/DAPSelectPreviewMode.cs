/*
 * Select-preview modes; Multi aliases SelectPreviewMulti at 0, and SelectPreviewSingle is 1.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPSelectPreviewMode {
        SelectPreviewMulti,
        SelectPreviewSingle,
        Multi = SelectPreviewMulti,
    }
}
