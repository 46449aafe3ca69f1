// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) lens icon states.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public enum DSFLensIconState
	{
		On = 0,
		Off = 1,
		Lens_DLO = 2,
		Lens_Normal = 3,
	}
}
