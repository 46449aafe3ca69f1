// Stand-in for the RAW development engine's preview qualities.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public enum DSFDevelopQuality
	{
		/// <summary>The final preview.</summary>
		DSF_DP_QUALITY_AUTO = 0,
		/// <summary>A small, quick preview shown while the final one is made.</summary>
		DSF_DP_QUALITY_SMALL = 1,
		DSF_PREVIEW_QUALITY_FINE = DSF_DP_QUALITY_AUTO,
		DSFHigh = DSF_DP_QUALITY_AUTO,
		HiDefine = 2,
		DSFUndecided = 3,
	}
}
