/*
 * Soft-proof modes; PrintSimulationProfile and RGBSimulationProfile alias PrinterProfile at 0, and
 * CMYKSimulationProfile is 1.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPSoftProofMode {
        PrinterProfile,
        CMYKSimulationProfile,
        PrintSimulationProfile = PrinterProfile,
        RGBSimulationProfile = PrinterProfile,
    }
}
