// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) batch task: one step run over a list of images
// (the App's progress dialog drives it). A task given by ID reads each image's file (size, date and Exif,
// the analysis the tools and palettes need next); a task given a recipe pastes it into each image.
// Each image reports its progress and error; completion is reported once all are done or on cancel.
using System;
using System.IO;
using System.Threading;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Batch
{
	public partial class DSFBatchTaskProcess : IDisposable
	{
		private readonly DSFImage[] images;
		private readonly DSFRecipe recipe;
		private volatile bool cancelRequested;

		public DSFBatchTaskProcess(DSFImage[] images, uint propertyID)
		{
			this.images = images ?? new DSFImage[0];
			PropertyID = propertyID;
		}

		public DSFBatchTaskProcess(DSFImage[] images, DSFRecipe recipe)
		{
			this.images = images ?? new DSFImage[0];
			this.recipe = recipe;
		}

		/// <summary>The task's ID (0 for a recipe paste).</summary>
		public uint PropertyID { get; private set; }

		/// <summary>(source, destination, error, images done, image count, percent of the current image).</summary>
		public event Action<string, string, uint, uint, uint, uint> NotifyBatchCurrentProgress;

		public event Action NotifyBatchCompleted;

		/// <summary>The task has run to its end (whatever each image's result).</summary>
		public bool Succeeded { get; private set; }

		public bool Canceled { get; private set; }

		/// <summary>Whether the task runs behind a progress window: for one image as for many, it runs on a worker
		/// thread once the window is shown, and its completion closes the window.</summary>
		public bool NeedBatchTaskProgressWindow()
		{
			return true;
		}

		/// <summary>Runs the task on a worker thread (the progress window is shown).</summary>
		public uint Execute()
		{
			var thread = new Thread(Run) { IsBackground = true, Name = "DSFBatchTaskProcess" };
			thread.Start();
			return DPPMWareErrorCode.NoError;
		}

		public void Cancel()
		{
			cancelRequested = true;
		}

		private void Run()
		{
			uint count = (uint)images.Length;
			for (uint i = 0; i < count; i++)
			{
				if (cancelRequested)
				{
					Canceled = true;
					break;
				}
				DSFImage image = images[i];
				string path = image != null ? image.GetFullName() : string.Empty;
				NotifyBatchCurrentProgress?.Invoke(path, path, DPPMWareErrorCode.NoError, i, count, 0u);
				uint error = RunOne(image);
				NotifyBatchCurrentProgress?.Invoke(path, path, error, i, count, 100u);
			}
			Succeeded = true;
			NotifyBatchCompleted?.Invoke();
		}

		/// <summary>The task's work on one image.</summary>
		protected virtual uint RunOne(DSFImage image)
		{
			if (image == null)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			if (recipe != null)
			{
				return image.SetRecipe(recipe);
			}
			string path = image.GetFullName();
			if (!File.Exists(path) && !Directory.Exists(path))
			{
				return DPPMWareErrorCode.FileIO;
			}
			image.ParseFileOnce();
			if (image.IsImageFile && image.ImageSize.IsEmpty)
			{
				return DPPMWareErrorCode.FileIO;
			}
			return DPPMWareErrorCode.NoError;
		}

		public void Dispose()
		{
			cancelRequested = true;
			NotifyBatchCurrentProgress = null;
			NotifyBatchCompleted = null;
		}
	}
}
