// Stand-in for the RAW engine's (JalletorMWare) result codes. Codes shared with DPPMWare keep its
// numbers (3 memory, 35 open, 41 not writable, 42 disk full, 43 file exists), so the batch
// windows name them; the engine's own failures sit above them.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorMWareErr : uint
		{
			OK = 0,
			OUT_OF_MEMORY = 3,
			OPEN_FILE = 35,
			NOT_WRITABLE = 41,
			INSUFFICIENT_SPACE = 42,
			EXIST_FILE = 43,
			COPY = 0x00010001,
			GENERATE_IMAGE = 0x00010002,
			INCOMPLETE = 0x00010003,
		}
	}
}
