// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) constants: result codes and the property IDs of the
// development values that the basic tool palette reads and writes (each ID only has to be distinct).
namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFConst
	{
		public const uint DSF_ERROR_SUCCESS = 0u;
		public const uint EDS_ERR_OK = 0u;
		/// <summary>White balance value: colour temperature set in kelvin.</summary>
		public const uint kEdsPropIDValue_WhiteBalance_ColorTemperature = 9u;
		public const uint kEdsPropID_WhiteBalance = 0x00050001;
		public const uint kEdsPropID_ColorTemperature = 0x00050002;
		public const uint kEdsPropID_WhiteBalanceBiasBA = 0x00050003;
		public const uint kEdsPropID_WhiteBalanceBiasGM = 0x00050004;
		public const uint kEdsPropID_PictureStyle = 0x00050005;
		public const uint kEdsPropID_PictureStyleContrast = 0x00050006;
		public const uint kEdsPropID_PictureStyleColorSaturation = 0x00050007;
		public const uint kEdsPropID_PictureStyleColorTone = 0x00050008;
		public const uint kEdsPropID_PictureStyleFilterEffect = 0x00050009;
		public const uint kEdsPropID_PictureStyleToningEffect = 0x0005000A;
		public const uint kEdsPropID_PictureStyleHighlightTone = 0x0005000B;
		public const uint kEdsPropID_PictureStyleShadowTone = 0x0005000C;
		public const uint kEdsPropID_DigitalExposure = 0x0005000D;
		public const uint kEdsPropID_AdjustGamma = 0x0005000E;
		public const uint kEdsPropID_EnableRawGamma = 0x0005000F;
		public const uint kEdsPropID_Clarity = 0x00050010;
	}
}
