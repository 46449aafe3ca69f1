// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) folder tree, where it keeps the bookmarks: a file in the
// engine's data folder under the user's local application data (beside the sort orders), read when the tree is
// made and written after each change, so the bookmarks outlast the App. Each bookmark keeps its own tree node.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Folder
{
	public partial class DSFFolderTreeManager
	{
		private static string BookmarkFile
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Jalletor", "Bookmarks.xml"); }
		}

		/// <summary>Reads the kept bookmarks (none when the file is missing or unreadable); a bookmark already held keeps its node.</summary>
		private void LoadBookmarks()
		{
			bookmarks.Clear();
			try
			{
				if (File.Exists(BookmarkFile))
				{
					bookmarks.AddRange(XDocument.Load(BookmarkFile).Root.Elements("Bookmark").Select(e => e.Value)
						.Where(p => p.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase));
				}
			}
			catch (Exception e) when (e is IOException || e is System.Xml.XmlException || e is UnauthorizedAccessException)
			{
			}
			foreach (string path in bookmarkNodes.Keys.Where(p => !bookmarks.Contains(p, StringComparer.OrdinalIgnoreCase)).ToList())
			{
				bookmarkNodes.Remove(path);
			}
			foreach (string path in bookmarks.Where(p => !bookmarkNodes.ContainsKey(p)))
			{
				bookmarkNodes[path] = CreateNode(path);
			}
		}

		/// <summary>Writes the bookmarks, in their order.</summary>
		private uint SaveBookmarks()
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(BookmarkFile));
				new XDocument(new XElement("Bookmarks", bookmarks.Select(p => new XElement("Bookmark", p)))).Save(BookmarkFile);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return DPPMWareErrorCode.FileIO;
			}
			return DPPMWareErrorCode.NoError;
		}
	}
}
