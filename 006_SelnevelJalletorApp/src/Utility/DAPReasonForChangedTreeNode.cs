namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// The explicit 3 equals the implicit sequence; None is 0.
    /// </summary>
    public enum DAPReasonForChangedTreeNode {
        None,
        FolderTreeSelect,
        BookmarkTreeSelect,
        SynchronizedBookmarkTree = 3,
    }
}
