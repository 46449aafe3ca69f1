// Stand-in for the RAW engine's (JalletorMWare) print modes: the built-in print methods, each its own
// number, and the bit that marks a plug-in's L printer print method.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JALLETOR_PRINT_MODE : uint
		{
			/// <summary>簡易印刷</summary>
			DPPPRN_SIMPLE_MODE = 1,
			/// <summary>詳細設定印刷</summary>
			DPPPRN_SET_MODE = 2,
			/// <summary>インデックス (コンタクトシート) 印刷</summary>
			DPPPRN_INDEX_MODE = 3,
			/// <summary>プラグインの印刷</summary>
			DPPPRN_PSP_MODE = 4,
			/// <summary>プラグインのパターン印刷</summary>
			DPPPRN_PSP_PATTERN_MODE = 5,
			/// <summary>プリンターへの直接印刷</summary>
			DPPPRN_DIRECT_MODE = 6,
			/// <summary>L プリンターの印刷方法に立つビット</summary>
			DPPPRN_LP_MODE = 0x00010000,
		}
	}
}
