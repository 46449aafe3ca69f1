// Stand-in for the RAW engine's (JalletorMWare) preview ratios.
// DPRAWImageView treats Ratio_1_to_1 as the fit mode (the whole image fitted into the view), and
// the DPRAW tool fits its window view with RatioLCD and asks the engine for FitOnWindow; those
// names are the one fit value. Its zoom view scales by ZoomMode + 1 (1x to 4x) through RatioX2,
// RatioX4, RatioX8 and RatioRAW, so these are the 100 % to 400 % values; ActualPixels is 100 %.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorPreviewRatio
	{
		Ratio_1_to_1 = 0,
		Ratio_Fit = Ratio_1_to_1,
		FitOnWindow = Ratio_1_to_1,
		FitToWindow = Ratio_1_to_1,
		RatioLCD = Ratio_1_to_1,
		Ratio_12_5_Percent = 1,
		Ratio_25_Percent = 2,
		Ratio_50_Percent = 3,
		Ratio_100_Percent = 4,
		ActualPixels = Ratio_100_Percent,
		RatioX2 = Ratio_100_Percent,
		Ratio_200_Percent = 5,
		RatioX4 = Ratio_200_Percent,
		Ratio_300_Percent = 6,
		RatioX8 = Ratio_300_Percent,
		Ratio_400_Percent = 7,
		RatioRAW = Ratio_400_Percent,
	}
}
