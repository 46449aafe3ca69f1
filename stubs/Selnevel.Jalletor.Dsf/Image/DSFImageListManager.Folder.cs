// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image list: which folder (or collection) the
// listed thumbnails come from.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageListManager
	{
		/// <summary>The folder (or collection name) the current thumbnail list was made from; null when none.</summary>
		public string ThumbnailFolderPath
		{
			get { return listSource; }
		}
	}
}
