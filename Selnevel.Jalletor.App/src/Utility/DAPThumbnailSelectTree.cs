/*
 * Source tree of a thumbnail selection: none, folder, bookmark or collection, 0–3.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPThumbnailSelectTree {
        None = 0,
        Folder = 1,
        Bookmark = 2,
        Collection = 3,
    }
}
