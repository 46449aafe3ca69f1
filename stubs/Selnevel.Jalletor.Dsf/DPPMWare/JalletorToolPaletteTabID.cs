// Stand-in for the RAW engine's (JalletorMWare) tool palette tab IDs; CropTab and TrimRotation name the one trim/rotate tab.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorToolPaletteTabID
		{
			SETTINGS = 0,
			TabID_COLOR = 1,
			BrushView = 2,
			CropTab = 3,
			NOISE = 4,
			JALLETOR_TOOL_PALETTE_TAB_TYPE_LENS = 5,
			TabOperateCopyStamp = 6,
			Basic = 7,
			RawMovie = 8,
			TrimRotation = 3,
			JALLETOR_PICT_TONE = 10,
		}
	}
}
