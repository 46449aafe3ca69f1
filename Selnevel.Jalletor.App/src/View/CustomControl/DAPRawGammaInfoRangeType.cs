/*
 * Index of a RAW gamma range point: input minimum and maximum, midpoint, and output minimum and
 * maximum, values 0–4.
 */
namespace Selnevel.Jalletor.App.View.CustomControl {
    /// <summary>
    /// Unknown is declared first but equals 0xffff, so a default-initialized value is 0, which is
    /// inputRangeMin.
    /// </summary>
    public enum DAPRawGammaInfoRangeType {
        /// <summary>不明</summary>
        RawGammaInfoRangeType_Unknown = 0xffff,
        /// <summary>inputRangeMin</summary>
        RawGammaInfoRangeType_inputRangeMin = 0,
        /// <summary>inputRangeMax</summary>
        RawGammaInfoRangeType_inputRangeMax = 1,
        /// <summary>midPoint</summary>
        RawGammaInfoRangeType_midPoint = 2,
        /// <summary>outputRangeMin</summary>
        RawGammaInfoRangeType_outputRangeMin = 3,
        /// <summary>outputRangeMax</summary>
        RawGammaInfoRangeType_outputRangeMax = 4,
    }
}
