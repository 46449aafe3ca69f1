using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dsf;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The App's launches of the companion programs that this repository lacks (their stand-ins under stubs/,
	/// beside the tests as beside the App), through the App's own events: what each writes back, as the App reads it.
	/// </summary>
	public partial class ToolLaunchTests
	{
		/// <summary>Mono's record of the process's command line, whose first item Application.ExecutablePath reads.</summary>
		[DllImport("__Internal")]
		private static extern int mono_runtime_set_main_args(int argc, string[] argv);

		/// <summary>
		/// RunApp as if the App had been started from its folder: the print and rename launches look for their tool
		/// beside Application.ExecutablePath, which in a test is vstest's host in the SDK's folder; for the run it is
		/// the App's exe beside the tests and the tools.
		/// </summary>
		private static void RunAppFromItsFolder(string folder, Action<Selnevel.Jalletor.App.Controller.DAPController> request)
		{
			string[] args = Environment.GetCommandLineArgs();
			mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Jalletor.exe") });
			try
			{
				RunApp(folder, request);
			}
			finally
			{
				mono_runtime_set_main_args(args.Length, args);
			}
		}

		/// <summary>Every image selected, the first focused; the save dialog's file type set to the index given.</summary>
		private void SelectAllImages(Selnevel.Jalletor.App.Controller.DAPController controller, int fileTypeIndex)
		{
			controller.ThumbnailList.ForEach(i => i.Selected = true);
			controller.FocusThumbnailID = controller.ThumbnailList.First().ThumbnailID;
			DAPLayoutManager.Instance.SaveDlgSettings.FileTypeSelectedIndex = fileTypeIndex;
		}

		[Fact]
		public void ExpCompositeToolWritesTheCompositeAndTheAppReadsItsOutputTypeBack()
		{
			MakeImage("a.jpg", Color.FromArgb(40, 40, 40), ImageFormat.Jpeg);
			MakeImage("b.jpg", Color.FromArgb(120, 120, 120), ImageFormat.Jpeg);
			MakeImage("c.jpg", Color.FromArgb(220, 220, 220), ImageFormat.Jpeg);
			int fileType = -1;

			RunApp(dir, controller =>
			{
				// PSD (index 2), which the tool can't write: it writes a TIFF and says so in the script.
				SelectAllImages(controller, 2);
				controller.EventExecuteExpTool.Request();
				fileType = DAPLayoutManager.Instance.SaveDlgSettings.FileTypeSelectedIndex;
			});

			Assert.Equal(1, fileType);
			using (var composite = new Bitmap(Path.Combine(dir, "a_EXP.tif")))
			{
				Assert.Equal(new Size(48, 32), composite.Size);
			}
		}

		[Fact]
		public void HdrCompositeToolWritesTheCompositeAndTheAppReadsItsOutputTypeBack()
		{
			MakeImage("a.jpg", Color.FromArgb(40, 40, 40), ImageFormat.Jpeg);
			MakeImage("b.jpg", Color.FromArgb(120, 120, 120), ImageFormat.Jpeg);
			MakeImage("c.jpg", Color.FromArgb(220, 220, 220), ImageFormat.Jpeg);
			int fileType = -1;

			RunApp(dir, controller =>
			{
				// 16-bit TIFF (index 2): the tool writes an 8-bit TIFF (index 1) and says so in the script.
				SelectAllImages(controller, 2);
				controller.EventExecuteHDRTool.Request();
				fileType = DAPLayoutManager.Instance.SaveDlgSettings.FileTypeSelectedIndex;
			});

			Assert.Equal(1, fileType);
			Assert.True(File.Exists(Path.Combine(dir, "a_HDR.tif")));
		}

		[Fact]
		public void PrintWritesThePageAndTheAppKeepsThePrintersProfile()
		{
			MakeImage("a.jpg", Color.Red, ImageFormat.Jpeg);
			string pages = Path.Combine(Path.GetTempPath(), "JalletorPrint");
			string[] before = Directory.Exists(pages) ? Directory.GetFiles(pages) : new string[0];
			string missing = Path.Combine(dir, "gone.icc");
			string profile = null;

			RunAppFromItsFolder(dir, controller =>
			{
				SelectAllImages(controller, 0);
				// A profile that is no longer there: the printer answers with its own.
				Settings.Default.SettingDlgPrintProfileFile = missing;
				controller.EventExecutePrint.Request((uint)DPPMWare.JalletorPrintMode.PrintAll);
				profile = Settings.Default.SettingDlgPrintProfileFile;
			});

			Assert.NotEqual(missing, profile);
			Assert.True(File.Exists(profile));
			string page = Directory.GetFiles(pages).Except(before).Single();
			using (var image = new Bitmap(page))
			{
				Assert.Equal(ImageFormat.Png.Guid, image.RawFormat.Guid);
				Assert.Equal(new Size(827, 1169), image.Size);
			}
			File.Delete(page);
		}

		[Fact]
		public void RenameToolRenamesTheSelectedFileAndTheListShowsTheNewName()
		{
			MakeImage("x.jpg", Color.Red, ImageFormat.Jpeg);
			MakeImage("y.jpg", Color.Green, ImageFormat.Jpeg);
			MakeImage("z.jpg", Color.Blue, ImageFormat.Jpeg);
			string[] names = null;
			string folder = Path.GetFileName(dir);
			bool hung = false;

			RunAppFromItsFolder(dir, controller =>
			{
				// The App opens the folder with its first image focused and selected; one image is renamed.
				controller.ThumbnailList.First(i => i.Name == "x.jpg").Selected = false;
				controller.ThumbnailList.First(i => i.Name == "y.jpg").Selected = true;
				controller.FocusThumbnailID = controller.ThumbnailList.First(i => i.Name == "y.jpg").ThumbnailID;
				// As under a window manager (a process of its own) that activates each new modal window, the root's
				// _NET_ACTIVE_WINDOW, but is late for the progress window: the heavy-process dialog is still the active
				// window when the task ends. A progress window still open after 10 s hangs: its loop is ended, the test fails.
				bool done = false;
				var windowManager = new Thread(() =>
				{
					var activated = new List<Form>();
					while (!done)
					{
						try
						{
							Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.IsHandleCreated && !(f is DAPBatchTaskProgressDlg));
							if (form != null && !activated.Contains(form))
							{
								activated.Add(form);
								WindowManager.SetActiveWindow(form.Handle);
							}
						}
						catch (InvalidOperationException)
						{
							// The UI thread changed the open forms meanwhile.
						}
						Thread.Sleep(1);
					}
				});
				windowManager.Start();
				var watchdog = new System.Windows.Forms.Timer { Interval = 10000 };
				watchdog.Tick += (sender, e) => Application.OpenForms.OfType<DAPBatchTaskProgressDlg>().ToList().ForEach(f => { hung = true; f.DialogResult = DialogResult.Cancel; });
				watchdog.Start();
				controller.EventExecuteRenameTool.Request();
				watchdog.Dispose();
				done = true;
				windowManager.Join();
				WindowManager.SetActiveWindow(IntPtr.Zero);
				names = controller.ThumbnailList.Select(i => i.Name).OrderBy(n => n).ToArray();
			});

			Assert.False(hung);
			string[] expected = { folder + "_0001.jpg", "x.jpg", "z.jpg" };
			Assert.Equal(expected, names);
			Assert.Equal(expected, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray());
		}

		[Fact]
		public void FocusStackingBatchWritesTheStackOfTheSelectedImages()
		{
			MakeImage("IMG_0001.jpg", Color.Red, ImageFormat.Jpeg);
			MakeImage("IMG_0002.jpg", Color.Green, ImageFormat.Jpeg);
			string output = Path.Combine(dir, "DC_IMG_0001.JPG");

			RunApp(dir, controller =>
			{
				SelectAllImages(controller, 0);
				// The settings dialog's user executes with the proposed settings.
				var poll = new System.Windows.Forms.Timer { Interval = 100 };
				poll.Tick += (sender, e) =>
				{
					var dialog = Application.OpenForms.OfType<DAPFocusStackingSettingDlg>().FirstOrDefault();
					if (dialog != null)
					{
						poll.Stop();
						dialog.DialogResult = DialogResult.OK;
					}
				};
				poll.Start();
				controller.EventExecuteFocusStackingBatch.Request();
			});

			// Started beside the App, the batch works and ends on its own.
			Stopwatch wait = Stopwatch.StartNew();
			while (!File.Exists(output) && wait.Elapsed < TimeSpan.FromSeconds(15))
			{
				Thread.Sleep(200);
			}
			Thread.Sleep(500);
			using (var stacked = new Bitmap(output))
			{
				Assert.Equal(ImageFormat.Jpeg.Guid, stacked.RawFormat.Guid);
				Assert.Equal(new Size(48, 32), stacked.Size);
			}
		}

		[Fact]
		public void FocusStackingBatchExecuteAsksToStartWithoutSayingTheFreeOutputExists()
		{
			MakeImage("IMG_0001.jpg", Color.Red, ImageFormat.Jpeg);
			MakeImage("IMG_0002.jpg", Color.Green, ImageFormat.Jpeg);
			string question = null;

			RunApp(dir, controller =>
			{
				SelectAllImages(controller, 0);
				// The settings dialog's Execute button is clicked; its question (Mono's message box) is read and answered No.
				bool clicked = false;
				var poll = new System.Windows.Forms.Timer { Interval = 100 };
				poll.Tick += (sender, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
					var dialog = Application.OpenForms.OfType<DAPFocusStackingSettingDlg>().FirstOrDefault();
					if (box != null)
					{
						poll.Stop();
						question = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
						box.DialogResult = DialogResult.No;
					}
					else if (dialog != null && !clicked)
					{
						clicked = true;
						// Out of this tick (Mono holds a timer's ticks while its handler runs).
						dialog.BeginInvoke(new Action(() =>
						{
							((Button)dialog.Controls.Find("executeButton", true).Single()).PerformClick();
							dialog.DialogResult = DialogResult.Cancel;
						}));
					}
				};
				poll.Start();
				controller.EventExecuteFocusStackingBatch.Request();
			});

			Assert.False(File.Exists(Path.Combine(dir, "DC_IMG_0001.JPG")));
			Assert.NotNull(question);
			Assert.DoesNotContain("exists", question);
		}
	}
}
