/*
 * CRAW size codes 1–3 with Unknown at -1; zero matches no member.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPCRAWIndex {
        FullRAW = 1,
        MRAW = 2,
        SRAW = 3,
        Unknown = -1,
    }
}
