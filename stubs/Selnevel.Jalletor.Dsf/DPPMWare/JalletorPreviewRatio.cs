// Stand-in for the RAW engine's (JalletorMWare) preview ratios.
// The numbers follow the callers' own tables indexed by the value: the RAW movie tool (009:
// ImageViewController/MainController zoom factors { 0,0,0,0,0,0,1,2,3,4 }, PreviewRatioPanel
// list indexes, its designer's (JalletorPreviewRatio)6 for 100 %) and 001's
// DCFMovieController.ZoomWithCenterPoint VPP table (0 to 5 zoom off, 6 to 9 = 100 % to 400 %).
// So 100 %, 200 %, 300 %, 400 % are 6, 7, 8, 9, and the fit mode and the ratios under 100 % lie
// below 6 (4 and 5 are unnamed: no caller uses them).
// Fit: DPRAWImageView (003) treats Ratio_1_to_1 as the fit mode (the whole image fitted into the
// view), the DPRAW tool fits its window view with RatioLCD and asks the engine for FitOnWindow,
// the movie controller starts at FitToWindow, the movie tool's image view uses FIT and its ratio
// panel AdjustToWindow for the same mode (both reach the same comparisons); those names are the
// one fit value, 0.
// 100 %: ActualPixels (003), RatioX2 (003's zoom view scales by ZoomMode + 1 through RatioX2,
// RatioX4, RatioX8 and RatioRAW = 100 % to 400 %), Zoom100percent, VD_RATIO_M100 (the movie
// tool's "set 100 %" on play) and RATIO_10_10 (its image view's first remembered zoom).
// Zoom150percent has no place in these tables (the movie tool only names it on a path its
// disabled zoom-in button closes), so it lies past them, at 10.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorPreviewRatio
		{
			Ratio_1_to_1 = 0,
			Ratio_Fit = Ratio_1_to_1,
			FitOnWindow = Ratio_1_to_1,
			FitToWindow = Ratio_1_to_1,
			RatioLCD = Ratio_1_to_1,
			FIT = Ratio_1_to_1,
			AdjustToWindow = Ratio_1_to_1,
			Ratio_12_5_Percent = 1,
			Ratio_25_Percent = 2,
			Ratio_50_Percent = 3,
			Ratio_100_Percent = 6,
			ActualPixels = Ratio_100_Percent,
			RatioX2 = Ratio_100_Percent,
			Zoom100percent = Ratio_100_Percent,
			VD_RATIO_M100 = Ratio_100_Percent,
			RATIO_10_10 = Ratio_100_Percent,
			Ratio_200_Percent = 7,
			RatioX4 = Ratio_200_Percent,
			Zoom200percent = Ratio_200_Percent,
			Ratio_300_Percent = 8,
			RatioX8 = Ratio_300_Percent,
			Zoom300percent = Ratio_300_Percent,
			Ratio_400_Percent = 9,
			RatioRAW = Ratio_400_Percent,
			Zoom400percent = Ratio_400_Percent,
			Zoom150percent = 10,
		}
	}
}
