// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) result codes: 0 is success, anything else an error.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DPPMWareErrorCode
	{
		public const uint NoError = 0u;
		/// <summary>A parameter (a file, an index, a size) that cannot be used.</summary>
		internal const uint InvalidParameter = 2u;
		/// <summary>The object holds no data for the property asked.</summary>
		internal const uint PropertyUnavailable = 4u;
		/// <summary>A file could not be read or written.</summary>
		internal const uint FileIO = 7u;
		/// <summary>The work was cancelled before it ended.</summary>
		internal const uint Canceled = 8u;
	}
}
