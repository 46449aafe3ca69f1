// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) collections, where it keeps them: a file in the engine's
// data folder under the user's local application data (beside the sort orders), read when the engine starts and
// written after each change, so the collections and their files outlast the App. The engine always holds the
// cloud collection (the App counts it out while the cloud can't be used, DAPEventGetCollectionCount).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Collection
{
	public partial class DSFCollectionListManager
	{
		/// <summary>The name the engine gives its cloud collection.</summary>
		private const string CloudCollectionName = "Cloud";

		private static string DataFile
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Jalletor", "Collections.xml"); }
		}

		/// <summary>Reads the kept collections (none when the file is missing or unreadable), and makes the cloud collection when there is none.</summary>
		private void Load()
		{
			try
			{
				if (File.Exists(DataFile))
				{
					foreach (XElement e in XDocument.Load(DataFile).Root.Elements("Collection"))
					{
						string name = (string)e.Attribute("Name");
						JalletorMWCollectionType type;
						if (string.IsNullOrEmpty(name) || collections.ContainsKey(name) || !Enum.TryParse((string)e.Attribute("Type"), out type))
						{
							continue;
						}
						collections[name] = e.Elements("File").Select(f => f.Value).ToList();
						collectionTypes[name] = type;
						CollectionNameList.Add(name);
					}
				}
			}
			catch (Exception e) when (e is IOException || e is System.Xml.XmlException || e is UnauthorizedAccessException)
			{
			}
			if (!collectionTypes.ContainsValue(JalletorMWCollectionType.CollectionCloud) && !collections.ContainsKey(CloudCollectionName))
			{
				collections[CloudCollectionName] = new List<string>();
				collectionTypes[CloudCollectionName] = JalletorMWCollectionType.CollectionCloud;
				CollectionNameList.Insert(0, CloudCollectionName);
			}
		}

		/// <summary>Writes the collections, in their order, with their kinds and files.</summary>
		private uint Save()
		{
			try
			{
				var root = new XElement("Collections", CollectionNameList.Select(name => new XElement("Collection",
					new XAttribute("Name", name),
					new XAttribute("Type", collectionTypes[name]),
					collections[name].Select(f => new XElement("File", f)))));
				Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
				new XDocument(root).Save(DataFile);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return DPPMWareErrorCode.FileIO;
			}
			return DPPMWareErrorCode.NoError;
		}
	}
}
