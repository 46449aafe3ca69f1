// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) folder node: a file-system folder, kept in the Tag
// of the folder tree's nodes; lists its sub-folders and its images.
using System;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Folder
{
	public partial class DSFFolder
	{
		public DSFFolder(string path)
		{
			Path = path;
		}

		/// <summary>The folder's full path.</summary>
		public string Path { get; private set; }

		/// <summary>The sub-folders (hidden and system ones left out), by name.</summary>
		internal string[] GetSubFolders()
		{
			try
			{
				return new DirectoryInfo(Path).GetDirectories()
					.Where(d => (d.Attributes & (FileAttributes.Hidden | FileAttributes.System)) == 0)
					.Select(d => d.FullName).OrderBy(p => p, StringComparer.OrdinalIgnoreCase).ToArray();
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
			{
				return new string[0];
			}
		}

		/// <summary>The images and movies of the folder, by name.</summary>
		internal string[] GetImageFiles()
		{
			try
			{
				return Directory.GetFiles(Path).Where(p => DSFUtility.IsValidFile(p)).OrderBy(p => p, StringComparer.OrdinalIgnoreCase).ToArray();
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
			{
				return new string[0];
			}
		}
	}
}
