/*
 * Copy-stamp states 0–5; the default value 0 is Scroll, not None (5).
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPCopyStampMode {
        Scroll,
        SelectCopySource,
        SelectCopyDestination,
        DustReductionDark,
        DustReductionLight,
        None,
    }
}
