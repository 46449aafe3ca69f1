namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// ノイズ低減の項目を読み書きするときのプロパティ ID
	/// </summary>
	public static class PropertyIDConstants
	{
		/// <summary>輝度ノイズ低減</summary>
		public const uint YNoiseReduction = 0x00060001;
		/// <summary>色ノイズ低減</summary>
		public const uint CNoiseReduction = 0x00060002;
		/// <summary>高感度/低感度ノイズ低減の区分</summary>
		public const uint LowHighISONR = 0x00060003;
		/// <summary>色モアレ低減の強さ</summary>
		public const uint ColorMoireReductionStrength = 0x00060004;
		/// <summary>PBR (ニューラルネットワーク) ノイズ低減</summary>
		public const uint PBRNoiseReduction = 0x00060005;
		/// <summary>RAW 動画: ノイズ低減の状態</summary>
		public const uint RAWMovieNoiseReductionState = 0x00110011;
		/// <summary>RAW 動画: 輝度ノイズ低減</summary>
		public const uint RAWMovieYNoiseReduction = 0x00110012;
		/// <summary>RAW 動画: 色ノイズ低減</summary>
		public const uint RAWMovieCNoiseReduction = 0x00110013;
	}
}
