/*
 * Colour-matching source: sRGB, the OS setting or user-specified, values 0–2.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPColorMatchingType {
        sRGB = 0,
        OSSetting = 1,
        UserSpecified = 2,
    }
}
