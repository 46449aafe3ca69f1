// Stand-in for the RAW development middleware's rendering intents (DPPMWare).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorRenderingIntent
	{
		JalletorRenderingIntentPerceptual = 0,
	}
}
