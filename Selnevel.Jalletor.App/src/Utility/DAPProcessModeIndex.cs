/*
 * Processing mode index: SDR at 0 (the default) or HDR at 1.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPProcessModeIndex {
        SDR = 0,
        HDR = 1,
    }
}
