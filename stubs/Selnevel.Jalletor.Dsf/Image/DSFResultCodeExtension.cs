// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) extension over its uint result codes (0 = OK): code.IsOK().
namespace Selnevel.Jalletor.Dsf.Image
{
	public static class DSFResultCodeExtension
	{
		public static bool IsOK(this uint err)
		{
			return DPPMWare.IsOK(err);
		}
	}
}
