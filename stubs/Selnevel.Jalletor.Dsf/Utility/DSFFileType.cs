// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) file types.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public enum DSFFileType
	{
		MOVIE = 0,
		JPEG = 1,
		JPEG2000 = 2,
		HEIF = 3,
		PNG = 4,
		UNKNOWN = 5,
		CR2 = 6,
		DSTILL_IMAGE_CR3 = 7,
		DSTILL_IMAGE_CR3_CRM = 8,
		MOV = 9,
		MP4 = 10,
		TIFF = 11,
		CR3 = DSTILL_IMAGE_CR3,
		DSFFILE_TYPE_JPEG = 13,
		DSFFILE_TYPE_TIF = 14,
		DSFFILE_TYPE_MP4 = 15,
		DSFFILE_TYPE_MOV = 16,
		DSFFILE_TYPE_HEIF = 17,
		Other = 18,
		MIE_MOVIE = 19,
		Move = 20,
	}
}
