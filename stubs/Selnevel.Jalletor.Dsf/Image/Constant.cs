// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) property ID constants of the lens correction group
// (the same numbers the App's recipe overlay and recipe text tables use: 0x207xx).
namespace Selnevel.Jalletor.Dsf.Image
{
	public static class Constant
	{
		/// <summary>Lens correction: the lens data and shooting distance.</summary>
		public const uint JALLETOR_PROPID_CAMERA_CONFIG_EF = 132865u;
		/// <summary>Peripheral illumination correction.</summary>
		public const uint JALLETOR_PROPID_LENS_SHADOWING_CONFIG = 132866u;
		/// <summary>Chromatic aberration correction.</summary>
		public const uint JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_CONFIG = 132867u;
		/// <summary>Color blur correction.</summary>
		public const uint JALLETOR_PROPID_LOCAL_BLUR_CONFIG = 132868u;
		/// <summary>Digital lens optimizer.</summary>
		public const uint JALLETOR_PROPID_PERASSIST_CONFIG = 132870u;
		/// <summary>Chromatic aberration: red adjustment.</summary>
		public const uint JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_ADJUST_R = 132871u;
		/// <summary>Chromatic aberration: blue adjustment.</summary>
		public const uint JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_ADJUST_B = 132872u;
		/// <summary>Diffraction correction.</summary>
		public const uint JALLETOR_PROPID_LOCAL_DIFFRACTION_CONFIG = 132875u;
		/// <summary>Chromatic aberration correction as set at capture.</summary>
		public const uint JALLETOR_PROPID_ATCAPTURED_CACULATE_CHROMATIC_ABERRATION = 132876u;
		/// <summary>Peripheral illumination correction as set at capture.</summary>
		public const uint JALLETOR_PROPID_ATCAPTURED_CACULATE_PERIPHERAL_ILLUMINATION = 132877u;
	}
}
