// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) property IDs by name (the same numbers as JalletorPropertyID).
namespace Selnevel.Jalletor.Dsf.Utility
{
	public enum DSFPropertyId : uint
	{
		/// <summary>The RAW movie's frame count, current frame and IN/OUT points (JalletorRawMovieInfo).</summary>
		RawMovieInfo = (uint)DPPMWare.JalletorPropertyID.JALLETOR_MWPROP_RAWMOVIE_INFO,
	}
}
