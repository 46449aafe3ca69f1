using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Selnevel.Jalletor.Jalletor4HDRPQCompositeBatch;
using Xunit;

namespace HDRPQCompositeBatch.Tests
{
	public class ProgramTests
	{
		/// <summary>
		/// The App's command line: /MAIN n /PATH "script". With auto-close saved, the tool exits by
		/// itself once all groups are composited.
		/// </summary>
		[Fact]
		public void Main_RunsTheScript_AndWritesOneCompositePerGroup()
		{
			using (var images = new TestImages())
			{
				images.MakeFrames(8, 6);
				var script = images.MakeScript(("g1.jpg", TestImages.Bracket), ("g2.png", TestImages.Bracket), ("g3.tif", TestImages.Bracket));
				var dataHome = Path.Combine(images.Dir, "data");
				var settingsDir = Directory.CreateDirectory(Path.Combine(dataHome, "Selnevel", "Jalletor4")).FullName;
				using (var writer = new StreamWriter(Path.Combine(settingsDir, UserSettingsData.FileName)))
				{
					new XmlSerializer(typeof(UserSettingsData)).Serialize(writer, new UserSettingsData { CloseDialog = true });
				}

				var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HDRPQCompositeBatch.exe") + "\" /MAIN 0 /PATH \"" + script + "\"") { UseShellExecute = false };
				info.EnvironmentVariables["XDG_DATA_HOME"] = dataHome;
				using (var process = Process.Start(info))
				{
					Assert.True(process.WaitForExit(60000));
				}

				foreach (var name in new[] { "g1.jpg", "g2.png", "g3.tif" })
				{
					using (var composite = new Bitmap(images.Out(name)))
					{
						// A merge of the 40/128/220 frames: between the darkest and the brightest.
						var grey = composite.GetPixel(4, 3).G;
						Assert.InRange(grey, 41, 219);
						Assert.Equal(new Size(8, 6), composite.Size);
					}
				}
			}
		}
	}
}
