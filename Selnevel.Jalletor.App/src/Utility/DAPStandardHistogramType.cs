namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// 標準ヒストグラムの種類
    /// </summary>
    public enum DAPStandardHistogramType {
        /// <summary>
        /// Y is 0 and so the default; the others are explicit 1 to 3.
        /// </summary>
        Y = 0,
        /// <summary>
        /// RGBSeparate
        /// </summary>
        RGBSeparate = 1,
        /// <summary>
        /// YRGBSeparate
        /// </summary>
        YRGBSeparate = 2,
        /// <summary>
        /// RGBStack
        /// </summary>
        RGBStack = 3,
    }
}
