namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// レシピ項目の選択肢 (プルダウンの項目が持つ値)
	/// </summary>
	public static class DAPRecipeEnum
	{
		/// <summary>ピクチャースタイル</summary>
		public enum PictureStyle : uint
		{
			/// <summary>撮影時の設定</summary>
			AtCapture = 0,
		}

		/// <summary>トーンカーブの調整モード</summary>
		public enum ToneCurveMode : uint
		{
			/// <summary>標準</summary>
			Normal = 0,
			/// <summary>コントラスト優先</summary>
			ContrastPriority = 1,
			/// <summary>ハイライト優先</summary>
			HighlightPriority = 2,
			/// <summary>シャドウ優先</summary>
			ShadowPriority = 3,
		}

		/// <summary>ヒストグラムの表示</summary>
		public enum HistogramType : uint
		{
			/// <summary>RGB 個別</summary>
			Individual = 0,
			/// <summary>全体</summary>
			Whole = 1,
		}

		/// <summary>歪曲収差の補正</summary>
		public enum DistortionEffect : uint
		{
			/// <summary>マイクロ撮影専用</summary>
			ExclusiveToMicroNikkor = 0,
			/// <summary>マイクロ撮影以外のレンズ</summary>
			LensesOtherThanMicroNikkor = 1,
			/// <summary>動画の歪曲</summary>
			MovieDistortion = 2,
			/// <summary>非球面レンズ</summary>
			NonSphericalLens = 3,
			/// <summary>魚眼レンズの補正</summary>
			FisheyeLensCorrection = 4,
		}

		/// <summary>シャープネスのモード</summary>
		public enum Sharpness : uint
		{
			/// <summary>細部を強調</summary>
			DetailEmphasis = 0,
			/// <summary>輪郭を強調</summary>
			EdgeEmphasis = 1,
		}

		/// <summary>トリミング範囲の縦横比</summary>
		/// <remarks>The engine's crop ratio list values (JalletorImageCropRatioList): 0 is its circular mode, 1 the free aspect.</remarks>
		public enum ImageCropAreaRaito : uint
		{
			/// <summary>自由</summary>
			RaitoFreestyle = 1,
			/// <summary>1:1</summary>
			Raito1_1 = 2,
			/// <summary>3:2</summary>
			Raito3_2 = 3,
			/// <summary>4:3</summary>
			Raito4_3 = 4,
			/// <summary>5:4</summary>
			Raito5_4 = 5,
			/// <summary>7:5</summary>
			Raito7_5 = 6,
			/// <summary>10:8</summary>
			Raito10_8 = 7,
			/// <summary>16:9</summary>
			Raito16_9 = 8,
			/// <summary>6:17</summary>
			Raito6_17 = 9,
			/// <summary>2.4:0.9 (24:9)</summary>
			Raito24_9 = 10,
			/// <summary>6.9:16.9</summary>
			Raito69_169 = 11,
			/// <summary>35mm フィルム</summary>
			Raito35mmFilm = 12,
			/// <summary>24x36 フィルム</summary>
			Raito24X36Film = 13,
			/// <summary>645 フィルム</summary>
			Raito645Film = 14,
			/// <summary>6x6 フィルム</summary>
			Raito6X6Film = 15,
			/// <summary>6x7 フィルム</summary>
			Raito6X7Film = 16,
			/// <summary>6x9 フィルム</summary>
			Raito6X9Film = 17,
		}

		/// <summary>動画のログ設定</summary>
		public enum SelnevelLog : uint
		{
			/// <summary>しない</summary>
			Off = 0,
			/// <summary>記録のみ</summary>
			RecordOnly = 1,
		}
	}
}
