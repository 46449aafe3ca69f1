/*
 * Crop ratios 0–17 with Unknown at -1. After Free (0) and Ratio1_1 (1), each ratio comes in both
 * orientations on consecutive values, wider first: Ratio3_2 is 2, Ratio2_3 is 3, and Ratio16_9 is
 * 14.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPCropRatioIndex {
        Free = 0,
        Ratio1_1 = 1,
        Ratio3_2 = 2,
        Ratio2_3 = 3,
        Ratio4_3 = 4,
        Ratio3_4 = 5,
        Ratio5_4 = 6,
        Ratio4_5 = 7,
        Ratio6_5 = 8,
        Ratio5_6 = 9,
        Ratio7_5 = 10,
        Ratio5_7 = 11,
        Ratio7_6 = 12,
        Ratio6_7 = 13,
        Ratio16_9 = 14,
        Ratio9_16 = 15,
        Custom = 16,
        CircularMask = 17,
        Unknown = -1,
    }
}
