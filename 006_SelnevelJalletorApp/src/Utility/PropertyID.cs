using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// 画像・レシピのプロパティID（GetPropertyDataWithID / SetPropertyDataWithID に渡す値）
    /// </summary>
    public static class PropertyID
    {
        /// <summary>出力サイズ</summary>
        public const uint OutputSize = (uint)JalletorPropertyID.CameraOutputSize;
        /// <summary>ダストデリートデータ</summary>
        public const uint DustDeleteData = 0x00110001;
        /// <summary>コピースタンプの設定</summary>
        public const uint CopyStampSetting = 0x00110002;
        /// <summary>RAW動画情報（フレーム数・現在フレーム・IN/OUT点）</summary>
        public const uint RawMovieInfo = (uint)JalletorPropertyID.JALLETOR_MWPROP_RAWMOVIE_INFO;
        /// <summary>RAW動画の撮影時のRAW動画情報</summary>
        public const uint RawMovieRawMovieInfo = 0x000F0002;
    }
}
