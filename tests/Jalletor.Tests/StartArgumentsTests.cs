using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using Selnevel.Jalletor.App.App;
using Selnevel.Jalletor.App.View;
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

			// The main window run on the folder as DAPProgram.Main hands it over (the tool launches' own run).
			string selected = null;
			string[] listed = null;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				selected = DAPMainWindow.Instance.SelectedFolderNodePath;
				listed = controller.ThumbnailList.Select(i => i.Name).OrderBy(n => n).ToArray();
			});

			Assert.Equal(dir, selected);
			Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, listed);
		}
	}
}
