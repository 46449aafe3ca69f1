// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) preview click modes.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public enum DSFClickType
	{
		None = 0,
		Nothing = None,
		Normal = None,
		NotClicked = 3,
		ColorCalibration = 4,
		WhiteBalance = 5,
		GammaRealtimePointColor = 6,
		EventNone = None,
		ClickWhiteBalance = 8,
		BalanceSetPoint = 9,
		Gamma_WB = 10,
		Gamma_Set = 11,
		DSF_CLK_MODE_NON = 12,
		DSF_CLK_MODE_CAMERAWB = 13,
		DSF_CLK_MODE_WB = 14,
	}
}
