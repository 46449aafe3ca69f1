/*
 * Runs DownloadCommon against a local HTTP server that serves files from a per-instance temporary
 * folder. The constructor creates a server folder to publish from and a Downloads folder to
 * receive into, then starts the server; Dispose stops the server before deleting the whole tree.
 * DownloadFile returns before the transfer ends, so each test's completion callback sets a
 * ManualResetEventSlim and Wait blocks on it. The tests cover a full download, a cancel triggered
 * from the progress callback, a missing file reported as an error, and numbering of path names
 * that already exist.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using UpdateServer;
using UpdaterDownloader;
using Xunit;

namespace UpdaterDownloader.Tests
{
	// The download as DownloadMainWindow runs it (the window itself is WPF and does not run under
	// Mono): DownloadCommon picks the file path, downloads asynchronously with progress, and cancels.
	public class DownloadTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "upddl-" + Guid.NewGuid().ToString("N"));
		private readonly string serverDir;
		private readonly string downloadDir;
		private readonly LoopbackUpdateServer server;

		public DownloadTests()
		{
			serverDir = Path.Combine(root, "server");
			downloadDir = Path.Combine(root, "Downloads");
			Directory.CreateDirectory(serverDir);
			Directory.CreateDirectory(downloadDir);
			server = new LoopbackUpdateServer(serverDir);
			server.Start();
		}

		public void Dispose()
		{
			// The server stops before the folder it serves from is removed.
			server.Dispose();
			Directory.Delete(root, true);
		}

		private byte[] PublishZip(string name, int size)
		{
			var data = new byte[size];
			// Seeding Random with the size makes the content repeatable for a given size, and the
			// returned bytes are what the downloaded file must match.
			new Random(size).NextBytes(data);
			File.WriteAllBytes(Path.Combine(serverDir, name), data);
			return data;
		}

		private static void Wait(ManualResetEventSlim done)
		{
			// The 30-second limit turns a hung download into a failed assertion instead of a stuck
			// run.
			Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "download did not end");
		}

		[Fact]
		public void DownloadsTheUpdateWithProgress()
		{
			byte[] published = PublishZip("JalletorUpdater300.zip", 200 * 1024);
			string url = server.BaseUrl + "/JalletorUpdater300.zip";
			var util = new DownloadCommon();
			string path = util.getDownloadFilePath(url, downloadDir);
			int lastPercent = -1;
			AsyncCompletedEventArgs result = null;
			var done = new ManualResetEventSlim();

			Assert.EndsWith("JalletorUpdater300.zip", path);
			// The progress handler keeps the highest percentage seen so far, publishing it to the
			// test thread through Interlocked.Exchange.
			Assert.Equal(ERROR.ERR_OK, util.DownloadFile(url, path,
				(s, e) => Interlocked.Exchange(ref lastPercent, Math.Max(lastPercent, e.ProgressPercentage)),
				(s, e) => { result = e; done.Set(); }));
			Wait(done);

			Assert.Null(result.Error);
			Assert.False(result.Cancelled);
			Assert.Equal(published, File.ReadAllBytes(path));
			// The test spins up to 5 seconds for 100 rather than reading the value once, because
			// completion may be reported before the last progress callback.
			Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref lastPercent) == 100, 5000), "progress ended at " + lastPercent);
		}

		[Fact]
		public void CancelStopsTheDownloadMidway()
		{
			PublishZip("JalletorUpdater301.zip", 512 * 1024);
			// Slowing the server's chunks keeps the 512 KB transfer running long enough for the
			// first progress callback to cancel it.
			server.ChunkDelay = 50;
			string url = server.BaseUrl + "/JalletorUpdater301.zip";
			var util = new DownloadCommon();
			int cancels = 0;
			AsyncCompletedEventArgs result = null;
			var done = new ManualResetEventSlim();

			// Only the first progress callback cancels; the counter stops later callbacks from
			// calling CancelDownload again.
			util.DownloadFile(url, util.getDownloadFilePath(url, downloadDir),
				(s, e) => { if (Interlocked.Increment(ref cancels) == 1) util.CancelDownload(); },
				(s, e) => { result = e; done.Set(); });
			Wait(done);

			Assert.True(result.Cancelled);
		}

		[Fact]
		public void MissingUpdateFileEndsInError()
		{
			string url = server.BaseUrl + "/NoSuchUpdater.zip";
			var util = new DownloadCommon();
			AsyncCompletedEventArgs result = null;
			var done = new ManualResetEventSlim();

			// Passing null for the progress handler is accepted.
			util.DownloadFile(url, util.getDownloadFilePath(url, downloadDir), null, (s, e) => { result = e; done.Set(); });
			Wait(done);

			// The missing file surfaces as a WebException in the completion arguments, not as an
			// exception thrown by DownloadFile.
			Assert.IsAssignableFrom<WebException>(result.Error);
		}

		[Fact]
		public void DownloadPathIsNumberedPastExistingFiles()
		{
			var util = new DownloadCommon();
			string url = server.BaseUrl + "/JalletorUpdater.zip";
			string first = util.getDownloadFilePath(url, downloadDir);
			File.WriteAllText(first, "");
			string second = util.getDownloadFilePath(url, downloadDir);
			File.WriteAllText(second, "");

			Assert.EndsWith("JalletorUpdater.zip", first);
			// Once JalletorUpdater.zip exists the next path becomes JalletorUpdater(1).zip, and
			// with both present it becomes JalletorUpdater(2).zip. The empty files are written so
			// that these names count as taken.
			Assert.Equal(first.Substring(0, first.Length - ".zip".Length) + "(1).zip", second);
			Assert.Equal(first.Substring(0, first.Length - ".zip".Length) + "(2).zip", util.getDownloadFilePath(url, downloadDir));
		}
	}
}
