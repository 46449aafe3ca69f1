// Stand-in for the VPPKit movie layer: the run loop its generators and exporters share. A run reports
// Ready, does its work on its own thread, then Completed. A cancelled run reports Stop, waits for the
// caller's ..._Stop, then reports Completed. A run that fails as a whole reports Error, then
// Completed with that error.
using System;
using System.Threading;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		private abstract class WorkerObject : IDisposable
		{
			public bool IsSetUp;
			public volatile bool IsCanceled;
			public Thread Worker;
			public readonly ManualResetEvent StopCalled = new ManualResetEvent(false);

			/// <summary>The size of the whole run.</summary>
			protected abstract ulong Total { get; }

			/// <summary>Reports a state with no data.</summary>
			protected abstract void Report(VPPGenerateState state, VPPError error, ulong total, long done);

			/// <summary>The run's work after Ready; it stops early when the run is cancelled.</summary>
			protected abstract void Work(ulong total, ref long done);

			/// <summary>What fails the run as a whole.</summary>
			protected abstract bool IsRunError(Exception ex);

			public void Run()
			{
				ulong total = this.Total;
				long done = 0;
				this.Report(VPPGenerateState.kVPPGenerateState_Ready, VPPError.kVPPError_Ok, total, 0);
				try
				{
					this.Work(total, ref done);
				}
				catch (Exception ex) when (this.IsRunError(ex))
				{
					this.Report(VPPGenerateState.kVPPGenerateState_Error, VPPError.kVPPError_IOError, total, done);
					this.Report(VPPGenerateState.kVPPGenerateState_Completed, VPPError.kVPPError_IOError, total, done);
					return;
				}
				if (this.IsCanceled)
				{
					this.Report(VPPGenerateState.kVPPGenerateState_Stop, VPPError.kVPPError_Canceled, total, done);
					this.StopCalled.WaitOne(10000);
					this.Report(VPPGenerateState.kVPPGenerateState_Completed, VPPError.kVPPError_Canceled, total, done);
					return;
				}
				this.Report(VPPGenerateState.kVPPGenerateState_Completed, VPPError.kVPPError_Ok, total, done);
			}

			public void Dispose()
			{
				this.IsCanceled = true;
				this.StopCalled.Set();
				var worker = this.Worker;
				if (worker != null && worker != Thread.CurrentThread)
				{
					worker.Join(5000);
				}
			}
		}

		private static VPPError StartWorker<T>(IntPtr handle, string name) where T : WorkerObject
		{
			var target = GetHandle<T>(handle);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			if (!target.IsSetUp || target.Worker != null)
			{
				return VPPError.kVPPError_InvalidState;
			}
			target.Worker = new Thread(target.Run) { IsBackground = true, Name = name };
			target.Worker.Start();
			return VPPError.kVPPError_Ok;
		}

		private static VPPError CancelWorker<T>(IntPtr handle) where T : WorkerObject
		{
			var target = GetHandle<T>(handle);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			target.IsCanceled = true;
			return VPPError.kVPPError_Ok;
		}

		private static VPPError StopWorker<T>(IntPtr handle) where T : WorkerObject
		{
			var target = GetHandle<T>(handle);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			target.StopCalled.Set();
			return VPPError.kVPPError_Ok;
		}
	}
}
