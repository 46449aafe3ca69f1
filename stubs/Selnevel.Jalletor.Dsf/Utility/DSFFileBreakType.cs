// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) file break (split movie) kinds.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public enum DSFFileBreakType
	{
		DSFFILE_BREAK_UNKNOWN = 0,
		DSFFILE_BREAK_NONE = 1,
		DSFFILE_BREAK_START = 2,
		DSFFILE_BREAK_MIDDLE = 3,
		DSFFILE_BREAK_END = 4,
		DSF_FILE_BREAK_TYPE_ALL = 5,
		DSF_FILE_BREAK_TYPE_START = 6,
		DSF_FILE_BREAK_TYPE_MIDDLE = 7,
		DSF_FILE_BREAK_TYPE_END = 8,
	}
}
