/*
 * A borderless, fully transparent form covers the parent's bounds and stays open modally while an
 * external program runs, closing itself when the program exits or cannot be started.
 * ExecuteProcessAsModal shows it. OnShown then builds the start info by passing the form's window
 * handle to the supplied delegate, resolves the file name against the application folder and
 * starts the process, either directly or on a pool thread. The Exited handler records ExitCode and
 * queues the close back onto the UI thread. FormClosing refuses user closes while the process is
 * still running, and Dispose releases the process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;

namespace Selnevel.Jalletor.App.View.Dialog
{
	public class DAPExecuteProcessAsModalDialog : DAPDialog
	{

		private Process monitorProcess;
		/// <summary>
		/// When true, Process.Start runs on a pool thread, so OnShown returns without waiting for
		/// the start.
		/// </summary>
		private bool useThread;

		/// <summary>
		/// When null, ExecuteProcessAsModal never shows the dialog, and OnShown closes it right
		/// away.
		/// </summary>
		private readonly Func<IntPtr, ProcessStartInfo> CreateProcessStartInfo;
		/// <summary>
		/// Kept as a delegate so BeginInvoke can queue the close onto the UI thread from the Exited
		/// event or a pool thread.
		/// </summary>
		private readonly Action CloseDialog;
		public int ExitCode { get; private set; }

		public DAPExecuteProcessAsModalDialog(DAPController mainController, Rectangle parentBounds, Func<IntPtr, ProcessStartInfo> createProcessStartInfo)
			: this(mainController, parentBounds, createProcessStartInfo, true)
		{
		}

		private Rectangle parentBounds = Rectangle.Empty;

		public DAPExecuteProcessAsModalDialog(DAPController mainController, Rectangle parentBounds, 
			Func<IntPtr, ProcessStartInfo> createProcessStartInfo, bool useThread)
			: base()
		{
			this.mainController = mainController;
			this.parentBounds = parentBounds;

			FormClosing += new FormClosingEventHandler(DAPExecuteProcessAsModalDialog_FormClosing);
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.None;
			// Keeps the covering form invisible while it is modal.
			Opacity = 0;

			CreateProcessStartInfo = createProcessStartInfo;
			CloseDialog = () => {
				Close();
			};
			this.useThread = useThread;
			ExitCode = 0;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.Bounds = parentBounds;
		}
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			try {
				if (CreateProcessStartInfo != null) {
					monitorProcess = new Process();
					if (monitorProcess != null) {
						// The handle exists once the form is shown, so the delegate can hand it to
						// the started program.
						monitorProcess.StartInfo = CreateProcessStartInfo(this.Handle);
						monitorProcess.StartInfo.FileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, monitorProcess.StartInfo.FileName); // the tools sit beside the App (Windows looks there first; Mono only in the current folder)
						// Without this the Exited event is never raised and the dialog stays open.
						monitorProcess.EnableRaisingEvents = true;
						monitorProcess.Exited += new EventHandler(monitorProcess_Exited);

						if (useThread) {
							// With useThread, Start runs on a pool thread; an exception thrown
							// there is not caught by this try block, so it is handled on that
							// thread and the dialog is closed.
							ThreadPool.QueueUserWorkItem(
								(o) => {
									try {
										monitorProcess.Start();
									} catch (Exception) {
										// Released as in the catch below, so FormClosing does not
										// ask a process that never started whether it exited.
										monitorProcess.Dispose();
										monitorProcess = null;
										this.BeginInvoke(CloseDialog);
									}
								}
							);
						} else {
							monitorProcess.Start();
						}
					} else {
						this.BeginInvoke(CloseDialog);
					}
				} else {
					this.BeginInvoke(CloseDialog);
				}
			} catch (Exception ex) {
				if (monitorProcess != null) {
					monitorProcess.Dispose();
					monitorProcess = null;
				}
				this.BeginInvoke(CloseDialog);
				// Every other failure ends with only the queued close; OutOfMemoryException is
				// also rethrown.
				if (ex is OutOfMemoryException) {
					throw;
				}
			}
			
		}

		void DAPExecuteProcessAsModalDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A running process keeps the dialog open; after exit, or once the process field is
			// null, the close proceeds.
			if(e.CloseReason == CloseReason.UserClosing && monitorProcess != null && !monitorProcess.HasExited) {
				e.Cancel = true;
			}
		}

		void monitorProcess_Exited(object sender, EventArgs e)
		{
			// Exited arrives off the UI thread, so the close is marshalled with BeginInvoke.
			ExitCode = monitorProcess.ExitCode;
			this.BeginInvoke(CloseDialog);
		}

		protected override void Dispose(bool disposing)
		{
			if (monitorProcess != null) {
				monitorProcess.Dispose();
				monitorProcess = null;
			}
			base.Dispose(disposing);
		}

		public void ExecuteProcessAsModal()
		{
			if (CreateProcessStartInfo != null) {
				// Blocks until the dialog closes; ExitCode then holds the program's exit code, or
				// 0 if none was recorded.
				ShowDialog();
			}
		}
		public void ExecuteProcessAsModal(Form parentForm)
		{
			if (CreateProcessStartInfo != null && parentForm != null ) {
				ShowDialog( parentForm );
			}
		}
	}
}
