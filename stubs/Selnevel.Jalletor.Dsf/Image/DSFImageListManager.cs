// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image list manager: lists the images of a
// folder, of one file, or the image that a tool script names (DSFRawMovieToolScript), keeps their
// display order and the filter, and reads each image's properties on request (RequestParseFile),
// reporting through its events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageListManager
	{
		private readonly object syncRoot = new object();
		private readonly List<DSFImage> images = new List<DSFImage>();
		private readonly Queue<DSFImage> parseRequests = new Queue<DSFImage>();
		private List<DSFImage> displayOrder = new List<DSFImage>();
		private Func<DSFImage, bool> filter = null;
		private bool enumStopped = false;
		private bool initialized = false;
		private long nextThumbnailID = 0;

		/// <summary>
		/// The listed images, sorted and filtered: (list, custom sorted, folder changed).
		/// </summary>
		public event Action<List<DSFImage>, bool, bool> NotifyCompleteThumbnailList;
		/// <summary>
		/// An image's properties are read (its thumbnail ID).
		/// </summary>
		public event Action<ulong> NotifyReadyPropertyThumbnail;
		/// <summary>
		/// A new list waits for its sort and filter to be set.
		/// </summary>
		public event Action NotifyUpdateSortFilter;

		/// <summary>
		/// The index, in display order, of the image whose properties are read first.
		/// </summary>
		public uint ThumbnailProcessFocusIndex { get; set; }

		public void Initialize()
		{
			lock (this.syncRoot)
			{
				this.images.Clear();
				this.parseRequests.Clear();
				this.displayOrder = new List<DSFImage>();
				this.enumStopped = false;
				this.initialized = true;
			}
		}

		public void Terminate()
		{
			lock (this.syncRoot)
			{
				this.initialized = false;
				this.images.Clear();
				this.parseRequests.Clear();
				this.displayOrder = new List<DSFImage>();
			}
		}

		/// <summary>
		/// Holds property reading (RequestParseFile) until ResumeEnumThumbnai.
		/// </summary>
		public void StopEnumThumbnail()
		{
			lock (this.syncRoot)
			{
				this.enumStopped = true;
			}
		}

		public void ResumeEnumThumbnai()
		{
			lock (this.syncRoot)
			{
				this.enumStopped = false;
			}
			this.ParsePending();
		}

		public void ApplyNoFilter()
		{
			lock (this.syncRoot)
			{
				this.filter = null;
			}
		}

		/// <summary>
		/// The order in which the images are shown; the thumbnail process reads them in this order.
		/// </summary>
		public void SetDisplayOrderThumbnailIDList(List<DSFImage> list, int start, int end, bool isForced)
		{
			lock (this.syncRoot)
			{
				this.displayOrder = list == null ? new List<DSFImage>() : new List<DSFImage>(list);
			}
		}

		/// <summary>
		/// Lists what path holds: the image a tool script names, the images and movies of a folder
		/// (in name order), or the one file. NotifyUpdateSortFilter lets the caller set the filter,
		/// then NotifyCompleteThumbnailList gives the list. A path that holds nothing gives an empty list.
		/// </summary>
		public void CreateThumbnailListWithPathAttribute(string path, JalletorPathAttribute attribute)
		{
			var found = new List<DSFImage>();
			foreach (string filePath in ListFiles(path))
			{
				found.Add(new DSFImage(filePath) { ThumbnailID = (ulong)Interlocked.Increment(ref this.nextThumbnailID), Owner = this });
			}
			lock (this.syncRoot)
			{
				if (!this.initialized)
				{
					return;
				}
				this.images.Clear();
				this.images.AddRange(found);
				this.displayOrder = new List<DSFImage>(found);
			}

			this.NotifyUpdateSortFilter?.Invoke();

			List<DSFImage> list;
			lock (this.syncRoot)
			{
				list = this.filter == null ? new List<DSFImage>(this.images) : this.images.Where(this.filter).ToList();
			}
			this.NotifyCompleteThumbnailList?.Invoke(list, false, true);
		}

		/// <summary>
		/// Queues an image's properties to be read; they are read at once unless enumeration is stopped.
		/// </summary>
		internal void RequestParse(DSFImage image)
		{
			lock (this.syncRoot)
			{
				this.parseRequests.Enqueue(image);
			}
			this.ParsePending();
		}

		private void ParsePending()
		{
			while (true)
			{
				DSFImage image;
				lock (this.syncRoot)
				{
					if (this.enumStopped || !this.initialized || this.parseRequests.Count == 0)
					{
						return;
					}
					image = this.parseRequests.Dequeue();
				}
				image.ParseFile();
				this.NotifyReadyPropertyThumbnail?.Invoke(image.ThumbnailID);
			}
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
