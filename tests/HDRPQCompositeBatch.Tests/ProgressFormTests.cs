/*
 * Drives the batch progress form on the test thread, using frames and scripts made by TestImages,
 * and reads the form's private controls by reflection to check the error count, the overall
 * counter, the error log and which outputs were written. Run shows the form, optionally acts on it
 * at once, then pumps messages until the form is disposed or its button reads the end text, so the
 * batch has stopped before a test checks anything. Each test gets its own data folder through
 * XDG_DATA_HOME.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Jalletor4HDRPQCompositeBatch;
using Xunit;
using R = DAPStrings.Properties.Resources;

namespace HDRPQCompositeBatch.Tests
{
	/// <summary>
	/// The progress form as Main runs it, driven on the test thread.
	/// </summary>
	public class ProgressFormTests : IDisposable
	{
		private readonly TestImages images = new TestImages();

		public ProgressFormTests()
		{
			// Each test starts from default user settings, kept away from the real data folder.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(images.Dir, "data"));
			File.Delete(SettingsPath);
		}

		public void Dispose()
		{
			images.Dispose();
		}

		private static string SettingsPath => Path.Combine(DSFUtility.GetJALLETOR4DataFolderPath(), UserSettingsData.FileName);

		private static T Get<T>(Form form, string name)
		{
			// A wrong field name makes GetField return null and this line throw; a wrong T throws
			// an InvalidCastException.
			return (T)typeof(Jalletor4HDRPQCompositeBatchProgressForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>Shows the form, runs <paramref name="afterShow"/>, and pumps messages until the button reads Close.</summary>
		private static Jalletor4HDRPQCompositeBatchProgressForm Run(string scriptPath, Action<Form> afterShow = null)
		{
			var form = new Jalletor4HDRPQCompositeBatchProgressForm(scriptPath);
			form.Show();
			// The action runs straight after Show, before any messages are pumped.
			afterShow?.Invoke(form);
			// IsDisposed is tested first so a form that closed itself ends the wait without its
			// button being read.
			WaitUntil(() => form.IsDisposed || Get<Button>(form, "buttonCancel").Text == R.LOCAL0015);
			return form;
		}

		private static void WaitUntil(Func<bool> done)
		{
			// After 60 s the loop just stops; WaitUntil does not fail, and the asserts that follow
			// report the problem.
			var until = DateTime.Now.AddSeconds(60);
			while (!done() && DateTime.Now < until)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
			// One last pump handles messages posted just as the condition became true.
			Application.DoEvents();
		}

		[Fact]
		public void GroupWithMissingFile_IsCountedAndLogged_WhileTheOtherGroupsAreComposited()
		{
			images.MakeFrames(8, 6);
			// The middle group names missing.png, which MakeFrames never writes.
			var script = images.MakeScript(("g1.png", TestImages.Bracket), ("g2.png", new[] { "under.png", "missing.png", "over.png" }), ("g3.jpg", TestImages.Bracket));

			var form = Run(script);

			Assert.Equal("1", Get<Label>(form, "labelErrorCount").Text);
			// The failed group still counts, so the counter reaches all three groups.
			Assert.Equal("3 / 3", Get<Label>(form, "labelOverall").Text);
			var log = Get<TextBox>(form, "textBoxErrorDetail").Text;
			Assert.Contains("missing.png ---> g2.png", log);
			Assert.Contains(R.LOCAL1054, log);
			Assert.True(File.Exists(images.Out("g1.png")));
			Assert.False(File.Exists(images.Out("g2.png")));
			Assert.True(File.Exists(images.Out("g3.jpg")));
			form.Close();
		}

		[Fact]
		public void ScriptThatCannotBeOpened_IsReportedAndTheButtonClosesTheForm()
		{
			var form = Run(Path.Combine(images.Dir, "none.bin"));

			Assert.Equal("1", Get<Label>(form, "labelErrorCount").Text);
			Assert.Contains(R.LOCAL1054, Get<TextBox>(form, "textBoxErrorDetail").Text);
			Get<Button>(form, "buttonCancel").PerformClick();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void CancelButton_StopsTheBatchWithoutAnError_ThenClosesTheForm()
		{
			// Large frames keep each group busy long enough for the cancel to land before the last
			// group is written.
			images.MakeFrames(1600, 1200);
			var script = images.MakeScript(("g1.png", TestImages.Bracket), ("g2.png", TestImages.Bracket), ("g3.png", TestImages.Bracket));

			var form = Run(script, f => Get<Button>(f, "buttonCancel").PerformClick());

			Assert.False(form.IsDisposed);
			Assert.Equal("0", Get<Label>(form, "labelErrorCount").Text);
			Assert.False(File.Exists(images.Out("g3.png")));
			// After a cancel the button has turned into the close button, so a second click
			// disposes the form.
			Get<Button>(form, "buttonCancel").PerformClick();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void ClosingWhileRunning_OnlyCancels_AndTheFormStaysUntilTheBatchEnds()
		{
			images.MakeFrames(1600, 1200);
			var script = images.MakeScript(("g1.png", TestImages.Bracket), ("g2.png", TestImages.Bracket), ("g3.png", TestImages.Bracket));

			var form = Run(script, f =>
			{
				// Closing while the batch runs only cancels it; the form is still alive right
				// after.
				f.Close();
				Assert.False(f.IsDisposed);
			});

			Assert.False(form.IsDisposed);
			Assert.False(File.Exists(images.Out("g3.png")));
			form.Close();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void AutoCloseChoice_IsSavedOnClose_AndClosesTheNextRunThatEndsWithoutErrors()
		{
			images.MakeFrames(8, 6);
			var script = images.MakeScript(("g1.png", TestImages.Bracket));
			var first = Run(script);
			// Checking the box and closing saves the choice, so the next error-free run closes
			// itself, and Run's IsDisposed test ends that wait.
			Get<CheckBox>(first, "checkBoxAutoCloseWhenNoError").Checked = true;
			first.Close();

			var second = Run(script);

			Assert.True(second.IsDisposed);
		}
	}
}
