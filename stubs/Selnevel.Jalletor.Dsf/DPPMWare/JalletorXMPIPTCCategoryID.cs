// Stand-in for the RAW engine's (JalletorMWare) XMP/IPTC category IDs.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorXMPIPTCCategoryID
		{
			JALLETOR_XMPIPTC_DESCRIPTION = 0,
			JALLETOR_XMPIPTC_IPTC_ADDRESS = 1,
			JALLETOR_XMPIPTC_IPTC_IMAGE = 2,
			JALLETOR_XMPIPTC_IPTC_CONTENTS = 3,
			JALLETOR_XMPIPTC_IPTC_STATUS = 4,
		}
	}
}
