/*
 * Gives the reason a tree node selection changed, as values 0 to 7.
 */
namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// The explicit 3 equals the implicit sequence; None is 0.
    /// </summary>
    public enum DAPReasonForChangedTreeNode {
        None,
        FolderTreeSelect,
        BookmarkTreeSelect,
        SynchronizedBookmarkTree = 3,
        FOLDER_NODE_KEYDOWN,
        BOOKMARK_NODE_KEYDOWN,
        BookmarkFolderOrFolderMove,
        ChangeCollectionDisplayNode,
        /// <summary>
        /// The aliases reuse values 1 and 2, so a folder click equals FolderTreeSelect and cannot
        /// be told apart from it.
        /// </summary>
        FOLDER_NODE_CLICK = FolderTreeSelect,
        BOOKMARK_NODE_CLICK = BookmarkTreeSelect,
        NormalTreeSelect = FolderTreeSelect,
    }
}
