// Stand-in for the RAW engine's (JalletorMWare) colour-matching rendering intents (ICC order).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorRenderingIntent
		{
			JalletorRenderingIntentPerceptual = 0,
		}
	}
}
