// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image list manager as the RAW movie batch uses
// it: lists the image that a tool script names (DSFRawMovieToolScript), a folder or one file, asks
// for its sort and filter (NotifyUpdateSortFilter), gives the list, keeps the display order, and
// reports an image's properties read (DSFImage.RequestParseFile) with its thumbnail ID.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	/// <summary>
	/// 画像リストの管理
	/// </summary>
	public partial class DSFImageListManager
	{
		private List<DSFImage> displayOrder = new List<DSFImage>();
		private bool initialized = false;

		/// <summary>
		/// The listed images, sorted and filtered: (list, custom sorted, folder changed).
		/// </summary>
		public event Action<List<DSFImage>, bool, bool> NotifyCompleteThumbnailList;
		/// <summary>
		/// An image's properties are read (its thumbnail ID).
		/// </summary>
		public event Action<ulong> NotifyReadyPropertyThumbnail;

		/// <summary>
		/// The index, in display order, of the image whose properties are read first.
		/// </summary>
		public uint ThumbnailProcessFocusIndex { get; set; }

		public void Initialize()
		{
			this.listedImages = new List<DSFImage>();
			this.displayOrder = new List<DSFImage>();
			this.initialized = true;
		}

		public void Terminate()
		{
			this.initialized = false;
			this.listedImages = new List<DSFImage>();
			this.displayOrder = new List<DSFImage>();
		}

		/// <summary>
		/// The order in which the images are shown; the thumbnail process reads them in this order.
		/// </summary>
		public void SetDisplayOrderThumbnailIDList(List<DSFImage> list, int start, int end, bool isForced)
		{
			this.displayOrder = list == null ? new List<DSFImage>() : new List<DSFImage>(list);
		}

		/// <summary>
		/// Lists what path holds: the image a tool script names, the images and movies of a folder
		/// (in name order), or the one file. NotifyUpdateSortFilter lets the caller set the filter,
		/// then NotifyCompleteThumbnailList gives the sorted, filtered list. A path that holds nothing
		/// gives an empty list.
		/// </summary>
		public void CreateThumbnailListWithPathAttribute(string path, JalletorPathAttribute attribute)
		{
			if (!this.initialized)
			{
				return;
			}
			this.listedImages = ListFiles(path).Select(p => new DSFImage(p) { Owner = this }).ToList();
			this.displayOrder = new List<DSFImage>(this.listedImages);
			this.NotifyUpdateSortFilter?.Invoke();
			this.ApplySort();
			this.NotifyCompleteThumbnailList?.Invoke(this.SortedOriginalImageList.Where(i => !i.Filtered).ToList(), false, true);
		}

		internal void PropertyReady(DSFImage image)
		{
			this.NotifyReadyPropertyThumbnail?.Invoke(image.ThumbnailID);
		}

		private static IEnumerable<string> ListFiles(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return Enumerable.Empty<string>();
			}
			if (Directory.Exists(path))
			{
				return Directory.GetFileSystemEntries(path).OrderBy(p => p, StringComparer.OrdinalIgnoreCase);
			}
			if (!File.Exists(path))
			{
				return Enumerable.Empty<string>();
			}
			// A tool script stands for the image it names.
			DSFRawMovieToolScript script;
			string filePath;
			if (DPPMWare.DPPMWare.IsOK(DSFRawMovieToolScript.Create(path, out script))
				&& DPPMWare.DPPMWare.IsOK(script.GetFilePath(out filePath)) && !string.IsNullOrEmpty(filePath))
			{
				script.Dispose();
				return new[] { filePath };
			}
			return new[] { path };
		}
	}
}
