using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Jalletor4RawMovieBatch.Controller;
using Jalletor4RawMovieBatch.Model;
using Jalletor4RawMovieBatch.View;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Utility.SubAppSettings;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Xunit;

namespace RawMovieBatch.Tests
{
	public class RawMovieBatchTests
	{
		/// <summary>
		/// The App's start: MainController.Create(script) and Run, with the window closing itself
		/// when the batch ends without errors. The frames IN..OUT become JPEG files and each sound
		/// track a WAV (two here), in a new folder named after the movie (clip_2 when clip exists),
		/// numbered with the digits of the frame count; the window counts each file once; the script
		/// is deleted.
		/// </summary>
		[Fact]
		public void ConvertsTheScriptsMovieToJpegFramesAndSound()
		{
			string folder = TestMovies.NewFolder();
			string movie = TestMovies.MakeMovie(folder, "clip", 5, withSound: true);
			File.Copy(Path.Combine(folder, "clip.wav"), Path.Combine(folder, "clip_1.wav"));
			string output = Path.Combine(folder, "out");
			Directory.CreateDirectory(Path.Combine(output, "clip"));
			string script = TestMovies.WriteScript(folder, movie, 5, 1, 3, output, (int)JalletorSaveOutputType.Jpeg);

			var settings = new DCFRawMovieBatchSettings();
			settings.Load();
			bool autoClose = settings.AutoCloseWhenNoError;
			settings.AutoCloseWhenNoError = true;
			settings.Save();
			try
			{
				Exception error = null;
				string[] shown = null;
				var thread = new Thread(() =>
				{
					try
					{
						using (MainController controller = MainController.Create(script))
						{
							Assert.NotNull(controller);
							var window = (MainForm)typeof(MainController).GetField("mainWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
							window.FormClosing += (s, e) => shown = new[] { window.Text, window.Controls.Find("labelSuccessCount", true)[0].Text, window.Controls.Find("labelErrorCount", true)[0].Text };
							controller.Run();
						}
					}
					catch (Exception e)
					{
						error = e;
					}
				});
				thread.SetApartmentState(ApartmentState.STA);
				thread.IsBackground = true;
				thread.Start();
				Assert.True(thread.Join(60000), "the batch window did not close");
				Assert.Null(error);
				// Three frames and two tracks: five files, each counted once.
				Assert.EndsWith("[ 5 / 5 ]", shown[0]);
				Assert.Equal(new[] { "5", "0" }, new[] { shown[1], shown[2] });
			}
			finally
			{
				settings.Load();
				settings.AutoCloseWhenNoError = autoClose;
				settings.Save();
			}

			string dst = Path.Combine(output, "clip_2");
			Assert.Equal(new[] { "clip_0.WAV", "clip_1.JPG", "clip_1.WAV", "clip_2.JPG", "clip_3.JPG" },
				Directory.GetFiles(dst).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
			for (int frame = 1; frame <= 3; frame++)
			{
				using (var image = new Bitmap(Path.Combine(dst, "clip_" + frame + ".JPG")))
				{
					Color expected = TestMovies.FrameColor(frame);
					Color actual = image.GetPixel(20, 15);
					Assert.InRange(actual.R, expected.R - 8, expected.R + 8);
					Assert.InRange(actual.G, expected.G - 8, expected.G + 8);
				}
			}
			Assert.Equal("RIFF", new string(File.ReadAllBytes(Path.Combine(dst, "clip_1.WAV")).Take(4).Select(b => (char)b).ToArray()));
			Assert.False(File.Exists(script));
		}

		/// <summary>
		/// DPX output resized to the script's size; an OUT point equal to the frame count names the
		/// last frame, and a movie without sound gives no WAV.
		/// </summary>
		[Fact]
		public void WritesResizedDpxFramesUpToTheLastFrame()
		{
			string folder = TestMovies.NewFolder();
			string movie = TestMovies.MakeMovie(folder, "take", 5, withSound: false);
			string output = Path.Combine(folder, "out");
			Directory.CreateDirectory(output);
			string script = TestMovies.WriteScript(folder, movie, 5, 3, 5, output, (int)JalletorSaveOutputType.Dpx, "20,16");

			RawMovieConverter converter = Convert(script, form => { });

			Assert.Equal(0u, converter.Error);
			string dst = Path.Combine(output, "take");
			Assert.Equal(new[] { "take_3.DPX", "take_4.DPX" },
				Directory.GetFiles(dst).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
			Assert.Equal(2u, converter.ProgressMax);
		}

		/// <summary>
		/// Resized DPX frames: the memory that each frame's resize takes is given back, so a long
		/// range does not grow the process by the frames' size.
		/// </summary>
		[Fact]
		public void ResizedDpxFramesGiveTheirMemoryBack()
		{
			string folder = TestMovies.NewFolder();
			string movie = TestMovies.MakeMovie(folder, "wide", 16, withSound: false, width: 640, height: 360);
			string output = Path.Combine(folder, "out");
			Directory.CreateDirectory(output);
			string script = TestMovies.WriteScript(folder, movie, 16, 0, 15, output, (int)JalletorSaveOutputType.Dpx, "1280,720");

			long before = NativeMemoryInUse();
			RawMovieConverter converter = Convert(script, form => form.Dispose());
			long grown = NativeMemoryInUse() - before;

			Assert.Equal(0u, converter.Error);
			Assert.Equal(16, Directory.GetFiles(Path.Combine(output, "wide"), "*.DPX").Length);
			// One frame read (640 x 360) and resized (1280 x 720) at 16 bits a channel.
			long frameBytes = 640 * 360 * 6 + 1280 * 720 * 6;
			Assert.True(grown < 3 * frameBytes, "the job kept " + grown / (1024 * 1024) + " MB");
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct MallInfo2
		{
			public UIntPtr Arena, OrdBlks, SmBlks, HBlks, HBlkHd, UsmBlks, FsmBlks, UordBlks, FordBlks, KeepCost;
		}

		[DllImport("libc", EntryPoint = "mallinfo2")]
		private static extern MallInfo2 GetMallInfo2();

		/// <summary>The bytes the C allocator has handed out (where Marshal.AllocHGlobal takes them), after a full collection.</summary>
		private static long NativeMemoryInUse()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			MallInfo2 info = GetMallInfo2();
			return (long)info.UordBlks.ToUInt64() + (long)info.HBlkHd.ToUInt64();
		}

		/// <summary>
		/// A frame that can't be written is counted as an error in the window, with the reason in
		/// its log, and the job's output folder is removed.
		/// </summary>
		[Fact]
		public void AFrameThatCannotBeWrittenIsReportedInTheWindow()
		{
			string folder = TestMovies.NewFolder();
			string movie = TestMovies.MakeMovie(folder, "shot", 3, withSound: false);
			// The output folder lies under a file, so it can't be made.
			string blocker = Path.Combine(folder, "blocker");
			File.WriteAllText(blocker, "x");
			string script = TestMovies.WriteScript(folder, movie, 3, 0, 2, Path.Combine(blocker, "out"), (int)JalletorSaveOutputType.Jpeg);

			MainForm window = null;
			RawMovieConverter converter = Convert(script, form => window = form);

			Assert.Equal((uint)JalletorMWareErr.NOT_WRITABLE, converter.Error);
			Assert.Equal("1", window.Controls.Find("labelErrorCount", true)[0].Text);
			string log = window.Controls.Find("textBoxErrorDetail", true)[0].Text;
			// The frame fails before it has a file name, so the window blanks both names.
			Assert.StartsWith(" ---> ", log);
			Assert.Contains(DAPStrings.Properties.Resources.LOCAL0706, log);
			window.Dispose();
		}

		/// <summary>
		/// A movie with a frame that can't be decoded: the movie layer hands that frame over without
		/// an image, the job counts it as an error in the window with the code's message, stops, still
		/// completes (so the window can be closed) and removes its output folder.
		/// </summary>
		[Fact]
		public void AFrameThatCannotBeDecodedIsReportedInTheWindow()
		{
			string folder = TestMovies.NewFolder();
			string movie = TestMovies.MakeMovie(folder, "torn", 4, withSound: false);
			File.WriteAllText(Path.Combine(movie, "0002.png"), "not an image");
			string output = Path.Combine(folder, "out");
			Directory.CreateDirectory(output);
			string script = TestMovies.WriteScript(folder, movie, 4, 0, 3, output, (int)JalletorSaveOutputType.Jpeg);

			MainForm window = null;
			RawMovieConverter converter = Convert(script, form => window = form);

			Assert.Equal((uint)JalletorMWareErr.GENERATE_IMAGE, converter.Error);
			Assert.Equal("2", window.Controls.Find("labelSuccessCount", true)[0].Text);
			Assert.Equal("1", window.Controls.Find("labelErrorCount", true)[0].Text);
			Assert.Contains(DAPStrings.Properties.Resources.LOCAL0707, window.Controls.Find("textBoxErrorDetail", true)[0].Text);
			Assert.False(Directory.Exists(Path.Combine(output, "torn")));
			window.Dispose();
		}

		/// <summary>
		/// A cancel while the frames are written stops the job, which still completes, and removes
		/// its output folder.
		/// </summary>
		[Fact]
		public void CancelStopsTheJobAndRemovesItsFolder()
		{
			string folder = TestMovies.NewFolder();
			string movie = TestMovies.MakeMovie(folder, "long", 30, withSound: false);
			string output = Path.Combine(folder, "out");
			Directory.CreateDirectory(output);
			string script = TestMovies.WriteScript(folder, movie, 30, 0, 29, output, (int)JalletorSaveOutputType.Jpeg);

			RawMovieConverter converter = null;
			converter = Convert(script, form => { }, c =>
			{
				c.ProgressUpdated += (s, e) =>
				{
					if (c.Progress >= 1)
					{
						c.Cancel();
					}
				};
			});

			Assert.True(converter.IsCompleted);
			Assert.False(Directory.Exists(Path.Combine(output, "long")));
		}

		/// <summary>
		/// A movie shorter than its script's OUT point gives no frame generator: the job still
		/// completes and removes its output folder.
		/// </summary>
		[Fact]
		public void AJobPastTheMoviesEndStillCompletes()
		{
			string folder = TestMovies.NewFolder();
			string movie = TestMovies.MakeMovie(folder, "short", 3, withSound: false);
			string output = Path.Combine(folder, "out");
			Directory.CreateDirectory(output);
			string script = TestMovies.WriteScript(folder, movie, 10, 0, 8, output, (int)JalletorSaveOutputType.Jpeg);

			Convert(script, form => { });

			Assert.False(Directory.Exists(Path.Combine(output, "short")));
		}

		/// <summary>
		/// Only one batch runs at a time, and a script that can't be read starts none.
		/// </summary>
		[Fact]
		public void CreateGivesNoControllerWhenABatchRunsOrTheScriptIsMissing()
		{
			string folder = TestMovies.NewFolder();
			string movie = TestMovies.MakeMovie(folder, "one", 2, withSound: false);
			string script = TestMovies.WriteScript(folder, movie, 2, 0, 1, folder, (int)JalletorSaveOutputType.Jpeg);

			Assert.Null(MainController.Create(Path.Combine(folder, "missing.bin")));

			using (var held = new ManualResetEvent(false))
			using (var release = new ManualResetEvent(false))
			{
				var holder = new Thread(() =>
				{
					using (var mutex = new Mutex(false, JALLETORConst.RawMovieBatchMutexName))
					{
						mutex.WaitOne();
						held.Set();
						release.WaitOne();
						mutex.ReleaseMutex();
					}
				});
				holder.Start();
				held.WaitOne();
				try
				{
					Assert.Null(MainController.Create(script));
				}
				finally
				{
					release.Set();
					holder.Join();
				}
			}
			Assert.True(File.Exists(script));
		}

		/// <summary>
		/// Runs a converter the way MainController joins it to its window, until it completes.
		/// </summary>
		private static RawMovieConverter Convert(string script, Action<MainForm> withWindow, Action<RawMovieConverter> before = null)
		{
			var dsf = new DSF();
			Assert.Equal(0u, dsf.Initialize());
			IntPtr proxyDir;
			uint threads;
			Assert.Equal(0u, dsf.GetSystemPropertyData(JalletorSystemPropertyID.EDS_SPROP_PROXY_EXCEDIR, out proxyDir));
			Assert.Equal(0u, dsf.GetSystemPropertyData(JalletorSystemPropertyID.EDS_SPROP_PROXY_THREADNUM, out threads));
			var window = new MainForm();
			RawMovieConverter converter = RawMovieConverter.Create(script, window, proxyDir, threads);
			Assert.NotNull(converter);
			window.DataSource = converter;
			before?.Invoke(converter);
			window.Show();
			converter.Start();
			Assert.True(TestMovies.PumpUntil(() => converter.IsCompleted), "the job did not complete");
			withWindow(window);
			converter.Dispose();
			dsf.Terminate();
			return converter;
		}
	}
}
