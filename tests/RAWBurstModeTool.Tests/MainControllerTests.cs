using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Jalletor.Tests;
using Selnevel.Jalletor.Dsf;
using Xunit;
using Strings = DAPStrings.Properties.Resources;

namespace RAWBurstModeTool.Tests
{
	/// <summary>The tool's window (MainController) on a burst made by the test, as Program.Main opens it.</summary>
	public class MainControllerTests
	{
		static MainControllerTests()
		{
			// The window's size and zoom are kept in the per-user data folder: keep the tests' apart.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "rbm-tests-data"));
		}

		private static MainController Open(DSF dsf, string scriptPath)
		{
			MainController form = new MainController(dsf, scriptPath);
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static DSF NewDsf()
		{
			DSF dsf = new DSF();
			Assert.Equal(0u, dsf.Initialize());
			return dsf;
		}

		private static string Counter(MainController form)
		{
			return Ui.Field<Label>(form, "labelCurrentImage").Text;
		}

		private static void Click(MainController form, string button)
		{
			Ui.Field<Button>(form, button).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Closes the tool after a change, answering No to writing it back to the script.</summary>
		private static void CloseWithoutKeeping(MainController form)
		{
			using (Ui.Answer("No"))
			{
				form.Close();
			}
		}

		/// <summary>The colour of what the preview box shows at dx pixels right of its centre.</summary>
		private static Color PreviewCentre(MainController form, int dx = 0)
		{
			DSAImageView view = Ui.Field<DSAImageView>(form, "pictureBoxPreviewImage");
			using (Bitmap shown = new Bitmap(view.Width, view.Height))
			{
				view.DrawToBitmap(shown, new Rectangle(Point.Empty, view.Size));
				return shown.GetPixel(view.Width / 2 + dx, view.Height / 2);
			}
		}

		private static void AssertSameColor(Color expected, Color actual)
		{
			Assert.Equal(expected.ToArgb(), actual.ToArgb());
		}

		[Fact]
		public void OpensTheBurstTheScriptNamesOnItsFirstFrame()
		{
			using (Burst burst = new Burst())
			using (MainController form = Open(NewDsf(), burst.ScriptPath))
			{
				Assert.True(Ui.PumpUntil(() => Counter(form) == "1/4"));
				Assert.Equal(burst.FirstFramePath + " [40 x 30]", form.Text);
				Assert.True(Ui.Field<Button>(form, "buttonSaveMultiImage").Enabled);
				AssertSameColor(Burst.Colors[0], PreviewCentre(form));
				form.Close();
			}
		}

		[Fact]
		public void NextAndPreviousStepThroughTheFramesAndStopAtTheEnds()
		{
			using (Burst burst = new Burst())
			using (MainController form = Open(NewDsf(), burst.ScriptPath))
			{
				Assert.True(Ui.PumpUntil(() => Counter(form) == "1/4"));
				for (int frame = 2; frame <= 4; frame++)
				{
					Click(form, "buttonJumpNext");
					Assert.Equal(frame + "/4", Counter(form));
					AssertSameColor(Burst.Colors[frame - 1], PreviewCentre(form));
				}
				Assert.False(Ui.Field<Button>(form, "buttonJumpNext").Enabled);

				Click(form, "buttonJumpPrev");
				Assert.Equal("3/4", Counter(form));
				AssertSameColor(Burst.Colors[2], PreviewCentre(form));
				Assert.True(Ui.Field<Button>(form, "buttonJumpNext").Enabled);
				form.Close();
			}
		}

		[Fact]
		public void ChoosingAZoomShowsTheFrameMagnifiedAroundItsCentreAndFitGoesBack()
		{
			// Frames larger than the preview, with a 100-pixel square at the centre.
			using (Burst burst = new Burst(width: 1600, height: 1200, mark: 100))
			using (MainController form = Open(NewDsf(), burst.ScriptPath))
			{
				Assert.True(Ui.PumpUntil(() => Counter(form) == "1/4"));
				// Fitted, the square is a few dozen pixels wide: 60 pixels right of the centre is the frame.
				AssertSameColor(Color.Green, PreviewCentre(form));
				AssertSameColor(Burst.Colors[0], PreviewCentre(form, 60));
				Assert.False(Ui.Field<HScrollBar>(form, "hScrollBar").Enabled);

				ComboBox zoom = Ui.Field<ComboBox>(form, "comboBoxChangeScale");
				zoom.SelectedIndex = 1;
				typeof(MainController).GetMethod("comboBoxChangeScale_SelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(form, new object[] { zoom, EventArgs.Empty });
				Application.DoEvents();
				// At 200 % the square is 200 pixels wide around the centre, and the frame scrolls.
				Assert.Equal(Strings.LOCAL1006, zoom.Text);
				AssertSameColor(Color.Green, PreviewCentre(form, 60));
				AssertSameColor(Burst.Colors[0], PreviewCentre(form, 120));
				Assert.True(Ui.Field<HScrollBar>(form, "hScrollBar").Enabled);

				Click(form, "buttonJumpNext");
				AssertSameColor(Color.Green, PreviewCentre(form, 60));
				AssertSameColor(Burst.Colors[1], PreviewCentre(form, 120));

				// The fit button (a check box, which has no PerformClick) is clicked through its handler.
				typeof(MainController).GetMethod("buttonChangeScale_Click", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(form, new object[] { Ui.Field<CheckBox>(form, "buttonChangeScale"), EventArgs.Empty });
				Application.DoEvents();
				AssertSameColor(Burst.Colors[1], PreviewCentre(form, 60));
				Assert.False(Ui.Field<HScrollBar>(form, "hScrollBar").Enabled);
				form.Close();
			}
		}

		[Fact]
		public void SavingTheRangeSeparatelyWritesEachChosenFrame()
		{
			using (Burst burst = new Burst())
			using (MainController form = Open(NewDsf(), burst.ScriptPath))
			{
				Assert.True(Ui.PumpUntil(() => Counter(form) == "1/4"));
				// Frames 2 and 3 are chosen as the range.
				Click(form, "buttonJumpNext");
				Click(form, "buttonSetRangeStart");
				Click(form, "buttonJumpNext");
				Click(form, "buttonSetRangeEnd");

				using (Ui.MessageBoxAnswer answer = Ui.Answer("OK"))
				{
					Click(form, "buttonSaveMultiImage");
					Assert.Equal(new[] { Strings.LOCAL1785 }, answer.Texts);
				}
				string second = Path.Combine(burst.Folder, "shot1_2.CR3");
				string third = Path.Combine(burst.Folder, "shot1_3.CR3");
				Assert.True(Ui.PumpUntil(() => form.Enabled && File.Exists(third)));
				AssertSameColor(Burst.Colors[1], Burst.PageColors(second).Single());
				AssertSameColor(Burst.Colors[2], Burst.PageColors(third).Single());
				Assert.False(File.Exists(Path.Combine(burst.Folder, "shot1_1.CR3")));
				Assert.False(File.Exists(Path.Combine(burst.Folder, "shot1_4.CR3")));

				// Saving again finds the files there: the save stops with a warning and nothing is overwritten.
				DateTime written = File.GetLastWriteTimeUtc(second);
				using (Ui.MessageBoxAnswer answers = Ui.Answer("OK", "OK"))
				{
					Click(form, "buttonSaveMultiImage");
					Assert.True(Ui.PumpUntil(() => answers.Texts.Count == 2 && form.Enabled));
					Assert.Equal(Strings.LOCAL0707, answers.Texts[1]);
				}
				Assert.Equal(written, File.GetLastWriteTimeUtc(second));
				CloseWithoutKeeping(form);
			}
		}

		[Fact]
		public void ASaveOverTheModalWindowMarkedActiveLeavesNoProgressWindowOpen()
		{
			using (Burst burst = new Burst())
			using (MainController form = new MainController(NewDsf(), burst.ScriptPath))
			{
				// As under a window manager: the window runs modally, as Program shows it, and is the active
				// window (the root window's _NET_ACTIVE_WINDOW). A progress window still open after 10 s is hidden.
				bool hung = false;
				var watchdog = new Timer { Interval = 10000 };
				watchdog.Tick += (sender, e) => Application.OpenForms.OfType<ProgressDialog>().ToList().ForEach(dialog => { hung = true; dialog.Hide(); });
				form.Shown += (sender, e) =>
				{
					Ui.PumpUntil(() => Counter(form) == "1/4");
					WindowManager.SetActiveWindow(form.Handle);
					watchdog.Start();
					using (Ui.Answer("OK"))
					{
						Click(form, "buttonSaveMultiImage");
					}
					watchdog.Dispose();
					WindowManager.SetActiveWindow(IntPtr.Zero);
					form.Close();
				};
				form.ShowDialog();

				Assert.False(hung);
				Assert.True(File.Exists(Path.Combine(burst.Folder, "shot1_4.CR3")));
			}
		}

		[Fact]
		public void TheProgressWindowClosedByACompletedSaveReportsNoCancel()
		{
			// A save's completion sets Percent to 100 (process_NotifyBatchCompleted), which ends the window.
			using (ProgressDialog progress = new ProgressDialog())
			{
				bool cancelled = false;
				progress.Cancelled += dialog => cancelled = true;
				progress.Shown += (sender, e) => progress.Percent = 100;
				progress.ShowDialog();

				Assert.False(cancelled);
			}
		}

		[Fact]
		public void SavingTheShownFrameOrTheRangeWritesTheNameChosenInTheDialog()
		{
			using (Burst burst = new Burst())
			using (MainController form = Open(NewDsf(), burst.ScriptPath))
			{
				Assert.True(Ui.PumpUntil(() => Counter(form) == "1/4"));
				Click(form, "buttonJumpNext");
				Click(form, "buttonSetRangeStart");
				Click(form, "buttonJumpNext");
				Click(form, "buttonSetRangeEnd");

				// The shown frame alone: the name proposed carries its number; ".CR3" is added to a name without it.
				string single = Path.Combine(burst.Folder, "single");
				using (Ui.SaveDialogAnswer dialog = Ui.SaveAs(single))
				{
					Click(form, "buttonSaveSingleImage");
					Assert.Equal("shot1_3.CR3", dialog.ProposedName);
				}
				Assert.True(Ui.PumpUntil(() => form.Enabled && File.Exists(single + ".CR3")));
				Assert.Equal(new[] { Burst.Colors[2].ToArgb() }, Burst.PageColors(single + ".CR3").Select(c => c.ToArgb()));

				// The range (frames 2 and 3) as one burst. The representative frame (1) lies outside the
				// range: a warning comes first; Cancel saves nothing, OK goes on.
				using (Ui.MessageBoxAnswer warning = Ui.Answer("Cancel"))
				{
					Click(form, "buttonSaveAs");
					Assert.Equal(new[] { Strings.LOCAL1511 }, warning.Texts);
				}
				string range = Path.Combine(burst.Folder, "range.CR3");
				using (Ui.MessageBoxAnswer warning = Ui.Answer("OK"))
				using (Ui.SaveDialogAnswer dialog = Ui.SaveAs(range))
				{
					Click(form, "buttonSaveAs");
					Assert.Equal("shot1_2_3.CR3", dialog.ProposedName);
				}
				Assert.True(Ui.PumpUntil(() => form.Enabled && File.Exists(range)));
				Assert.Equal(new[] { Burst.Colors[1].ToArgb(), Burst.Colors[2].ToArgb() }, Burst.PageColors(range).Select(c => c.ToArgb()));
				Assert.Equal(new[] { "range.CR3", "single.CR3" }, Directory.GetFiles(burst.Folder, "*.CR3").Select(Path.GetFileName).OrderBy(n => n));
				CloseWithoutKeeping(form);
			}
		}

		[Fact]
		public void TheRangeButtonsNeverSetAStartAfterTheEndOrAnEndBeforeTheStart()
		{
			using (Burst burst = new Burst())
			using (MainController form = Open(NewDsf(), burst.ScriptPath))
			{
				Assert.True(Ui.PumpUntil(() => Counter(form) == "1/4"));
				Click(form, "buttonJumpNext");
				Click(form, "buttonSetRangeEnd");
				Click(form, "buttonJumpNext");
				// Frame 3 lies after the end (frame 2): it cannot become the start.
				Assert.False(Ui.Field<Button>(form, "buttonSetRangeStart").Enabled);
				Assert.True(Ui.Field<Button>(form, "buttonSetRangeEnd").Enabled);

				Click(form, "buttonSetRangeEnd");
				Click(form, "buttonSetRangeStart");
				Click(form, "buttonJumpPrev");
				// Frame 2 lies before the start (frame 3): it cannot become the end.
				Assert.True(Ui.Field<Button>(form, "buttonSetRangeStart").Enabled);
				Assert.False(Ui.Field<Button>(form, "buttonSetRangeEnd").Enabled);

				// Revert puts the range back as shot (every frame): both ends can be set again.
				Click(form, "buttonRevert");
				Assert.True(Ui.Field<Button>(form, "buttonSetRangeStart").Enabled);
				Assert.True(Ui.Field<Button>(form, "buttonSetRangeEnd").Enabled);
				form.Close();
			}
		}

		[Fact]
		public void ClosingAfterAChangeAsksAndWritesTheChoiceBackToTheScript()
		{
			using (Burst burst = new Burst())
			using (MainController form = Open(NewDsf(), burst.ScriptPath))
			{
				Assert.True(Ui.PumpUntil(() => Counter(form) == "1/4"));
				Click(form, "buttonJumpNext");
				Click(form, "buttonJumpNext");
				Click(form, "buttonSetPickUp");

				// Cancel keeps the window open and the script as the App wrote it.
				using (Ui.MessageBoxAnswer cancel = Ui.Answer("Cancel"))
				{
					form.Close();
					Assert.Equal(new[] { Strings.LOCAL1439 }, cancel.Texts);
				}
				Assert.True(form.Visible);
				Assert.Null(XDocument.Load(burst.ScriptPath).Root.Element("RawBurstMode"));

				using (Ui.MessageBoxAnswer yes = Ui.Answer("Yes"))
				{
					form.Close();
					Assert.Single(yes.Texts);
				}
				XElement info = XDocument.Load(burst.ScriptPath).Root.Element("RawBurstMode");
				Assert.Equal("2", (string)info.Attribute("currentIndex"));
				Assert.Equal("0", (string)info.Attribute("startIndex"));
				Assert.Equal("3", (string)info.Attribute("endIndex"));
				Assert.Equal(burst.Folder, (string)XDocument.Load(burst.ScriptPath).Root.Element("SaveOutputFolder"));
			}
		}

		[Fact]
		public void AScriptThatDoesNotExistOpensNoFrameAndWritesNoScript()
		{
			using (Burst burst = new Burst(writeScript: false))
			using (MainController form = Open(NewDsf(), burst.ScriptPath))
			{
				Application.DoEvents();
				// The list comes back empty: the controls are enabled but no process is made.
				Assert.True(Ui.PumpUntil(() => Ui.Field<Button>(form, "buttonSaveAs").Enabled));
				Assert.Equal("0/0", Counter(form));
				Assert.Null(Ui.Field<DSAImageView>(form, "pictureBoxPreviewImage").Process);
				Click(form, "buttonJumpNext");
				Assert.Equal("0/0", Counter(form));

				form.Close();
				Assert.True(form.IsDisposed || !form.Visible);
				Assert.False(File.Exists(burst.ScriptPath));
			}
		}

		[Fact]
		public void ADoubleClickOnThePreviewWithNoFrameOpenedChangesNoZoom()
		{
			using (Burst burst = new Burst(writeScript: false))
			using (MainController form = Open(NewDsf(), burst.ScriptPath))
			{
				Assert.True(Ui.PumpUntil(() => Ui.Field<Button>(form, "buttonSaveAs").Enabled));
				DSAImageView view = Ui.Field<DSAImageView>(form, "pictureBoxPreviewImage");
				Assert.Null(view.Process);

				// With no frame to zoom into, the double click (the script's single-click switching is off) is ignored.
				MouseEventArgs doubleClick = new MouseEventArgs(MouseButtons.Left, 2, view.Width / 2, view.Height / 2, 0);
				typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { doubleClick });
				Application.DoEvents();
				Assert.False(Ui.Field<HScrollBar>(form, "hScrollBar").Enabled);
				form.Close();
			}
		}
	}
}
