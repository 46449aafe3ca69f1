using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.App.App;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The App's launch of each tool, through its own events on a folder shown in the main window: the
	/// script the App writes and the arguments it starts the tool with (the exe beside the App), read
	/// back by the tool's own code. Tools that stay open (modal windows) are ended as soon as they are
	/// seen started; the batches, which work and end on their own, run to their output.
	/// </summary>
	[Collection("Settings")]
	public partial class ToolLaunchTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tool-launch-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private string MakeImage(string name, Color color, ImageFormat format, int width = 48, int height = 32)
		{
			string path = Path.Combine(dir, name);
			SaveImage(path, color, format, width, height);
			return path;
		}

		/// <summary>An image of the color (its top-left quarter white) saved at the path.</summary>
		internal static void SaveImage(string path, Color color, ImageFormat format, int width = 48, int height = 32)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (var bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(color);
					g.FillRectangle(Brushes.White, 0, 0, width / 2, height / 2);
				}
				bitmap.Save(path, format);
			}
		}

		/// <summary>What a tool was started with: its file, its arguments as the tool's Main sees them, a copy of its script.</summary>
		private sealed class Launch
		{
			public string FileName;
			public string[] Args;
			public string Script;
			public IntPtr MainWindow;
		}

		/// <summary>
		/// Runs the main window on the folder as DAPProgram.Main does; once the folder is listed, calls
		/// the request on the UI thread (the App's modal wait for the tool runs inside it), then closes.
		/// </summary>
		internal static void RunApp(string folder, Action<DAPController> request)
		{
			// One main window and one layout a run (the App makes them once): the previous test's are closed.
			FieldInfo instance = typeof(DAPMainWindow).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
			instance.SetValue(null, null);
			typeof(DAPLayoutManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			// The menus' disable manager is made once, with the first menu's controller: made again with this run's
			typeof(DAPContextMenu).GetField("menuItemDisableManager", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			typeof(DAPProgram).GetProperty("XmlSettings").GetSetMethod(true).Invoke(null, new object[] { DAPXmlSettings.Load() });
			if (Settings.Default.SettingDlgImageBGColor == -1)
			{
				Settings.Default.SettingDlgImageBGColor = 2;
			}
			DAPMainWindow window = DAPMainWindow.Instance;
			window.ReceivePath = folder;
			var controller = (DAPController)typeof(DAPMainWindow).BaseType.GetField("mainController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
			Exception failed = null;
			Stopwatch wait = Stopwatch.StartNew();
			var poll = new System.Windows.Forms.Timer { Interval = 200 };
			poll.Tick += (sender, e) =>
			{
				if (DAPLayoutManager.Instance.IsMountDraw && controller.ThumbnailList.Count > 0 || wait.Elapsed > TimeSpan.FromSeconds(30))
				{
					poll.Stop();
					try
					{
						request(controller);
					}
					catch (Exception ex)
					{
						failed = ex;
					}
					window.AbnormalTerminate();
				}
			};
			poll.Start();
			try
			{
				Application.Run(window);
			}
			finally
			{
				instance.SetValue(null, null);
				Settings.Default.Reset();
			}
			if (failed != null)
			{
				throw new Exception("request failed", failed);
			}
		}

		/// <summary>Runs the UI queue (inside RunApp's request) until the condition holds or the seconds are up.</summary>
		internal static void PumpUntil(Func<bool> done, double seconds)
		{
			Stopwatch wait = Stopwatch.StartNew();
			while (!done() && wait.Elapsed < TimeSpan.FromSeconds(seconds))
			{
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Watches (on the UI thread, inside the App's modal wait) for the tool process that the App's
		/// DAPExecuteProcessAsModalDialog starts; takes its command line and a copy of its script, and,
		/// unless it is left to end by itself, ends it. The App then goes on as when the tool is closed.
		/// </summary>
		private Launch CatchTool(bool end, Action<string> beforeEnd = null)
		{
			var launch = new Launch();
			var poll = new System.Windows.Forms.Timer { Interval = 50 };
			poll.Tick += (sender, e) =>
			{
				var dialog = Application.OpenForms.OfType<DAPExecuteProcessAsModalDialog>().FirstOrDefault();
				var process = dialog == null ? null : (Process)typeof(DAPExecuteProcessAsModalDialog).GetField("monitorProcess", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
				string[] argv;
				try
				{
					argv = File.ReadAllText("/proc/" + process.Id + "/cmdline").TrimEnd('\0').Split('\0');
				}
				catch (Exception)
				{
					return; // not started yet
				}
				int exe = Array.FindIndex(argv, a => a.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) && !a.EndsWith("testhost.exe", StringComparison.OrdinalIgnoreCase));
				if (exe < 0 || !argv.Contains("/PATH"))
				{
					return; // the child has not yet become the tool
				}
				poll.Stop();
				launch.FileName = argv[exe];
				launch.Args = argv.Skip(exe + 1).ToArray();
				launch.MainWindow = DAPMainWindow.Instance.Handle;
				string script = launch.Args[Array.IndexOf(launch.Args, "/PATH") + 1];
				launch.Script = Path.Combine(dir, "script-" + Path.GetFileName(script));
				File.Copy(script, launch.Script);
				beforeEnd?.Invoke(script);
				if (end)
				{
					process.Kill();
				}
			};
			poll.Start();
			return launch;
		}

		/// <summary>The argument lists of this test process's children running the exe (as their Main sees them), by process id.</summary>
		private static System.Collections.Generic.Dictionary<int, string[]> Children(string exeName)
		{
			var found = new System.Collections.Generic.Dictionary<int, string[]>();
			int self = Process.GetCurrentProcess().Id;
			foreach (string proc in Directory.GetDirectories("/proc"))
			{
				try
				{
					string stat = File.ReadAllText(Path.Combine(proc, "stat"));
					int parent = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
					string[] argv = File.ReadAllText(Path.Combine(proc, "cmdline")).TrimEnd('\0').Split('\0');
					int exe = Array.FindIndex(argv, a => a.EndsWith(exeName, StringComparison.OrdinalIgnoreCase));
					if (parent == self && exe >= 0)
					{
						found[int.Parse(Path.GetFileName(proc))] = argv.Skip(exe + 1).ToArray();
					}
				}
				catch (Exception)
				{
					// not a process, or gone
				}
			}
			return found;
		}

		/// <summary>The exe beside the App, and /MAIN (the main window), /OWNERWND (the App's wait window), /PATH, as the tool's Program reads them.</summary>
		private static void AssertStartedWithOwner(Launch launch, string exeName)
		{
			Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName), launch.FileName);
			Assert.True(File.Exists(launch.FileName));
			Assert.Equal(6, launch.Args.Length);
			Assert.Equal(new[] { "/MAIN", launch.MainWindow.ToInt64().ToString(), "/OWNERWND", "/PATH" },
				new[] { launch.Args[0], launch.Args[1], launch.Args[2], launch.Args[4] });
			Assert.NotEqual(0L, Convert.ToInt64(launch.Args[3]));
		}

		[Fact]
		public void FocusStackingToolGetsTheFoldersMaterialImagesAndTheSaveSettings()
		{
			// The focused RAW, and beside it the tool's earlier result folder: its material info (the
			// RAW's name) and result images.
			// (Without MONO_IOMAP the App finds no result folder and asks for one: a modal box that waits.)
			Assert.Equal("all", Environment.GetEnvironmentVariable("MONO_IOMAP"));
			MakeImage("IMG_0001.CR3", Color.Gray, ImageFormat.Jpeg);
			string results = Path.Combine(dir, "JALLETOR_DC_1");
			MakeImage(Path.Combine("JALLETOR_DC_1", "IMG_0001.png"), Color.Red, ImageFormat.Png);
			MakeImage(Path.Combine("JALLETOR_DC_1", "IMG_0002.png"), Color.Green, ImageFormat.Png);
			MakeImage(Path.Combine("JALLETOR_DC_1", "IMG_0003.png"), Color.Blue, ImageFormat.Png);
			Launch launch = null;
			int quality = 0;

			RunApp(dir, controller =>
			{
				controller.FocusThumbnailID = controller.ThumbnailList.Single().ThumbnailID;
				DAPLayoutManager.Instance.SaveDlgSettings.ImageQuality = quality = 7;
				launch = CatchTool(true);
				controller.EventExecuteFocusStackingTool.Request();
			});

			AssertStartedWithOwner(launch, "FocusStackingTool.exe");
			var dsf = new DSF();
			Assert.Equal(0u, dsf.Initialize());
			try
			{
				using (var tool = new Selnevel.Jalletor.Jalletor4FocusStackingTool.MainWindow(dsf, launch.Script))
				{
					Assert.Equal(new[] { "IMG_0001.png", "IMG_0002.png", "IMG_0003.png" }, tool.Process.SourcePaths.Select(Path.GetFileName).ToArray());
					Assert.Equal(quality, (int)typeof(Selnevel.Jalletor.Jalletor4FocusStackingTool.MainWindow).GetField("saveJpegQuality", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool));
					Assert.Equal(dir, (string)typeof(Selnevel.Jalletor.Jalletor4FocusStackingTool.MainWindow).GetField("saveOutputFolder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool));
				}
			}
			finally
			{
				dsf.Terminate();
			}
			Assert.True(Directory.Exists(results));
		}

		[Fact]
		public void RawBurstModeToolGetsTheSelectedBurstAndItsFolder()
		{
			// A burst as the stand-in reads one: a numbered sequence beside the selected file.
			MakeImage("shot1.png", Color.Red, ImageFormat.Png);
			MakeImage("shot2.png", Color.Green, ImageFormat.Png);
			MakeImage("shot3.png", Color.Blue, ImageFormat.Png);
			Launch launch = null;

			RunApp(dir, controller =>
			{
				controller.ThumbnailList.First(i => i.Name == "shot1.png").Selected = true;
				launch = CatchTool(true);
				controller.EventExecuteRAWBurstModeTool.Request();
			});

			AssertStartedWithOwner(launch, "RAWBurstModeTool.exe");
			var dsf = new DSF();
			Assert.Equal(0u, dsf.Initialize());
			try
			{
				using (var tool = new RAWBurstModeTool.MainController(dsf, launch.Script))
				{
					tool.Show();
					Application.DoEvents();
					Label counter = (Label)typeof(RAWBurstModeTool.MainController).GetField("labelCurrentImage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool);
					Assert.Equal("1/3", counter.Text.Replace(" ", string.Empty));
				}
			}
			finally
			{
				dsf.Terminate();
			}
			string scriptText = File.ReadAllText(launch.Script);
			Assert.Contains(Path.Combine(dir, "shot1.png"), scriptText);
			Assert.Contains("<SaveOutputFolder>" + dir + "</SaveOutputFolder>", scriptText);
		}

		[Fact]
		public void HdrPqCompositeBatchRendersWhatTheToolSetFromTheSelectedImages()
		{
			MakeImage("a.jpg", Color.FromArgb(40, 40, 40), ImageFormat.Jpeg);
			MakeImage("b.jpg", Color.FromArgb(120, 120, 120), ImageFormat.Jpeg);
			MakeImage("c.jpg", Color.FromArgb(220, 220, 220), ImageFormat.Jpeg);
			string output = Path.Combine(dir, "a_HDRPQ.jpg");

			RunApp(dir, controller =>
			{
				controller.ThumbnailList.ForEach(i => i.Selected = true);
				DAPLayoutManager.Instance.SaveDlgSettings.FileTypeSelectedIndex = 0;
				// The tool (a stand-in here) sets the destination and ends; the App then starts the batch.
				controller.EventExecuteHDRPQTool.Request();
			});

			Stopwatch wait = Stopwatch.StartNew();
			while (!File.Exists(output) && wait.Elapsed < TimeSpan.FromSeconds(15))
			{
				Thread.Sleep(200);
			}
			var batches = Children("HDRPQCompositeBatch.exe");
			foreach (int id in batches.Keys)
			{
				Process.GetProcessById(id).Kill();
			}
			// Started once, beside the App, with /MAIN and /PATH as its Program reads them.
			string[] args = batches.Values.Single();
			Assert.Equal(4, args.Length);
			Assert.Equal(new[] { "/MAIN", "/PATH" }, new[] { args[0], args[2] });
			Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HDRPQCompositeBatch.exe")));
			using (var merged = new Bitmap(output))
			{
				Assert.Equal(ImageFormat.Jpeg.Guid, merged.RawFormat.Guid);
				Assert.Equal(new Size(48, 32), merged.Size);
			}
		}

		[Fact]
		public void RawMovieBatchWritesTheRangeTheToolHandsBack()
		{
			// A RAW movie as the movie stand-in reads one and the App lists it: a ".CRM" file of image frames (one here).
			MakeImage("clip.CRM", Color.FromArgb(60, 100, 200), ImageFormat.Tiff);
			Launch launch = null;
			string[] frames = new string[0];
			System.Collections.Generic.Dictionary<int, string[]> batches = null;

			RunApp(dir, controller =>
			{
				DSFImage movie = controller.ThumbnailList.Single();
				movie.Selected = true;
				controller.FocusThumbnailID = movie.ThumbnailID;
				// The tool's user saves its frame with the save settings the App handed over: the tool's own
				// window (here in the test's process, on the App's script) hands the range back in the script.
				launch = CatchTool(true, script =>
				{
					Type tool = typeof(Jalletor4RawMovieTool.View.SaveSettingDlg).Assembly.GetType("Jalletor4RawMovieTool.Controller.MainController");
					BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
					object controllerOfTool = Activator.CreateInstance(tool, null, script);
					var window = (Form)tool.GetField("mainWindow", field).GetValue(controllerOfTool);
					window.Show();
					PumpUntil(() => ((Selnevel.Jalletor.Dcf.Controller.DCFMovieController)tool.GetField("movieController", field).GetValue(controllerOfTool)).CanPlay, 30);
					var execute = new System.Windows.Forms.Timer { Interval = 50 };
					execute.Tick += (sender, e) =>
					{
						var dialog = Application.OpenForms.OfType<Jalletor4RawMovieTool.View.SaveSettingDlg>().FirstOrDefault(f => f.Visible);
						if (dialog != null)
						{
							execute.Stop();
							var button = (Button)typeof(Jalletor4RawMovieTool.View.SaveSettingDlg).GetField("executeButton", field).GetValue(dialog);
							button.BeginInvoke((Action)button.PerformClick);
						}
					};
					execute.Start();
					tool.GetMethod("Button_Click", field).Invoke(controllerOfTool, new[] { tool.GetField("saveButton", field).GetValue(controllerOfTool), EventArgs.Empty });
					PumpUntil(() => window.IsDisposed, 10);
					Assert.True(window.IsDisposed);
				});
				controller.EventExecuteRawMovieTool.Request();
				// The batch works on its own; it is ended (once it wrote the frame) before the App closes, which would ask about a running batch.
				Stopwatch wait = Stopwatch.StartNew();
				while (frames.Length < 1 && wait.Elapsed < TimeSpan.FromSeconds(15))
				{
					Application.DoEvents();
					Thread.Sleep(100);
					frames = Directory.GetFiles(dir, "*.JPG", SearchOption.AllDirectories);
				}
				Thread.Sleep(500);
				batches = Children("RawMovieBatch.exe");
				foreach (int id in batches.Keys)
				{
					Process.GetProcessById(id).Kill();
				}
			});

			AssertStartedWithOwner(launch, "RawMovieTool.exe");
			// Started once, beside the App, with /MAIN and /PATH as its Program reads them.
			string[] args = batches.Values.Single();
			Assert.Equal(new[] { "/MAIN", "/PATH" }, new[] { args[0], args[2] });
			Assert.Single(frames);
			Assert.Equal("clip", Path.GetFileName(Path.GetDirectoryName(frames[0])));
		}
	}
}
