namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// トーンヒストグラムの種類
    /// </summary>
    public enum DAPToneHistogramType {
        /// <summary>
        /// Y
        /// </summary>
        Y = 0,
        /// <summary>
        /// RGB
        /// </summary>
        RGB = 1,
        /// <summary>
        /// R
        /// </summary>
        R = 2,
        /// <summary>
        /// G
        /// </summary>
        G = 3,
        /// <summary>
        /// B
        /// </summary>
        B = 4,
    }
}
