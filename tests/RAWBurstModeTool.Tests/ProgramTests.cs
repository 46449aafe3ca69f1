using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace RAWBurstModeTool.Tests
{
	/// <summary>Program.Main, run as the App runs the tool.</summary>
	public class ProgramTests
	{
		[Fact]
		public void AnOwnerHandleThatIsNotANumberEndsTheToolBeforeAnyWindow()
		{
			using (Burst burst = new Burst())
			{
				// The tool next to the test assembly (CodeBase: where it was built, not a shadow copy).
				string tool = Path.Combine(Path.GetDirectoryName(new Uri(typeof(MainController).Assembly.CodeBase).LocalPath), "RAWBurstModeTool.exe");
				ProcessStartInfo start = new ProcessStartInfo("mono")
				{
					Arguments = "\"" + tool + "\" /MAIN 1 /OWNERWND owner /PATH \"" + burst.ScriptPath + "\"",
					UseShellExecute = false,
					RedirectStandardError = true,
					RedirectStandardOutput = true,
				};
				using (Process process = Process.Start(start))
				{
					string errors = process.StandardError.ReadToEnd() + process.StandardOutput.ReadToEnd();
					Assert.True(process.WaitForExit(30000));
					Assert.NotEqual(0, process.ExitCode);
					Assert.True(errors.Contains("FormatException"), errors);
				}
			}
		}
	}
}
