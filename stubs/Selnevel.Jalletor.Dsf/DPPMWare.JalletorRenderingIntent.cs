// Stand-in for the development middleware's JalletorRenderingIntent enum.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DPPMWare
	{
		/// <summary>レンダリングインテント</summary>
		public enum JalletorRenderingIntent
		{
			JalletorRenderingIntentPerceptual = 0,
			JalletorRenderingIntentRelativeColorimetric = 1,
			JalletorRenderingIntentSaturation = 2,
			JalletorRenderingIntentAbsoluteColorimetric = 3,
		}
	}
}
