/*
 * Movie preview mode, values 0–2, named OS, EMU and JALLETOR.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPMoviePreviewMode {
        OS = 0,
        EMU = 1,
        JALLETOR = 2,
    }
}
