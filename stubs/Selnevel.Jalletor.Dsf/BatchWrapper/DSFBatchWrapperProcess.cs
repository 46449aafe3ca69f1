// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) batch wrapper process: a job run on a worker
// thread that reports its progress in percent and its completion (with Error) from that thread.
using System;
using System.Threading;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.BatchWrapper
{
	public abstract partial class DSFBatchWrapperProcess : IDisposable
	{
		/// <summary>The code a cancelled job ends with.</summary>
		public const uint CancelledError = 5u;

		private volatile bool cancelRequested;
		private Thread worker;

		public event EventHandler<JALLETOREventArgs<uint>> ProgressUpdated;

		public event EventHandler ProgressCompleted;

		/// <summary>The job's result once ProgressCompleted has been raised (5 when cancelled).</summary>
		public uint Error { get; private set; }

		protected bool CancelRequested
		{
			get { return cancelRequested; }
		}

		/// <summary>Starts the job on a worker thread; fails at once when it cannot start.</summary>
		public uint Execute()
		{
			if (worker != null)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			uint err = CheckCanRun();
			if (DPPMWare.IsError(err))
			{
				return err;
			}
			worker = new Thread(() =>
			{
				uint result;
				try
				{
					result = Run();
				}
				catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is ArgumentException)
				{
					result = DPPMWareErrorCode.FileIO;
				}
				Error = cancelRequested ? CancelledError : result;
				ProgressCompleted?.Invoke(this, EventArgs.Empty);
			}) { IsBackground = true, Name = GetType().Name };
			worker.Start();
			return DPPMWareErrorCode.NoError;
		}

		public void Cancel()
		{
			cancelRequested = true;
		}

		protected void ReportProgress(uint percent)
		{
			ProgressUpdated?.Invoke(this, new JALLETOREventArgs<uint>(percent));
		}

		/// <summary>Whether the job can start (checked before the worker starts).</summary>
		protected abstract uint CheckCanRun();

		/// <summary>The job itself, on the worker thread.</summary>
		protected abstract uint Run();

		public virtual void Dispose()
		{
			cancelRequested = true;
			ProgressUpdated = null;
			ProgressCompleted = null;
		}
	}
}
