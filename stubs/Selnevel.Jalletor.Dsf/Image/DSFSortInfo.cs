// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) sort settings of an image list (key 11 is the custom order that FileOrder holds).
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFSortInfo
	{
		public int SortKeyIndex { get; set; }
		public bool SortOrderAscend { get; set; }
		public System.Collections.Generic.List<string> FileOrder { get; set; } = new System.Collections.Generic.List<string>();
	}
}
