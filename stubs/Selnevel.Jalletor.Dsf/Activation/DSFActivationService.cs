// Stand-in for the product activation service that the App's "Check Activation..." menu item
// asks (no such service or its client library exists here). It always answers "not activated":
// no key, setting or start option makes it answer otherwise.
namespace Selnevel.Jalletor.Dsf.Activation
{
	public static class DSFActivationService
	{
		/// <summary>
		/// Whether this copy of the product is activated: never, here.
		/// </summary>
		/// <param name="productName">the product asked about</param>
		/// <param name="productVersion">its version</param>
		public static bool IsActivated(string productName, string productVersion)
		{
			return false;
		}
	}
}
