// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) property IDs by name, as the App passes them
// to an image's Get/SetPropertyDataWithID. Each ID only has to be distinct; the RAW movie info is the
// engine's JALLETOR_MWPROP_RAWMOVIE_INFO.
namespace Selnevel.Jalletor.Dsf.Image
{
	public static class PropertyID
	{
		/// <summary>The RAW movie's frame count, current frame and IN/OUT points (JalletorRawMovieInfo).</summary>
		public const uint RawMovieInfo = (uint)DPPMWare.JalletorPropertyID.JALLETOR_MWPROP_RAWMOVIE_INFO;
		/// <summary>The IN and OUT points the RAW movie tool set for the movie (JalletorRawMovieInfo).</summary>
		public const uint RawMovieRawMovieInfo = 0x000F0003;
		/// <summary>The output rectangle of the developed image (JalletorRect).</summary>
		public const uint OutputSize = 0x00010005;
		/// <summary>The dust delete data of the recipe.</summary>
		public const uint DustDeleteData = 0x00120001;
		/// <summary>The copy stamp settings of the recipe.</summary>
		public const uint CopyStampSetting = 0x00120002;
	}
}
