/*
 * Colour spaces 0–4 with Unknown at -1; SRgb aliases sRGB at 0.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPColorSpaceIndex {
        sRGB = 0,
        AdobeRGB = 1,
        WideGamutRGB = 2,
        AppleRGB = 3,
        ColorMatchRGB = 4,
        Unknown = -1,
        SRgb = sRGB,
    }
}
