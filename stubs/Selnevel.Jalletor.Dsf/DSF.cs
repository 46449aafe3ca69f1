// Stand-in for the RAW development engine's framework object (Selnevel.Jalletor.Dsf.DSF): it only
// keeps whether the engine has been initialized; there is no middleware to start.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DSF
	{
		private bool initialized;

		/// <summary>Starts the engine. Returns 0 (OK).</summary>
		public uint Initialize()
		{
			initialized = true;
			return 0;
		}

		/// <summary>Ends the engine. Returns 0 (OK).</summary>
		public uint Terminate()
		{
			initialized = false;
			return 0;
		}
	}
}
