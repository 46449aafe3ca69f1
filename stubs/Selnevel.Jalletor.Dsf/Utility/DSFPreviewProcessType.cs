// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) preview process kinds.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public enum DSFPreviewProcessType
	{
		Select = 0,
		Development = 1,
		LensCorrection = 2,
		Second = 3,
		Normal = 4,
		SelectOrder = 5,
		DevelopSelect = 6,
		Develop = 7,
		CropRotate = 8,
		CopyStampEqual = 9,
		DevelopBrush = 10,
		Navigator = 11,
		SmallWindow = 12,
	}
}
