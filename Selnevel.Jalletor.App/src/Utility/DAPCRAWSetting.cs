/*
 * Storage size setting: original, or shrink to 25 or 66 percent, values 0–2.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPCRAWSetting {
        OriginalSize = 0,
        ShrinkTo25Percent = 1,
        ShrinkTo66Percent = 2,
    }
}
