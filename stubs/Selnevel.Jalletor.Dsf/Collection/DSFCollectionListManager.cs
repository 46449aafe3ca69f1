// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) collections: named lists of file paths that the
// user gathers from any folder, each with its kind.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Folder;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Collection
{
	public partial class DSFCollectionListManager
	{
		private readonly Dictionary<string, List<string>> collections = new Dictionary<string, List<string>>(StringComparer.Ordinal);
		private readonly Dictionary<string, JalletorMWCollectionType> collectionTypes = new Dictionary<string, JalletorMWCollectionType>(StringComparer.Ordinal);

		/// <summary>Raised with the number of collections when it changed.</summary>
		public event Action<int> NotifyCollectionCountChanged;

		/// <summary>The collections' names, in the order they were made.</summary>
		public List<string> CollectionNameList { get; private set; } = new List<string>();

		/// <summary>The collections the engine keeps (the last one initialized), for the image list.</summary>
		internal static DSFCollectionListManager Current { get; private set; }

		public uint Initialize()
		{
			Current = this;
			collections.Clear();
			collectionTypes.Clear();
			CollectionNameList = new List<string>();
			Load();
			return DPPMWareErrorCode.NoError;
		}

		public uint Terminate()
		{
			return Initialize();
		}

		public List<string> GetCollectionNameList()
		{
			return new List<string>(CollectionNameList);
		}

		public uint CreateCollection(string name)
		{
			if (string.IsNullOrEmpty(name) || collections.ContainsKey(name))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			collections[name] = new List<string>();
			collectionTypes[name] = JalletorMWCollectionType.JALLETOR_MW_COLLECTION_TYPE_GENERAL;
			CollectionNameList.Add(name);
			NotifyCollectionCountChanged?.Invoke(CollectionNameList.Count);
			return Save();
		}

		public uint RemoveCollection(string name)
		{
			if (!collections.Remove(name))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			collectionTypes.Remove(name);
			CollectionNameList.Remove(name);
			NotifyCollectionCountChanged?.Invoke(CollectionNameList.Count);
			return Save();
		}

		public uint RenameCollection(string oldName, string newName)
		{
			if (!collections.ContainsKey(oldName) || string.IsNullOrEmpty(newName) || collections.ContainsKey(newName))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			collections[newName] = collections[oldName];
			collections.Remove(oldName);
			collectionTypes[newName] = collectionTypes[oldName];
			collectionTypes.Remove(oldName);
			CollectionNameList[CollectionNameList.IndexOf(oldName)] = newName;
			return Save();
		}

		public uint GetCollectionType(string name, out JalletorMWCollectionType type)
		{
			return collectionTypes.TryGetValue(name ?? string.Empty, out type) ? DPPMWareErrorCode.NoError : DPPMWareErrorCode.InvalidParameter;
		}

		/// <summary>The name of the first collection of the kind.</summary>
		public uint CopyCollectionNameForType(JalletorMWCollectionType type, out string name)
		{
			name = CollectionNameList.FirstOrDefault(n => collectionTypes[n] == type);
			return name != null ? DPPMWareErrorCode.NoError : DPPMWareErrorCode.InvalidParameter;
		}

		public uint GetCollectionFileCount(string name, out uint count)
		{
			List<string> files;
			count = collections.TryGetValue(name ?? string.Empty, out files) ? (uint)files.Count : 0u;
			return files != null ? DPPMWareErrorCode.NoError : DPPMWareErrorCode.InvalidParameter;
		}

		/// <summary>The files of a collection.</summary>
		internal List<string> GetFiles(string name)
		{
			List<string> files;
			return collections.TryGetValue(name ?? string.Empty, out files) ? new List<string>(files) : new List<string>();
		}

		public uint AddFile(string name, string path)
		{
			return AddFiles(name, new[] { path });
		}

		public uint AddFiles(string name, string[] paths)
		{
			List<string> files;
			if (!collections.TryGetValue(name ?? string.Empty, out files) || paths == null)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			// Only images and movies join a collection; nothing to add is an error.
			string[] valid = paths.Where(p => File.Exists(p) && DSFUtility.IsValidFile(p)).ToArray();
			if (paths.Length > 0 && valid.Length == 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			foreach (string path in valid)
			{
				if (!files.Contains(path, StringComparer.OrdinalIgnoreCase))
				{
					files.Add(path);
				}
			}
			return Save();
		}

		/// <summary>Adds the images of a folder (not its sub-folders).</summary>
		public uint AddFolder(string name, string folderPath)
		{
			if (!Directory.Exists(folderPath))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			return AddFiles(name, Directory.GetFiles(folderPath).Where(p => DSFUtility.IsValidFile(p)).OrderBy(p => p, StringComparer.OrdinalIgnoreCase).ToArray());
		}

		/// <summary>Adds the images of the folder a tree node stands for (its Tag or its path).</summary>
		public uint AddFolder(string name, TreeNode node)
		{
			return node == null ? DPPMWareErrorCode.InvalidParameter : AddFolder(name, (node.Tag as DSFFolder)?.Path ?? node.Name);
		}

		/// <summary>Takes the images out of the collection the image list shows; they leave the list too.</summary>
		public uint RemoveFiles(DSFImageListManager imageListManager, ulong[] thumbnailIDs)
		{
			List<string> files;
			if (!collections.TryGetValue(imageListManager.ThumbnailFolderPath ?? string.Empty, out files))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			var paths = imageListManager.FindImages(thumbnailIDs).Select(i => i.FullName).ToList();
			files.RemoveAll(f => paths.Contains(f, StringComparer.OrdinalIgnoreCase));
			imageListManager.ApplyFileChanges(paths, new string[0]);
			return Save();
		}
	}
}
