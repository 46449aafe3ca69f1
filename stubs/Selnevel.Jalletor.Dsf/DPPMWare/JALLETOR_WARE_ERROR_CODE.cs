// Stand-in for the RAW engine's (DPPMWare) result codes that the batch progress windows name.
// The numbers are the ones the SaveBatch window switches on (0 OK, 3, 5 canceled, 7, 34, 41, 42, 43, 64).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JALLETOR_WARE_ERROR_CODE : uint
		{
			ERR_CODE_OK = 0,
			ERR_CODE_INTERNAL = 3,
			M_ERR_CODE_CANCELED = 5,
			ERR_CODE_FILEIO = 7,
			ERR_EXPORT_COPYRIGHTERROR = 34,
			ERR_EXPORT_MAXLENGTH = 41,
			ERR_EXPORT_COPYRIGHTWARNING = 42,
			ERR_EXPORT_COPYRIGHT = 43,
			ERR_BATCH_EXPORT = 64,
		}
	}
}
