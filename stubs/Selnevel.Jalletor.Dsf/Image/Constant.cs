// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) property ID constants of the lens correction group
// (the same numbers the App's recipe overlay and recipe text tables use: 0x207xx).
using Selnevel.Jalletor.Dsf.Utility;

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
		/// <summary>Distortion correction.</summary>
		public const uint JALLETOR_PROPID_LENS_DISTORTION_CONFIG = 132869u;
		/// <summary>Digital lens optimizer.</summary>
		public const uint JALLETOR_PROPID_PERASSIST_CONFIG = 132870u;
		/// <summary>Chromatic aberration: red adjustment.</summary>
		public const uint JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_ADJUST_R = 132871u;
		/// <summary>Chromatic aberration: blue adjustment.</summary>
		public const uint JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_ADJUST_B = 132872u;
		/// <summary>Distortion correction: the effect (fisheye) kind.</summary>
		public const uint JALLETOR_PROPID_LENS_DISTORTION_EFFECT = 132873u;
		/// <summary>Distortion correction: the effect's adjustment.</summary>
		public const uint JALLETOR_PROPID_LENS_DISTORTION_EFFECT_ADJUST = 132874u;
		/// <summary>Diffraction correction.</summary>
		public const uint JALLETOR_PROPID_LOCAL_DIFFRACTION_CONFIG = 132875u;
		/// <summary>Chromatic aberration correction as set at capture.</summary>
		public const uint JALLETOR_PROPID_ATCAPTURED_CACULATE_CHROMATIC_ABERRATION = 132876u;
		/// <summary>Peripheral illumination correction as set at capture.</summary>
		public const uint JALLETOR_PROPID_ATCAPTURED_CACULATE_PERIPHERAL_ILLUMINATION = 132877u;
		/// <summary>Focus breathing correction.</summary>
		public const uint JALLETOR_PROPID_FOCUS_BREATHING_CONFIG = 132878u;
		/// <summary>Distortion correction: the highest value the lens allows.</summary>
		public const uint JALLETOR_PROPID_LENS_DISTORTION_BOUND_MAX = 132879u;
		/// <summary>Distortion correction: the lowest value the lens allows.</summary>
		public const uint JALLETOR_PROPID_LENS_DISTORTION_BOUND_MIN = 132880u;
		/// <summary>The extender chosen (a JalletorExtenderType number).</summary>
		public const uint JALLETOR_PROPID_EXTENDER = 132881u;
		/// <summary>The extender the engine detected (JalletorExtenderInfo).</summary>
		public const uint JALLETOR_PROPID_MWARE_EXTENDER = 132882u;
		/// <summary>The lens's shooting distance range (JalletorLensDistanceInfo).</summary>
		public const uint JALLETOR_PROPID_MWARE_LENS_DISTANCEINFO = 132883u;
		/// <summary>Whether the digital lens optimizer has data for the lens.</summary>
		public const uint JALLETOR_PROPID_PERASSIST_HAS_LENSDATA = 132884u;

		/// <summary>A property read succeeded.</summary>
		public const uint JALLETOR_PROP_ERROR_NO = DPPMWareErrorCode.NoError;
		/// <summary>The image is not subject to the property (it holds no value for it).</summary>
		public const uint JALLETOR_PROP_ERROR_NOT_SUBJECT = DPPMWareErrorCode.PropertyUnavailable;
		/// <summary>The engine lacks the feature.</summary>
		public const uint JALLETOR_PROP_ERROR_FEATURE_NOT_SUPPORT = 10u;
	}
}
