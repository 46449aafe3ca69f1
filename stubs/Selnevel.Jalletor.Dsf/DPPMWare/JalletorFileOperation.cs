// Stand-in for the RAW engine's (JalletorMWare) file operations.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorFileOperation
		{
			JALLETOR_FILE_OPERATION_COPY = 0,
			JALLETOR_FILE_OPERATION_MOVE = 1,
			JALLETOR_FILE_OPERATION_DELETE = 2,
			JALLETOR_FILE_OPERATION_RENAME = 3,
		}
	}
}
