/*
 * Runs DAPSaveBatchProgressForm on small generated batches and checks its counts, log, closing and
 * settings. Each test shows the form and pumps messages with Ui.PumpUntil until a private field or
 * state changes. A true closeByCancelButton is taken as the sign that the run has finished.
 * Ui.Field and Ui.Call reach private controls and methods. Tests that change AutoCloseWhenNoError
 * or ErrorLogVisible first read the stored value and restore it in finally, because these settings
 * outlive a single test.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.SaveBatch;
using Xunit;
using Strings = DAPStrings.Properties.Resources;

namespace SaveBatch.Tests
{
	/// <summary>DAPSaveBatchProgressForm running a batch script in this process.</summary>
	public class ProgressFormTests
	{
		private static DAPSaveBatchMainForm NewMainForm()
		{
			// A fresh GUID gives each main form its own name, so no two tests share one.
			return new DAPSaveBatchMainForm("SaveBatchTest-" + Guid.NewGuid().ToString("N"), new Font("DejaVu Sans", 9f));
		}

		[Fact]
		public void AMissingSourceIsCountedAsAnErrorAndWrittenToTheLog()
		{
			bool autoClose = SaveBatchSettings.Get("AutoCloseWhenNoError");
			// Auto-close is on here so the test can show that an error keeps the form open anyway.
			SaveBatchSettings.Set("AutoCloseWhenNoError", true);
			try
			{
				using (TestBatch batch = new TestBatch())
				using (DAPSaveBatchMainForm main = NewMainForm())
				{
					string missing = Path.Combine(batch.Folder, "missing.png");
					// One real image and one path that was never created, so the run should count
					// one success and one error.
					batch.WriteScript(batch.MakeImage("good.png", 20, 20), missing);
					DAPSaveBatchProgressForm form = new DAPSaveBatchProgressForm(main, batch.StartMessage());
					string started = null, ended = null;
					form.NotifyBatchStarted += p => started = p;
					form.NotifyBatchEnded += p => ended = p;
					form.Show();

					// With an error the form stays open even though auto-close is on.
					Assert.True(Ui.PumpUntil(() => Ui.Field<bool>(form, "closeByCancelButton")));
					Assert.False(form.IsDisposed);
					Assert.Equal(batch.ScriptPath, started);
					Assert.Equal("1", Ui.Field<Label>(form, "labelSuccessCount").Text);
					Assert.Equal("1", Ui.Field<Label>(form, "labelErrorCount").Text);
					string log = Ui.Field<TextBox>(form, "textBoxErrorDetail").Text;
					// The log entry pairs the source with its target, and the target takes the
					// .jpg extension.
					Assert.Contains("missing.png ---> missing.jpg", log);
					Assert.Contains(Strings.LOCAL1054, log);
					// The failed file does not stop the run: the good image is still converted.
					Assert.True(File.Exists(Path.Combine(batch.OutputFolder, "good.jpg")));
					Assert.Equal(Strings.LOCAL0015, Ui.Field<Button>(form, "buttonCancel").Text);

					// Once finished, the cancel button closes the form and the end is reported.
					Ui.Field<Button>(form, "buttonCancel").PerformClick();
					// Clicking the button after the run has finished closes and disposes the form,
					// and only then is NotifyBatchEnded expected.
					Assert.True(Ui.PumpUntil(() => form.IsDisposed));
					Assert.Equal(batch.ScriptPath, ended);
				}
			}
			finally
			{
				SaveBatchSettings.Set("AutoCloseWhenNoError", autoClose);
			}
		}

		[Fact]
		public void EveryConvertedFileIsHandedToTheTransferApplication()
		{
			bool autoClose = SaveBatchSettings.Get("AutoCloseWhenNoError");
			// Auto-close is off so the form stays open and can be checked and closed by hand.
			SaveBatchSettings.Set("AutoCloseWhenNoError", false);
			try
			{
				using (TestBatch batch = new TestBatch())
				using (DAPSaveBatchMainForm main = NewMainForm())
				{
					string[] sources = new string[6];
					for (int i = 0; i < sources.Length; i++)
					{
						sources[i] = batch.MakeImage("t" + i + ".png", 20, 20);
					}
					batch.WriteScript(sources);
					string received = Path.Combine(batch.Folder, "received.txt");
					string transferApp = Path.Combine(batch.Folder, "transfer.sh");
					// Each launch of the script appends its first argument as a line of
					// received.txt, so the file holds one line per file handed over.
					File.WriteAllText(transferApp, "#!/bin/sh\necho \"$1\" >> '" + received + "'\n");
					// The script must be executable before the form can launch it. WaitForExit
					// keeps chmod from racing the run.
					Process.Start("chmod", "+x " + transferApp).WaitForExit();
					DSFBatchDataObject message = batch.StartMessage();
					message.TransferAppPath = transferApp;
					DAPSaveBatchProgressForm form = new DAPSaveBatchProgressForm(main, message);
					form.Show();

					// The run ends while its progress reports still wait for the window.
					Assert.True(Ui.PumpUntil(() => Ui.Field<Thread>(Ui.Field<DSFBatchProcess>(form, "batchProcess"), "thread") != null));
					Ui.Field<Thread>(Ui.Field<DSFBatchProcess>(form, "batchProcess"), "thread").Join();
					Assert.True(Ui.PumpUntil(() => Ui.Field<bool>(form, "closeByCancelButton")));

					// t0.png is expected as OutputFolder/t0.jpg, and so on. Because the names t0
					// to t5 sort in order, this array is already sorted.
					string[] expected = Array.ConvertAll(sources, s => Path.Combine(batch.OutputFolder, Path.GetFileNameWithoutExtension(s) + ".jpg"));
					Ui.PumpUntil(() => File.Exists(received) && File.ReadAllLines(received).Length >= expected.Length, 10000);
					string[] lines = File.Exists(received) ? File.ReadAllLines(received) : new string[0];
					// Sorted because the transfer launches may append their lines in any order.
					Array.Sort(lines);
					Assert.Equal(expected, lines);
					form.Close();
					Assert.True(Ui.PumpUntil(() => form.IsDisposed));
				}
			}
			finally
			{
				SaveBatchSettings.Set("AutoCloseWhenNoError", autoClose);
			}
		}

		[Fact]
		public void TheAutoCloseSettingIsKeptAndClosesARunWithoutErrors()
		{
			bool autoClose = SaveBatchSettings.Get("AutoCloseWhenNoError");
			SaveBatchSettings.Set("AutoCloseWhenNoError", false);
			try
			{
				using (TestBatch batch = new TestBatch())
				using (DAPSaveBatchMainForm main = NewMainForm())
				{
					batch.WriteScript(batch.MakeImage("one.png", 20, 20));

					// Checking the box in one window saves the setting.
					DAPSaveBatchProgressForm first = new DAPSaveBatchProgressForm(main, batch.StartMessage());
					first.Show();
					Assert.True(Ui.PumpUntil(() => Ui.Field<bool>(first, "closeByCancelButton")));
					// The box starts unchecked because the setting was stored as false above.
					Assert.False(Ui.Field<CheckBox>(first, "checkBoxAutoCloseWhenNoError").Checked);
					Ui.Field<CheckBox>(first, "checkBoxAutoCloseWhenNoError").Checked = true;
					first.Close();
					Assert.True(Ui.PumpUntil(() => first.IsDisposed));

					// The next window reloads it and closes by itself after a clean run.
					SaveBatchSettings.Reload();
					Assert.True(SaveBatchSettings.Get("AutoCloseWhenNoError"));
					DAPSaveBatchProgressForm second = new DAPSaveBatchProgressForm(main, batch.StartMessage());
					bool completed = false;
					second.NotifyBatchProcessCompleted += f => completed = true;
					second.Show();
					Assert.True(Ui.Field<CheckBox>(second, "checkBoxAutoCloseWhenNoError").Checked);
					Assert.True(Ui.PumpUntil(() => completed));
					// The form disposed itself after a clean run, and no Close call was made.
					Assert.True(second.IsDisposed);
				}
			}
			finally
			{
				SaveBatchSettings.Set("AutoCloseWhenNoError", autoClose);
			}
		}

		[Fact]
		public void ClosingBeforeTheEndCancelsTheRunAndThenCloses()
		{
			using (TestBatch batch = new TestBatch())
			using (DAPSaveBatchMainForm main = NewMainForm())
			{
				// Forty 400×400 images make the run long enough that the Close call arrives before
				// it ends.
				string[] sources = new string[40];
				for (int i = 0; i < sources.Length; i++)
				{
					sources[i] = batch.MakeImage("s" + i + ".png", 400, 400);
				}
				batch.WriteScript(sources);
				DAPSaveBatchProgressForm form = new DAPSaveBatchProgressForm(main, batch.StartMessage());
				form.Show();
				// Close comes right after Show, while the batch is still running.
				form.Close();

				// The close is refused while running; the run is cancelled, then the form closes.
				Assert.True(Ui.PumpUntil(() => form.IsDisposed));
				// A cancel before the first file is written can leave no output folder, which
				// counts as zero files.
				int written = Directory.Exists(batch.OutputFolder) ? Directory.GetFiles(batch.OutputFolder).Length : 0;
				Assert.True(written < sources.Length);
			}
		}

		[Fact]
		public void OverallProgressIsOneBasedClampedAndWeightedByTheCurrentFile()
		{
			using (TestBatch batch = new TestBatch())
			using (DAPSaveBatchMainForm main = NewMainForm())
			{
				// An empty script is enough, because this form is never shown and only SetProgress
				// is called on it.
				batch.WriteScript();
				using (DAPSaveBatchProgressForm form = new DAPSaveBatchProgressForm(main, batch.StartMessage()))
				{
					// The arguments are a zero-based index 1 of 4 with the current file at 50%.
					// The label shows 2 / 4, and the bar shows (1 + 0.5) / 4 = 37.5%, truncated to
					// 37.
					Ui.Call(form, "SetProgress", 1u, 4u, 50u);
					Assert.Equal("2 / 4", Ui.Field<Label>(form, "labelOverall").Text);
					Assert.Equal(37, Ui.Field<ProgressBar>(form, "progressBarOverall").Value);
					Assert.Equal(Strings.LOCAL0001 + " - [ 2 / 4 ]", form.Text);

					// Index 4 would show 5 / 4, but it is held at the total, and the bar reaches
					// 100.
					Ui.Call(form, "SetProgress", 4u, 4u, 100u);
					Assert.Equal("4 / 4", Ui.Field<Label>(form, "labelOverall").Text);
					Assert.Equal(100, Ui.Field<ProgressBar>(form, "progressBarOverall").Value);
				}
			}
		}

		[Fact]
		public void TheErrorLogButtonTogglesTheLogAndSavesItsState()
		{
			bool visible = SaveBatchSettings.Get("ErrorLogVisible");
			bool autoClose = SaveBatchSettings.Get("AutoCloseWhenNoError");
			SaveBatchSettings.Set("AutoCloseWhenNoError", false);
			try
			{
				using (TestBatch batch = new TestBatch())
				using (DAPSaveBatchMainForm main = NewMainForm())
				{
					batch.WriteScript(batch.MakeImage("one.png", 20, 20));
					DAPSaveBatchProgressForm form = new DAPSaveBatchProgressForm(main, batch.StartMessage());
					form.Show();
					Assert.True(Ui.PumpUntil(() => Ui.Field<bool>(form, "closeByCancelButton")));
					Button toggle = Ui.Field<Button>(form, "buttonShowHideErrorDetail");
					// This is the height with the log hidden, which is the starting state once
					// auto-close is off and the run is clean.
					int hiddenHeight = form.Height;

					toggle.PerformClick();
					// Showing the log makes the form taller and saves ErrorLogVisible as true
					// straight away.
					Assert.True(form.Height > hiddenHeight);
					Assert.Equal(Strings.LOCAL0495, toggle.Text);
					Assert.True(SaveBatchSettings.Get("ErrorLogVisible"));

					toggle.PerformClick();
					// Hiding the log returns the form to exactly the earlier height.
					Assert.Equal(hiddenHeight, form.Height);
					Assert.Equal(Strings.LOCAL0494, toggle.Text);
					Assert.False(SaveBatchSettings.Get("ErrorLogVisible"));
					form.Close();
					Ui.PumpUntil(() => form.IsDisposed);
				}
			}
			finally
			{
				// Both settings are restored, because the toggles above wrote ErrorLogVisible to
				// the store.
				SaveBatchSettings.Set("ErrorLogVisible", visible);
				SaveBatchSettings.Set("AutoCloseWhenNoError", autoClose);
			}
		}
	}
}
