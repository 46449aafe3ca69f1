// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image list, the rest of what the App calls:
// list changes it notifies, the per-folder (or per-collection) sort order kept in a file under the
// user's local application data, the select-edit / quick-check lists, the values listed by the
// sort/filter view, thumbnail cache size and release, histograms, and the scripts of the print and
// rename tools with the results those tools write back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Selnevel.Jalletor.Dsf.Collection;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Print;
using Selnevel.Jalletor.Dsf.Rename;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageListManager
	{
		/// <summary>Folder (or collection name) the list was made from.</summary>
		private string listSource;
		private readonly int[] filterKeys = new int[3];
		private bool parseComplete = true;
		private bool thumbnailDragging;
		private readonly List<JalletorFileOperation> fileOperations = new List<JalletorFileOperation>();

		public event Action<int, int, int> NotifySortFilterProcessCount;
		public event Action NotifySortFilterProcessShutCancel;
		/// <summary>(width, height, Y, R, G, B): 256 bins each, scaled to the height.</summary>
		public event Action<uint, uint, byte[], byte[], byte[], byte[]> NotifyGetHistogram;
		public event Action<bool> NotifyTooManyThumbnails;
		/// <summary>(old and new image, focus, replaced in the selected list)</summary>
		public event Action<List<Tuple<DSFImage, DSFImage>>, bool, bool> NotifyReplaceThumbnail;
		public event Action<List<Indexed<DSFImage>>> NotifyAddThumbnailList;
		/// <summary>(list, focused one deleted, selected one deleted)</summary>
		public event Action<List<DSFImage>, bool, bool> NotifyDeleteThumbnailList;
		public event Action NotifyRenameCompleted;
		public event Action<BackgroundWorker> NotifyProgressDialog;
		public event Action<ulong> NotifyPropertyChangedThumbnail;
		public event Action<ulong> NotifyImageChangedThumbnail;
		public event Action<DSFImage> NotifyReadyYRGBHistogram;
		public event Action<DSFImage> NotifyReadyRawGamma;
		public event Action<DSFImage> NotifyReadyRawHistogram;

		/// <summary>The sort/filter view's picked items per filter, kept for the next list.</summary>
		public List<Tuple<string, List<ulong>>>[] InfoListsTransfer { get; set; }

		public int SelectedFilterIndex { get; set; }

		/// <summary>The keys of the three filters of the sort/filter view.</summary>
		public void SetFilterKeyInfo(int key0, int key1, int key2)
		{
			filterKeys[0] = key0;
			filterKeys[1] = key1;
			filterKeys[2] = key2;
		}

		/// <summary>When the parse is complete, each listed file's Exif is read (for sort and filter).</summary>
		public void SetParseState(bool isParseComplete)
		{
			parseComplete = isParseComplete;
			if (parseComplete)
			{
				originalImageList.ForEach(i => i.ParseFileOnce());
			}
		}

		/// <summary>Only the images with the given IDs pass the filter.</summary>
		public void SetFilteredThumbnailIDList(ulong[] thumbnailIDList)
		{
			var ids = new HashSet<ulong>(thumbnailIDList ?? new ulong[0]);
			foreach (DSFImage image in SortedOriginalImageList)
			{
				// null: no filter result (filter off, or only "all items" picked), so every image passes
				image.Filtered = thumbnailIDList != null && !ids.Contains(image.ThumbnailID);
			}
			NotifySortFilterThumbnailList?.Invoke(SortedOriginalImageList.Where(i => !i.Filtered).ToList());
		}

		/// <summary>
		/// The values of a sort key among the images (all listed ones when the ID list is empty), each
		/// with the IDs of its images, in the order of the values.
		/// </summary>
		public List<Tuple<string, List<ulong>>> GetImageInfoForSortFilter(DSFSortKey sortKey, List<ulong> thumbnailIDList)
		{
			List<DSFImage> images = thumbnailIDList == null || thumbnailIDList.Count == 0 ? new List<DSFImage>(SortedOriginalImageList) : FindImages(thumbnailIDList);
			var groups = new SortedDictionary<string, List<ulong>>(StringComparer.OrdinalIgnoreCase);
			for (int n = 0; n < images.Count; n++)
			{
				DSFImage image = images[n];
				image.ParseFileOnce();
				string value = GetSortValue(image, (int)sortKey);
				if (!groups.TryGetValue(value, out List<ulong> ids))
				{
					groups[value] = ids = new List<ulong>();
				}
				ids.Add(image.ThumbnailID);
				NotifySortFilterProcessCount?.Invoke(n + 1, images.Count, SelectedFilterIndex);
			}
			return groups.Select(g => Tuple.Create(g.Key, g.Value)).ToList();
		}

		/// <summary>The text of an image's value for a sort key (numbered as the App's sort keys).</summary>
		private static string GetSortValue(DSFImage image, int sortKey)
		{
			switch (sortKey)
			{
				case 1: return (Path.GetExtension(image.FullName) ?? string.Empty).TrimStart('.').ToUpperInvariant();
				case 2: return image.PhotoDate.Ticks.ToString(System.Globalization.CultureInfo.InvariantCulture);
				case 3: return image.Checkmark.ToString(System.Globalization.CultureInfo.InvariantCulture);
				case 4: return image.Rating.ToString(System.Globalization.CultureInfo.InvariantCulture);
				case 5: return image.ModelName;
				case 6: return image.LensName;
				case 7: return image.GetExifNumber(0x8827)?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;
				case 8: return image.GetExifRational(0x829A)?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;
				case 9: return image.GetExifRational(0x829D)?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;
				case 10: return image.GetExifRational(0x920A)?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;
				case 13: return image.GetFileTypeString();
				default: return image.Name;
			}
		}

		#region sorted data file

		private static string SortedDataFolder
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Jalletor", "SortedData"); }
		}

		/// <summary>The sort file of a folder path or collection name.</summary>
		private static string GetSortedDataFile(string key)
		{
			using (var sha = SHA1.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key.ToUpperInvariant()));
				return Path.Combine(SortedDataFolder, string.Concat(hash.Select(b => b.ToString("x2"))) + ".xml");
			}
		}

		/// <summary>Reads the sort settings kept for a folder or collection; the defaults when none are.</summary>
		public uint LoadSortedData(string key)
		{
			ClearSortedData();
			if (string.IsNullOrEmpty(key))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			string file = GetSortedDataFile(key);
			if (!File.Exists(file))
			{
				return DPPMWareErrorCode.NoError;
			}
			try
			{
				XElement root = XDocument.Load(file).Root;
				sortInfo = new DSFSortInfo
				{
					SortKeyIndex = (int?)root.Attribute("SortKeyIndex") ?? defaultSortKey,
					SortOrderAscend = (bool?)root.Attribute("SortOrderAscend") ?? defaultSortOrder,
					FileOrder = root.Elements("File").Select(e => e.Value).ToList(),
				};
			}
			catch (Exception e) when (e is IOException || e is System.Xml.XmlException || e is FormatException || e is UnauthorizedAccessException)
			{
				return DPPMWareErrorCode.FileIO;
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>
		/// Keeps the sort settings of a folder or collection (with the images' order when a list is
		/// given); when keep is false the file is removed instead.
		/// </summary>
		public uint SaveSortedData(string key, List<DSFImage> list, bool keep)
		{
			if (string.IsNullOrEmpty(key))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			string file = GetSortedDataFile(key);
			try
			{
				if (!keep)
				{
					File.Delete(file);
					return DPPMWareErrorCode.NoError;
				}
				var root = new XElement("SortedData",
					new XAttribute("Source", key),
					new XAttribute("SortKeyIndex", sortInfo.SortKeyIndex),
					new XAttribute("SortOrderAscend", sortInfo.SortOrderAscend));
				IEnumerable<string> order = list != null ? list.Where(i => i != null).Select(i => i.FullName) : (sortInfo.FileOrder ?? new List<string>());
				foreach (string path in order)
				{
					root.Add(new XElement("File", path));
				}
				Directory.CreateDirectory(SortedDataFolder);
				new XDocument(root).Save(file);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return DPPMWareErrorCode.FileIO;
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Back to the default sort.</summary>
		public void ClearSortedData()
		{
			sortInfo = new DSFSortInfo { SortKeyIndex = defaultSortKey, SortOrderAscend = defaultSortOrder };
		}

		public uint DeleteAllSortedDataFile()
		{
			try
			{
				if (Directory.Exists(SortedDataFolder))
				{
					Directory.Delete(SortedDataFolder, true);
				}
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return DPPMWareErrorCode.FileIO;
			}
			return DPPMWareErrorCode.NoError;
		}

		#endregion

		#region lists

		/// <summary>Lists the files of a collection, as CreateThumbnailList does a folder's.</summary>
		public uint CreateThumbnailListOfCollection(string name)
		{
			DSFCollectionListManager collections = DSFCollectionListManager.Current;
			if (string.IsNullOrEmpty(name) || collections == null)
			{
				ReleaseThumbnailProcess();
				return DPPMWareErrorCode.InvalidParameter;
			}
			SetListedImages(collections.GetFiles(name).Where(File.Exists), name);
			return ApplySort();
		}

		/// <summary>Replaces the listed images and makes their thumbnails (from ThumbnailProcessFocusIndex on).</summary>
		private void SetListedImages(IEnumerable<string> paths, string source)
		{
			bool sourceChanged = !string.Equals(listSource, source, StringComparison.OrdinalIgnoreCase);
			listSource = source;
			NotifyClearThumnbnailList?.Invoke();
			originalImageList = paths.Select(p => new DSFImage(p) { Owner = this }).ToList();
			LinkRawAndJpeg(originalImageList);
			NotifyUpdateThumbnailList?.Invoke(new List<DSFImage>(originalImageList));
			if (!enumThumbnailStopped)
			{
				int first = (int)Math.Min(ThumbnailProcessFocusIndex, (uint)originalImageList.Count);
				foreach (DSFImage image in originalImageList.Skip(first).Concat(originalImageList.Take(first)))
				{
					if (image.CreateThumbnail())
					{
						NotifyReadyImageThumbnail?.Invoke(image);
					}
				}
			}
			NotifyCompleteThumbnailListBeforeSortFilter?.Invoke(new List<DSFImage>(originalImageList));
			ApplySort();
			NotifyCompleteThumbnailList?.Invoke(SortedOriginalImageList.Where(i => !i.Filtered).ToList(), sortInfo.SortKeyIndex == 11, sourceChanged);
		}

		/// <summary>Ends the list of the previous folder: its images and thumbnails are let go.</summary>
		public void ReleaseThumbnailProcess()
		{
			originalImageList.ForEach(i => i.DisposeThumbnail());
			originalImageList = new List<DSFImage>();
			SortedOriginalImageList = new List<DSFImage>();
			listSource = null;
			NotifyClearThumnbnailList?.Invoke();
		}

		/// <summary>Sends the sorted and filtered list again.</summary>
		public uint RequestSortedThumbnailList()
		{
			return ApplySort();
		}

		/// <summary>Select edit: the dropped files join the selected images, in the list's order.</summary>
		public void ChangeSelectedImageListForSelectEdit(List<string> reflectFilePathList)
		{
			foreach (DSFImage image in originalImageList.Where(i => reflectFilePathList != null && reflectFilePathList.Contains(i.FullName, StringComparer.OrdinalIgnoreCase)))
			{
				image.Selected = true;
			}
			NotifyCompleteThumbnailList?.Invoke(SortedOriginalImageList.Where(i => i.Selected).ToList(), sortInfo.SortKeyIndex == 11, false);
		}

		/// <summary>Quick check: the selected images (all shown ones when none is selected).</summary>
		public void ChangeSelectedImageListForQuickCheck()
		{
			List<DSFImage> list = SortedOriginalImageList.Where(i => i.Selected).ToList();
			if (list.Count == 0)
			{
				list = SortedOriginalImageList.Where(i => !i.Filtered).ToList();
			}
			NotifyCompleteThumbnailList?.Invoke(list, sortInfo.SortKeyIndex == 11, false);
		}

		/// <summary>Back from select edit or quick check to the whole sorted and filtered list.</summary>
		public void ChangeImageListToSortedImageList(bool fromQuickCheck)
		{
			ApplySort();
			NotifyCompleteThumbnailList?.Invoke(SortedOriginalImageList.Where(i => !i.Filtered).ToList(), sortInfo.SortKeyIndex == 11, false);
		}

		/// <summary>Movie parts of a split recording shown as their first part when the filter is on.</summary>
		public uint ApplyFileBreakFilter()
		{
			foreach (DSFImage image in SortedOriginalImageList)
			{
				DSFFileBreakType type = image.GetFileBreakType();
				image.Filtered = fileBreakFilterInfo.Enable && (type == DSFFileBreakType.DSFFILE_BREAK_MIDDLE || type == DSFFileBreakType.DSFFILE_BREAK_END);
			}
			NotifySortFilterThumbnailList?.Invoke(SortedOriginalImageList.Where(i => !i.Filtered).ToList());
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Sorts again, then applies the split-movie filter on the new order.</summary>
		public uint ApplyFileBreakFilterUpdate()
		{
			ApplySort();
			return ApplyFileBreakFilter();
		}

		/// <summary>The images' thumbnails are made again from their files.</summary>
		public void CallImageChanged(List<ulong> thumbnailIDList)
		{
			foreach (DSFImage image in FindImages(thumbnailIDList))
			{
				image.DisposeThumbnail();
				image.CreateThumbnail();
				NotifyImageChangedThumbnail?.Invoke(image.ThumbnailID);
			}
		}

		/// <summary>
		/// Stops decoding the images (before they are renamed): their thumbnails are made whole, no
		/// file stays open. An ID not in the list is a parameter error.
		/// </summary>
		public uint StopThumbnailProcessing(List<ulong> thumbnailIDList)
		{
			List<DSFImage> images = FindImages(thumbnailIDList);
			return images.Count == (thumbnailIDList ?? new List<ulong>()).Count ? DPPMWareErrorCode.NoError : DPPMWareErrorCode.InvalidParameter;
		}

		public void IsThumbnailDragFlag(bool flag)
		{
			thumbnailDragging = flag;
		}

		/// <summary>A file operation starts: thumbnails wait until it ends.</summary>
		public uint StartFileOperation(JalletorFileOperation operation, int param1, int param2)
		{
			fileOperations.Add(operation);
			return StopEnumThumbnail();
		}

		/// <summary>A file operation ended: the folder is listed again unless it was cancelled or a drag goes on.</summary>
		public uint EndFileOperation(JalletorFileOperation operation, bool canceled)
		{
			fileOperations.Remove(operation);
			if (fileOperations.Count > 0)
			{
				return DPPMWareErrorCode.NoError;
			}
			ResumeEnumThumbnai();
			if (!canceled && !thumbnailDragging && listSource != null && Directory.Exists(listSource))
			{
				return CreateThumbnailList(listSource);
			}
			return DPPMWareErrorCode.NoError;
		}

		#endregion

		#region cache and histograms

		/// <summary>Size in MB of the thumbnails the list holds.</summary>
		public uint GetCacheFileSize(out double fileSize)
		{
			fileSize = ThumbnailBytes(originalImageList) / (1024.0 * 1024.0);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Size in MB of the held thumbnails of one kind (DualPixelRaw: of the Dual Pixel RAW files).</summary>
		public uint GetCacheFileSizeEx(uint cacheType, out double fileSize)
		{
			IEnumerable<DSFImage> images = cacheType == (uint)JalletorReleaseCacheType.DualPixelRaw ? originalImageList.Where(i => i.IsDPRAWFile) : originalImageList;
			fileSize = ThumbnailBytes(images) / (1024.0 * 1024.0);
			return DPPMWareErrorCode.NoError;
		}

		private static long ThumbnailBytes(IEnumerable<DSFImage> images)
		{
			return images.Where(i => i.HasThumbnail).Sum(i => (long)i.ThumbnailSize.Width * i.ThumbnailSize.Height * 4);
		}

		/// <summary>Lets go the held thumbnails (they are made again when drawn).</summary>
		public uint ReleaseCacheEx(uint cacheType)
		{
			foreach (DSFImage image in originalImageList.Where(i => i.HasThumbnail))
			{
				image.DisposeThumbnail();
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Makes the image's Y, R, G, B histograms and raises NotifyGetHistogram with them.</summary>
		public void GetHistogramData(DSFImage image, uint width, uint height)
		{
			var y = new byte[256];
			var r = new byte[256];
			var g = new byte[256];
			var b = new byte[256];
			image.GetHistogramData(width, height, y, r, g, b, false);
			NotifyGetHistogram?.Invoke(width, height, y, r, g, b);
		}

		/// <summary>Tells that the image's properties (its recipe, rating...) changed.</summary>
		internal void PropertyChangedThumbnail(DSFImage image)
		{
			NotifyPropertyChangedThumbnail?.Invoke(image.ThumbnailID);
		}

		/// <summary>Tells that the image's histograms can be read (its preview was developed).</summary>
		internal void ReadyYRGBHistogram(DSFImage image)
		{
			NotifyReadyYRGBHistogram?.Invoke(image);
		}

		/// <summary>The lens names of the images (for the lens data download), one per line.</summary>
		public uint GetLensDownloadID(List<ulong> thumbnailIDList, out string lensDownloadID)
		{
			lensDownloadID = string.Join("\n", FindImages(thumbnailIDList).Select(i => i.LensName).Where(n => n.Length > 0).Distinct());
			return lensDownloadID.Length > 0 ? DPPMWareErrorCode.NoError : DPPMWareErrorCode.PropertyUnavailable;
		}

		#endregion

		#region tools

		/// <summary>
		/// The images of a focus bracket to stack (those that can be stacked, in the given order) and
		/// the stacking settings: the stand-in's images carry none, so the tool's defaults.
		/// </summary>
		public DSFImage[] GetImagesForFocusStacking(List<DSFImage> images, out int complex, out int bokeh, out int smooth, out bool isAutoBrightEnabled)
		{
			complex = 0;
			bokeh = 0;
			smooth = 0;
			isAutoBrightEnabled = true;
			return (images ?? new List<DSFImage>()).Where(i => i != null && i.CanFocusStacking() == DPPMWareErrorCode.NoError).ToArray();
		}

		/// <summary>
		/// Whether a focus stacking result folder holds the tool's material info for the image (the
		/// tool's script naming it) and a result image.
		/// </summary>
		public uint GetFocusStackingMaterialInfo(ulong thumbnailID, string folderPath, out bool isMaterialInfo, out bool isResultImage)
		{
			isMaterialInfo = false;
			isResultImage = false;
			DSFImage image = FindImages(new[] { thumbnailID }).FirstOrDefault();
			if (image == null || string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			string[] files = Directory.GetFiles(folderPath);
			isMaterialInfo = files.Any(f => string.Equals(Path.GetFileNameWithoutExtension(f), Path.GetFileNameWithoutExtension(image.FullName), StringComparison.OrdinalIgnoreCase));
			isResultImage = files.Any(f => DSFProcessObject.ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()) &&
				!string.Equals(Path.GetFileNameWithoutExtension(f), Path.GetFileNameWithoutExtension(image.FullName), StringComparison.OrdinalIgnoreCase));
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The print script of the images (focusIndex uint.MaxValue: none focused).</summary>
		public uint CreatePrintScript(ulong[] thumbnailIDList, uint focusIndex, JalletorPrintMode printMode, out DSFPrintScript script)
		{
			script = null;
			List<DSFImage> images = FindImages(thumbnailIDList);
			if (images.Count == 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			return DSFPrintScript.Create(images.Select(i => i.FullName), focusIndex, printMode, out script);
		}

		/// <summary>The rename script of the images (with the JPEG of each RAW+JPEG pair when joined).</summary>
		public uint CreateRenameScript(List<ulong> thumbnailIDList, bool isRJFilter, out DSFRenameScript script)
		{
			script = null;
			List<DSFImage> images = FindImages(thumbnailIDList);
			if (images.Count == 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			var files = new List<string>();
			foreach (DSFImage image in images)
			{
				files.Add(image.FullName);
				if (isRJFilter && image.Child != null)
				{
					files.Add(image.Child.FullName);
				}
			}
			return DSFRenameScript.Create(files, out script);
		}

		/// <summary>The rename tool's results: each renamed image takes its new path.</summary>
		public uint SetRenameResult(string scriptPath)
		{
			uint result = DSFRenameScript.Load(scriptPath, out List<KeyValuePair<string, string>> renamed);
			if (result != DPPMWareErrorCode.NoError)
			{
				return result;
			}
			foreach (KeyValuePair<string, string> pair in renamed)
			{
				DSFImage image = originalImageList.FirstOrDefault(i => string.Equals(i.FullName, pair.Key, StringComparison.OrdinalIgnoreCase));
				string newPath = Path.Combine(Path.GetDirectoryName(pair.Key), pair.Value);
				if (image != null && File.Exists(newPath))
				{
					image.FullName = newPath;
					NotifyPropertyChangedThumbnail?.Invoke(image.ThumbnailID);
				}
			}
			ApplySort();
			NotifyRenameCompleted?.Invoke();
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>
		/// The Dual Pixel RAW tool's results: listed images it wrote are made again, new files in the
		/// listed folder join the list.
		/// </summary>
		public uint SetDPRAWToolResult(string scriptPath)
		{
			uint result = DSFDPRAWToolScript.Create(scriptPath, out DSFDPRAWToolScript script);
			if (result != DPPMWareErrorCode.NoError)
			{
				return result;
			}
			using (script)
			{
				var changed = new List<ulong>();
				var added = new List<Indexed<DSFImage>>();
				foreach (string file in script.GetResultFiles().Where(File.Exists))
				{
					DSFImage image = originalImageList.FirstOrDefault(i => string.Equals(i.FullName, file, StringComparison.OrdinalIgnoreCase));
					if (image != null)
					{
						changed.Add(image.ThumbnailID);
					}
					else if (listSource != null && string.Equals(Path.GetDirectoryName(file), listSource.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
					{
						image = new DSFImage(file) { Owner = this };
						originalImageList.Add(image);
						image.CreateThumbnail();
						added.Add(new Indexed<DSFImage>(originalImageList.Count - 1, image));
					}
				}
				CallImageChanged(changed);
				if (added.Count > 0)
				{
					NotifyAddThumbnailList?.Invoke(added);
					ApplySort();
				}
			}
			return DPPMWareErrorCode.NoError;
		}

		#endregion

		/// <summary>
		/// Files removed and added by a file operation: the listed ones leave the list, new ones in the
		/// listed folder join it.
		/// </summary>
		internal void ApplyFileChanges(IEnumerable<string> removedPaths, IEnumerable<string> addedPaths)
		{
			var removed = originalImageList.Where(i => removedPaths.Contains(i.FullName, StringComparer.OrdinalIgnoreCase)).ToList();
			if (removed.Count > 0)
			{
				originalImageList.RemoveAll(removed.Contains);
				SortedOriginalImageList.RemoveAll(removed.Contains);
				NotifyDeleteThumbnailList?.Invoke(removed, removed.Any(i => i.Focused), removed.Any(i => i.Selected));
			}
			var added = new List<Indexed<DSFImage>>();
			foreach (string path in addedPaths.Where(File.Exists))
			{
				if (listSource != null && string.Equals(Path.GetDirectoryName(path), listSource.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase) &&
					!originalImageList.Any(i => string.Equals(i.FullName, path, StringComparison.OrdinalIgnoreCase)))
				{
					var image = new DSFImage(path) { Owner = this };
					originalImageList.Add(image);
					image.CreateThumbnail();
					added.Add(new Indexed<DSFImage>(originalImageList.Count - 1, image));
				}
			}
			if (added.Count > 0)
			{
				NotifyAddThumbnailList?.Invoke(added);
				ApplySort();
			}
		}

	}
}
