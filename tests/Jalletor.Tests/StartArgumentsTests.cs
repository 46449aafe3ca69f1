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
using Selnevel.Jalletor.App.View.Layout;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The start's arguments: which files DAPProgram accepts (its own checks), and a folder handed to the
	/// main window as DAPProgram hands it becoming the thumbnail list.
	/// </summary>
	[Collection("Settings")]
	public class StartArgumentsTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "start-args-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private string MakeFile(string name)
		{
			string path = Path.Combine(dir, name);
			using (var bitmap = new Bitmap(16, 12))
			{
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			return path;
		}

		private static bool CallProgram(string method, string path)
		{
			MethodInfo check = typeof(DAPProgram).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static);
			return (bool)check.Invoke(null, new object[] { path });
		}

		[Fact]
		public void OnlyExistingFilesOfTheListedTypesAreTakenFromTheCommandLine()
		{
			string jpg = MakeFile("a.jpg");
			string upper = MakeFile("B.JPEG");
			string text = MakeFile("notes.txt");
			string noExtension = MakeFile("raw");

			foreach (string check in new[] { "CheckFilePath", "CheckFilePathEx" })
			{
				// The extension is compared upper-cased, so both spellings pass.
				Assert.True(CallProgram(check, jpg));
				Assert.True(CallProgram(check, upper));
				Assert.False(CallProgram(check, text));
				Assert.False(CallProgram(check, noExtension));
				Assert.False(CallProgram(check, Path.Combine(dir, "missing.jpg")));
			}

			// Dropped files on a network share are refused as well (CheckFilePathEx).
			Assert.True(CallProgram("IsNetworkPath", @"\\server\share\a.jpg"));
			Assert.False(CallProgram("IsNetworkPath", jpg));
		}

		[Fact]
		public void FolderPassedAtStartBecomesTheThumbnailList()
		{
			MakeFile("b.jpg");
			MakeFile("a.jpg");
			MakeFile("c.jpg");
			File.WriteAllText(Path.Combine(dir, "notes.txt"), "not an image");

			// As DAPProgram.Main prepares the settings and hands over an existing folder, then runs the window.
			typeof(DAPProgram).GetProperty("XmlSettings").GetSetMethod(true).Invoke(null, new object[] { DAPXmlSettings.Load() });
			if (Settings.Default.SettingDlgImageBGColor == -1)
			{
				Settings.Default.SettingDlgImageBGColor = 2;
			}
			DAPMainWindow window = DAPMainWindow.Instance;
			window.ReceivePath = dir;
			var controller = (DAPController)typeof(DAPMainWindow).BaseType.GetField("mainController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
			// The list is final once the sort/filter panel has applied its filter (it then lets the
			// thumbnails draw); the window is then closed without the end-of-run save.
			string selected = null;
			string[] listed = null;
			Stopwatch wait = Stopwatch.StartNew();
			var poll = new System.Windows.Forms.Timer { Interval = 200 };
			poll.Tick += (sender, e) =>
			{
				if (listed == null && DAPLayoutManager.Instance.IsMountDraw)
				{
					wait.Restart();
					selected = window.SelectedFolderNodePath;
					listed = new string[0];
				}
				else if ((listed != null && wait.Elapsed > TimeSpan.FromSeconds(1)) || wait.Elapsed > TimeSpan.FromSeconds(60))
				{
					poll.Stop();
					listed = controller.ThumbnailList.Select(i => i.Name).OrderBy(n => n).ToArray();
					window.AbnormalTerminate();
				}
			};
			poll.Start();
			// Main's own handler for the UI thread's exceptions goes in first, as Main does.
			var onThreadException = (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), typeof(DAPProgram).GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static));
			Application.ThreadException += onThreadException;
			try
			{
				Application.Run(window);
			}
			finally
			{
				Application.ThreadException -= onThreadException;
			}

			Assert.Equal(dir, selected);
			Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, listed);
		}
	}
}
