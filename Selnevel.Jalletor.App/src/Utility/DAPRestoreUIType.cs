/*
 * UI restore level: -1 nothing, 0 size and position, 1 everything.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPRestoreUIType {
        NotRestore = -1,
        SizePosition = 0,
        All = 1,
    }
}
