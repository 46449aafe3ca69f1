/*
 * Exif saved: all (0), all except GPS (1), or all except shooting info (2).
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPSaveExifInfoLevel {
        All = 0,
        ExceptGPSInfo = 1,
        ExceptShootingInfo = 2,
    }
}
