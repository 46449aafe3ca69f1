// Stand-in for the RAW engine's (JalletorMWare) lens extender information.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorExtenderInfo
		{
			public bool needSelect;
			public JalletorExtenderMagnification magnification;
		}
	}
}
