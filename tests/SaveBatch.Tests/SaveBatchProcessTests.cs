/*
 * Runs SaveBatch.exe under mono as a child process and plays the App's side of the remote
 * connection. The test serves on the App's port and hands SaveBatch a port name on its command
 * line. It retries a BatchStart message until SaveBatch answers, then polls the output folder for
 * the converted files. If the child is still running when a test ends, it is killed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SaveBatch.Tests
{
	/// <summary>SaveBatch.exe started as the App starts it, handed batches over the connection.</summary>
	public class SaveBatchProcessTests
	{
		private static Process StartSaveBatch(params string[] args)
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SaveBatch.exe");
			// Every argument is quoted with Quote, so the font family "DejaVu Sans" arrives as one
			// argument.
			ProcessStartInfo info = new ProcessStartInfo("mono", exe.Quote() + " " + string.Join(" ", Array.ConvertAll(args, a => a.Quote())))
			{
				UseShellExecute = false,
			};
			// Environment variables only reach the child with UseShellExecute false;
			// MONO_IOMAP=all lets Mono match paths regardless of case and directory separator.
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			return Process.Start(info);
		}

		private static DSFRemoteConnection<DSFBatchEventArg, DSFBatchDataObject> AppSide(string portName)
		{
			// portName is the name passed to SaveBatch with ServerPortNameOption; the other names
			// and URLs are the fixed ones from DSFUtility.
			return new DSFRemoteConnection<DSFBatchEventArg, DSFBatchDataObject>(
				DSFUtility.RemoteConnectionAppPortName, DSFUtility.RemoteConnectionAppUrl, portName, DSFUtility.RemoteConnectionBatchUrl);
		}

		private static bool SendWhenServing(DSFRemoteConnection<DSFBatchEventArg, DSFBatchDataObject> app, DSFBatchDataObject message, int timeoutMs)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			while (DateTime.Now < end)
			{
				// SendMessage fails until SaveBatch is serving, so the send is retried every 200
				// ms; a 30000 ms timeout allows about 150 tries.
				if (app.SendMessage(message))
				{
					return true;
				}
				Thread.Sleep(200);
			}
			return false;
		}

		[Fact]
		public void ConvertsABatchOfThreeImagesHandedOverTheConnection()
		{
			string portName = "SaveBatchTest-" + Guid.NewGuid().ToString("N");
			using (TestBatch batch = new TestBatch())
			using (var app = AppSide(portName))
			{
				batch.WriteScript(batch.MakeImage("a.png", 80, 60), batch.MakeImage("b.png", 60, 80), batch.MakeImage("c.png", 50, 50));
				List<DSFBatchEventArg> events = new List<DSFBatchEventArg>();
				app.MessageRecieved += e => { lock (events) events.Add(e); };
				app.StartServer();

				Process saveBatch = StartSaveBatch(JALLETORConst.ServerPortNameOption, portName, JALLETORConst.FontFamilyOption, "DejaVu Sans", JALLETORConst.FontSizeOption, "9");
				try
				{
					Assert.True(SendWhenServing(app, batch.StartMessage(), 30000));

					string[] outputs = { "a.jpg", "b.jpg", "c.jpg" };
					DateTime end = DateTime.Now.AddSeconds(30);
					while (DateTime.Now < end && !Array.TrueForAll(outputs, o => File.Exists(Path.Combine(batch.OutputFolder, o))))
					{
						Thread.Sleep(200);
					}
					// A file can exist before it is fully written, so the test waits a little
					// longer before opening the files.
					Thread.Sleep(500);
					using (Image a = Image.FromFile(Path.Combine(batch.OutputFolder, "a.jpg")))
					using (Image b = Image.FromFile(Path.Combine(batch.OutputFolder, "b.jpg")))
					{
						Assert.Equal(ImageFormat.Jpeg.Guid, a.RawFormat.Guid);
						// Fitting 80x60 into 40x40 halves it to 40x30; 60x80 becomes 30x40.
						Assert.Equal(new Size(40, 30), a.Size);
						Assert.Equal(new Size(30, 40), b.Size);
					}
					Assert.True(File.Exists(Path.Combine(batch.OutputFolder, "c.jpg")));
					lock (events)
					{
						// SaveBatch reports the start back over the connection, naming the script
						// it was sent.
						Assert.Contains(events, e => e.EventType == DSFBatchEventArg.BatchEventArgType.BatchStart && e.ScriptPath == batch.ScriptPath);
					}
				}
				finally
				{
					if (!saveBatch.HasExited)
					{
						saveBatch.Kill();
					}
					// This runs before the usings dispose the connection and delete the batch
					// folder, so the process is gone before its files are removed.
					saveBatch.WaitForExit(10000);
				}
			}
		}

		[Fact]
		public void AMissingOptionEndsTheProcessWithoutServing()
		{
			string portName = "SaveBatchTest-" + Guid.NewGuid().ToString("N");
			using (var app = AppSide(portName))
			{
				Process saveBatch = StartSaveBatch(JALLETORConst.ServerPortNameOption, portName, JALLETORConst.FontFamilyOption, "DejaVu Sans");
				try
				{
					// Without the font size option, SaveBatch exits by itself with code 0.
					Assert.True(saveBatch.WaitForExit(30000));
					Assert.Equal(0, saveBatch.ExitCode);
					// Nothing serves the port afterwards, so a send fails.
					Assert.False(app.SendMessage(new DSFBatchDataObject { ObjectType = DSFBatchDataObjectType.BatchStart, BatchScriptPath = "unused.xml" }));
				}
				finally
				{
					if (!saveBatch.HasExited)
					{
						saveBatch.Kill();
					}
				}
			}
		}
	}
}
