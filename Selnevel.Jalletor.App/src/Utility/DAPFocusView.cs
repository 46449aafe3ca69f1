/*
 * Focused pane: 0 neither folder nor thumbnail view, 1 folder, 2 thumbnail.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPFocusView {
        NotFolderOrThumbnailView = 0,
        FolderView = 1,
        ThumbnailView = 2,
    }
}
