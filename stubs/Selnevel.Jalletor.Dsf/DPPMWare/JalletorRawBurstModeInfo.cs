// Stand-in for the RAW development middleware's RAW burst information (DPPMWare).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		/// <summary>
		/// Frames of a RAW burst: how many, the chosen range (inclusive) and the representative frame.
		/// </summary>
		public struct JalletorRawBurstModeInfo
		{
			public uint frameCount;
			public uint currentIndex;
			public uint startIndex;
			public uint endIndex;
		}
	}
}
