/*
 * Shortcut action identifiers 0–13: values 0–9 are copy-stamp actions, 10–11 copy and paste only
 * selected tool values, 12 is thumbnail rename and 13 is cloud develop.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPShortcutActions {
        CopyStamp_Light = 0,
        CopyStamp_Dark = 1,
        CopyStamp_CopySource = 2,
        CopyStamp_Scroll = 3,
        CopyStamp_PenMode = 4,
        CopyStamp_BrushMode = 5,
        CopyStamp_Undo = 6,
        CopyStamp_Redo = 7,
        CopyStamp_Revert = 8,
        Copystamp_ApplyAll = 9,
        RecipeCopyOnlySelectToolValue = 10,
        RecipePasteOnlySelectToolValue = 11,
        Thumbnail_Rename = 12,
        CloudDevelop = 13,
    }
}
