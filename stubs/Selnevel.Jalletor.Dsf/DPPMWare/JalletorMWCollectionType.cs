// Stand-in for the RAW engine's (JalletorMWare) collection kinds.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorMWCollectionType
		{
			JALLETOR_MW_COLLECTION_TYPE_GENERAL = 0,
			JALLETOR_MW_COLLECTION_TYPE_CLOUDBOX = 1,
			CollectionCloud = 2,
			kJalletorMWCollectionTypeNormal = 3,
			// The kind that the engine fills itself, its cloud collection: the App's collection menus leave it out.
			kJalletorMWCollectionTypeAuto = CollectionCloud,
			ScanPrint = 5,
			LOCAL = 6,
			ONLINE = 7,
		}
	}
}
