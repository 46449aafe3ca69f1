// Stand-in for the RAW engine's (JalletorMWare) default working colour spaces.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorDefaultColorSpaceType
		{
			JALLETOR_MW_DEFAULT_COLOR_SPACE_TYPE_SRGB = 0,
			JALLETOR_MW_DEFAULT_COLOR_SPACE_TYPE_ADOBE_RGB = 1,
			JALLETOR_MW_DEFAULT_COLOR_SPACE_TYPE_WIDE_GAMUT_RGB = 2,
			JALLETOR_MW_DEFAULT_COLOR_SPACE_TYPE_APPLE_RGB = 3,
			JALLETOR_MW_DEFAULT_COLOR_SPACE_TYPE_COLOR_MATCH_RGB = 4,
		}
	}
}
