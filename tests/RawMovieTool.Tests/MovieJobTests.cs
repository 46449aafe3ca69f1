/*
 * Runs the RAW movie tool's jobs end to end through ToolWindow, which starts the tool on a
 * generated six-frame movie with IN 1 and OUT 4. Tests call the tool's private handlers by
 * reflection, then pump messages until the movie state matches. A toolbar click blocks inside the
 * modal dialog it opens, so each test first registers a WhenShown callback that answers message
 * boxes and dialogs from a timer; flags kept in the callback stop a dialog being acted on twice,
 * because the timer keeps ticking. Results are read back from the script the tool rewrites, from
 * the disk and from the window's state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Jalletor4RawMovieTool.View;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.Utility;
using Xunit;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Res = DAPStrings.Properties.Resources;

namespace RawMovieTool.Tests
{
	/// <summary>
	/// The tool's jobs on a movie the App hands over: play and step, click white balance, the
	/// range handed back for saving as stills, the range cut to a new movie, and the names it refuses.
	/// </summary>
	public class MovieJobTests
	{
		private static void StepForward(ToolWindow tool, ulong expectedFrame)
		{
			// Passes a null sender, then waits (10 s by default) until the image's current index
			// equals the expected frame, so each call must name the frame one step ahead.
			tool.Call("moviePlayerPanel_RequestStepForward", null, EventArgs.Empty);
			Assert.True(ToolWindow.PumpUntil(() => tool.Info.currentIndex == expectedFrame), "step to frame " + expectedFrame);
		}

		/// <summary>Marks the current frame as IN (head) or OUT (tail) with the player's buttons.</summary>
		private static void Mark(ToolWindow tool, string button)
		{
			MoviePlayerPanel panel = tool.Get<MoviePlayerPanel>("moviePlayerPanel");
			// Invokes the panel's private handler named after the button, e.g.
			// setAsHeadFrameButton_Click, on whatever frame is current.
			typeof(MoviePlayerPanel).GetMethod(button + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty });
		}

		private static Button Field(Form form, string name)
		{
			return (Button)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		[Fact]
		public void OpensTheScriptsMovie_StepsAndPlaysToItsLastFrame()
		{
			using (var tool = new ToolWindow())
			{
				Assert.Equal(6u, tool.Info.frameCount);
				Assert.EndsWith("clip.CRM", tool.Image.FullName);

				StepForward(tool, 1);
				StepForward(tool, 2);
				Assert.Equal(2ul, tool.Movie.CurrentFrame);

				tool.Call("moviePlayerPanel_RequestPlayMovie", null, EventArgs.Empty);
				// Playing from frame 2 must stop by itself on index 5, the last of six zero-based
				// frames.
				Assert.True(ToolWindow.PumpUntil(() => !tool.Movie.IsPlaying && tool.Info.currentIndex == 5), "play to the end");
			}
		}

		[Fact]
		public void ClickWhiteBalance_OnTheFrameSetsTheRecipe_OffTheImageDoesNothing()
		{
			using (var tool = new ToolWindow())
			{
				StepForward(tool, 1);
				var clickWB = tool.Get<Jalletor4RawMovieTool.Controller.ClickWBController>("clickWBController");
				clickWB.ClickType = DSFClickType.ClickWhiteBalance;
				var view = tool.Get<Jalletor4RawMovieTool.Controller.ImageViewController>("imageViewController");
				// The ratio is set before DisplayRect is read, so both click points below use the
				// 100 % layout.
				view.SetPreviewRatio(JalletorPreviewRatio.VD_RATIO_M100, false);
				Rectangle shown = view.DisplayRect;

				// Off the image (left of it at 100 %): nothing is picked.
				tool.Call("ClickWBController_Clicked", null, new JALLETOREventArgs<(Point, bool, bool)>((new Point(-shown.X - 5, -shown.Y + 5), true, false)));
				Assert.False(HasClickTemperature(tool));

				// Ten pixels right of the first click, 5 inside the image's left edge.
				tool.Call("ClickWBController_Clicked", null, new JALLETOREventArgs<(Point, bool, bool)>((new Point(-shown.X + 5, -shown.Y + 5), true, false)));
				Assert.True(HasClickTemperature(tool));
				double kelvin;
				Assert.True(IsOK(tool.Image.GetPropertyDataWithID(DSFConst.kEdsPropID_ColorTemperature, out kelvin)));
				Assert.InRange(kelvin, 2000, 10000);
			}
		}

		private static bool HasClickTemperature(ToolWindow tool)
		{
			uint whiteBalance;
			// True only when the read succeeds and the white balance reads uint.MaxValue, the
			// value this test takes for a clicked white balance.
			return IsOK(tool.Image.GetPropertyDataWithID(DSFConst.kEdsPropID_WhiteBalance, out whiteBalance)) && whiteBalance == uint.MaxValue;
		}

		[Fact]
		public void Save_ClosesTheToolAndHandsTheRangeAndSettingsBackInTheScript()
		{
			using (var tool = new ToolWindow())
			{
				// IN is taken before OUT is set (up to the App's OUT, 4): the panel reads the movie's IN/OUT.
				StepForward(tool, 1);
				StepForward(tool, 2);
				StepForward(tool, 3);
				Mark(tool, "setAsHeadFrameButton");
				StepForward(tool, 4);
				StepForward(tool, 5);
				Mark(tool, "setAsTailFrameButton");

				bool executed = false;
				// Any message box gets OK; the save dialog gets one execute click, because the
				// assignment inside the condition sets executed and later ticks skip it.
				// tool.Click returns only once the dialogs close, since the handler waits in their
				// modal loops.
				using (ToolWindow.WhenShown(f => ToolWindow.MessageText(f) != null ? ToolWindow.Press(f, "OK")
					: f is SaveSettingDlg && !executed && (executed = ToolWindow.Click(Field(f, "executeButton")))))
				{
					tool.Click("saveButton");
				}
				// Executing the save closes the tool's window.
				Assert.True(tool.Window.IsDisposed);

				DSFRawMovieToolScript script;
				Assert.True(IsOK(DSFRawMovieToolScript.Create(tool.ScriptPath, out script)));
				// IN and OUT are the marked frames 3 and 5; the frame count stays 6.
				Assert.Equal((3u, 5u, 6u), (script.RawMovieInfo.Value.pointIN, script.RawMovieInfo.Value.pointOUT, script.RawMovieInfo.Value.frameCount));
				// The save dialog shows and keeps what the App handed over: TIFF, quality 8, 150 dpi.
				JalletorSaveOutputType type;
				int quality, resolution;
				script.GetSaveOutputType(out type);
				script.GetSaveJpegQuality(out quality);
				script.GetSaveImageResolution(out resolution);
				Assert.Equal((1, 8, 150), ((int)type, quality, resolution));
				string folder, movie;
				script.GetSaveOutputFolder(out folder);
				script.GetFilePath(out movie);
				Assert.Equal(tool.Folder, folder);
				Assert.Equal(tool.Image.FullName, movie);
			}
		}

		[Fact]
		public void Save_ShowsTheFrameSize_AndAWidthWithTheRatioKeptGivesTheHeight()
		{
			using (var tool = new ToolWindow("clip", 320, 240))
			{
				string shown = null;
				using (ToolWindow.WhenShown(f =>
				{
					if (ToolWindow.MessageText(f) != null)
					{
						return ToolWindow.Press(f, "OK");
					}
					// Only the first showing is handled; shown is set below, so later ticks leave
					// the dialog alone.
					if (!(f is SaveSettingDlg) || shown != null)
					{
						return false;
					}
					// Resize with the ratio kept, a width of 160 typed in the App's unit (pixels).
					Control size = f.Controls.Find("outputSettingsControl", true)[0];
					shown = size.Controls.Find("pixelLabel", true)[0].Text;
					((CheckBox)size.Controls.Find("imageSizeCheckBox", true)[0]).Checked = true;
					((CheckBox)size.Controls.Find("fixSizeCheckBox", true)[0]).Checked = true;
					Control width = size.Controls.Find("widthTextBox", true)[0];
					width.Text = "160";
					// Setting Text raises no focus change, so OnLostFocus is called as if the user
					// had left the box.
					typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(width, new object[] { EventArgs.Empty });
					return ToolWindow.Click(Field(f, "executeButton"));
				}))
				{
					tool.Click("saveButton");
				}

				Assert.Equal(string.Format(Res.LOCAL0836, 320, 240), shown);
				DSFRawMovieToolScript script;
				Size written;
				Assert.True(IsOK(DSFRawMovieToolScript.Create(tool.ScriptPath, out script)));
				Assert.True(IsOK(script.GetSaveOutputImageSize(out written)));
				// With the ratio kept, width 320 to 160 halves the size, so height 240 becomes
				// 120.
				Assert.Equal(new Size(160, 120), written);
			}
		}

		[Fact]
		public void Save_AsDpx_RefusesFramesThatNeedMoreThanTheDisksFreeSpace()
		{
			// Enough frames at 9999 pixels wide (4:3) that as DPX (4 bytes a pixel) they need
			// about twice the free space, while as JPEG they would fit.
			long free = new DriveInfo(Path.GetPathRoot(Path.GetTempPath())).AvailableFreeSpace;
			// Each DPX frame of 9999 x 7499 at 4 bytes is 299,930,004 bytes; with 30 GB free this
			// adds 200 frames, and with nothing free frames is still 3.
			int frames = 3 + (int)(2 * free / (9999L * 7499 * 4));
			using (var tool = new ToolWindow("clip", 320, 240, frames, frames - 1))
			{
				string message = null;
				bool cancelled = false;
				using (ToolWindow.WhenShown(f =>
				{
					if (ToolWindow.MessageText(f) != null)
					{
						message = ToolWindow.MessageText(f);
						return ToolWindow.Press(f, "OK");
					}
					if (!(f is SaveSettingDlg) || cancelled)
					{
						return false;
					}
					// A message has arrived, so the dialog is still open after the refusal and is
					// cancelled once.
					if (message != null)
					{
						cancelled = true;
						return ToolWindow.Click(Field(f, "cancelButton"));
					}
					Control size = f.Controls.Find("outputSettingsControl", true)[0];
					ComboBox type = (ComboBox)size.Controls.Find("fileTypeComboBox", true)[0];
					// The last entry is the type this test treats as DPX; once it is selected,
					// later ticks before the refusal do nothing, so execute is not clicked twice.
					if (type.SelectedIndex == type.Items.Count - 1)
					{
						return false;
					}
					type.SelectedIndex = type.Items.Count - 1;
					((CheckBox)size.Controls.Find("imageSizeCheckBox", true)[0]).Checked = true;
					((CheckBox)size.Controls.Find("fixSizeCheckBox", true)[0]).Checked = true;
					Control width = size.Controls.Find("widthTextBox", true)[0];
					width.Text = "9999";
					typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(width, new object[] { EventArgs.Empty });
					return ToolWindow.Click(Field(f, "executeButton"));
				}))
				{
					tool.Click("saveButton");
				}

				Assert.Equal(Res.LOCAL0705, message);
				Assert.True(cancelled);
				// A refused save leaves the tool open.
				Assert.False(tool.Window.IsDisposed);
			}
		}

		[Fact]
		public void Cut_WritesTheFramesFromInToOutAsANewMovie_AndRefusesAnExistingName()
		{
			using (var tool = new ToolWindow())
			{
				StepForward(tool, 1);
				Mark(tool, "setAsHeadFrameButton");
				StepForward(tool, 2);
				Mark(tool, "setAsTailFrameButton");
				string taken = Path.Combine(tool.Folder, "taken.CRM");
				// An empty file takes the name taken.CRM so that the first name typed is refused.
				File.WriteAllText(taken, "");
				string cut = Path.Combine(tool.Folder, "cut.CRM");

				var refused = new System.Collections.Generic.List<string>();
				string proposed = null;
				using (ToolWindow.WhenShown(f =>
				{
					string text = ToolWindow.MessageText(f);
					if (text != null)
					{
						refused.Add(text);
						return ToolWindow.Press(f, "OK");
					}
					// Once the confirmation is recorded the taken name is typed; once the refusal
					// is recorded too, the free name cut goes into the same dialog.
					return f.GetType().Name == "DialogForm" && SaveAs(f, refused.Count == 1 ? taken : cut, ref proposed);
				}))
				{
					tool.Click("cutButton");
				}

				// The confirmation, then the taken name refused while the file dialog stays open.
				Assert.Equal(new[] { Res.LOCAL1651, Res.LOCAL1512 }, refused);
				// Trace: movie clip with IN 1 and OUT 2 gives the proposed clip_1_2.CRM.
				Assert.Equal("clip_1_2.CRM", proposed);
				// Frames 1 and 2 make two files in the new movie folder.
				Assert.Equal(2, Directory.GetFiles(cut).Length);
				Assert.False(tool.Window.IsDisposed);
			}
		}

		/// <summary>Types a path into Mono's file dialog and presses Save (once per showing).</summary>
		private static bool SaveAs(Form dialog, string path, ref string proposed)
		{
			ComboBox name = null;
			foreach (Control control in dialog.Controls)
			{
				// The exact type check skips ComboBox subclasses; if several match, the last one
				// wins.
				if (control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
				{
					name = (ComboBox)control;
				}
			}
			// A box that already holds the path, as a name or in full, was typed into on an
			// earlier tick, so Save is not pressed again.
			if (name == null || name.Text == Path.GetFileName(path) || name.Text == path)
			{
				return false;
			}
			// Only the first name the dialog proposed is kept; later showings do not overwrite it.
			proposed = proposed ?? name.Text;
			name.Text = path;
			return ToolWindow.Press(dialog, "Save");
		}

		[Fact]
		public void Save_RefusesStillsNamedFromAMovieNameStartingWithAPeriod()
		{
			// A movie named .clip gives stills whose names start with a period.
			using (var tool = new ToolWindow(".clip"))
			{
				string message = null;
				bool cancelled = false;
				using (ToolWindow.WhenShown(f =>
				{
					if (ToolWindow.MessageText(f) != null)
					{
						message = ToolWindow.MessageText(f);
						return ToolWindow.Press(f, "OK");
					}
					// Before any message, execute is clicked once; the refusal then comes as a
					// message box.
					if (f is SaveSettingDlg && message == null)
					{
						return ToolWindow.Click(Field(f, "executeButton"));
					}
					if (f is SaveSettingDlg && !cancelled)
					{
						// Still open after the refusal.
						cancelled = true;
						return ToolWindow.Click(Field(f, "cancelButton"));
					}
					return false;
				}))
				{
					tool.Click("saveButton");
				}

				Assert.Equal(Res.LOCAL1048, message);
				Assert.True(cancelled);
				Assert.False(tool.Window.IsDisposed);
			}
		}
	}
}
