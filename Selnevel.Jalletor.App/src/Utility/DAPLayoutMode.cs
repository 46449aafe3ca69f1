/*
 * Layout modes 1–4, with 0 meaning none chosen yet.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPLayoutMode {
        Undecided = 0,
        MainEdit = 1,
        SelectEdit = 2,
        QuickCheck = 3,
        Tether = 4,
    }
}
