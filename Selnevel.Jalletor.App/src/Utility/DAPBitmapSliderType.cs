/*
 * Rating or checkmark slider kinds, each with a QCT variant, implicit values 0–3.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPBitmapSliderType {
        Rating,
        Checkmark,
        RatingQCT,
        CheckmarkQCT,
    }
}
