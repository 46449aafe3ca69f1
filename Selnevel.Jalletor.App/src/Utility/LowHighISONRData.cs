namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// 高感度・低感度ノイズ低減の設定値（PropertyIDConstants.LowHighISONR の値）
    /// </summary>
    public enum LowHighISONRData : uint
    {
        /// <summary>しない</summary>
        Off = 0,
    }
}
