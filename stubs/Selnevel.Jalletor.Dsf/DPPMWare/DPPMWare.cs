// Stand-in for the RAW engine's (DPPMWare) managed helpers over its uint result codes (0 = OK).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		/// <summary>True for the OK code (0). A delegate: callers call it directly and through Invoke.</summary>
		public static readonly System.Func<uint, bool> IsOK = err => 0 == err;

		/// <summary>True for any code but OK (0). A delegate: callers call it directly and through Invoke.</summary>
		public static readonly System.Func<uint, bool> IsError = err => 0 != err;

		/// <summary>
		/// True for a code that needs no error report: OK (0) and a batch item that was cancelled (5).
		/// </summary>
		public static bool IsOKWithoutException(uint err)
		{
			return err == 0u || err == 5u;
		}

		/// <summary>Success.</summary>
		public const uint OK = 0;
		/// <summary>A parameter is out of range.</summary>
		public const uint ERROR_PARAMETER = 2;
		/// <summary>The engine is not initialized.</summary>
		public const uint ERROR_NOT_INITIALIZED = 3;
		/// <summary>A file cannot be read or written.</summary>
		public const uint ERROR_FILE_IO = 4;
		/// <summary>The file exists already (DFILE_CREATE_NEW).</summary>
		public const uint ERROR_FILE_EXISTS = 6;
		/// <summary>A file is not in the expected format.</summary>
		public const uint ERROR_FILE_FORMAT = 7;
		/// <summary>The images cannot be processed (too few, or of different sizes).</summary>
		public const uint ERROR_IMAGE = 8;

		/// <summary>Result codes the RAW burst stand-in returns (the numbers 007's callers test for).</summary>
		public const uint JALLETOR_ERROR_NONE = 0;
		public const uint JALLETOR_ERROR_INVALID_PARAMETER = 1;
		public const uint JALLETOR_ERROR_FILE_NOT_FOUND = 2;
		public const uint JALLETOR_ERROR_INTERNAL_BUSY = 3;
		public const uint JALLETOR_ERROR_CANCELLED = 5;
		public const uint JALLETOR_ERROR_NOT_INITIALIZED = 6;
		public const uint JALLETOR_ERROR_FILE_READ = 7;
		public const uint JALLETOR_ERROR_SAME_FILENAME = 13;
		public const uint JALLETOR_ERROR_FILE_WRITE = 41;
		public const uint JALLETOR_ERROR_DISK_FULL = 42;
	}
}
