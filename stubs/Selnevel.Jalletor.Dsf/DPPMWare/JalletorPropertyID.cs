// Stand-in for the RAW engine's (JalletorMWare) property IDs: the IDs that callers pass to the
// engine's Get/SetPropertyDataWithID and property-state calls. Each ID only has to be distinct.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorPropertyID : uint
		{
			Filename = 0x00010001,
			Orientation = 0x00010002,
			CameraOutputSize = 0x00010003,
			CameraCropRect = 0x00010004,
			SharpnessMode = 0x00020001,
			Sharpness = 0x00020002,
			SharpnessLevel = 0x00020003,
			SharpnessFrequency = 0x00020004,
			SharpnessThreshold = 0x00020005,
			DPFoShift = 0x000D0001,
			DPFoStrength = 0x000D0002,
			DPBoProcRect = 0x000D0003,
			DPBoViewPoint = 0x000D0004,
			DPGoProcRect = 0x000D0005,
			PreviewImagePreviewRatio = 0x000E0001,
			PreviewImageImageSizeInRatio = 0x000E0002,
			PreviewImageSrcRectInRatio = 0x000E0003,
			JALLETOR_MWPROP_ORIENTATION = Orientation,
			JALLETOR_MWPROP_RAWMOVIE_INFO = 134210,
		}
	}
}
