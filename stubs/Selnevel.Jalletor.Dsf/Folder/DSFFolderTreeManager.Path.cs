// Stands in for the engine's folder tree manager (DSF): the folder node path of a path string.
using System.IO;

namespace Selnevel.Jalletor.Dsf.Folder
{
	public partial class DSFFolderTreeManager
	{
		/// <summary>The folder node path a path names: its full form, or empty when there is none.</summary>
		public string GetFolderNodePath(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return string.Empty;
			}
			string full = Path.GetFullPath(path);
			string root = Path.GetPathRoot(full);
			return (full.Length > root.Length) ? full.TrimEnd(Path.DirectorySeparatorChar) : full;
		}
	}
}
