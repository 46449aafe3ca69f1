using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Jalletor4FocusStackingTool;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.View.Dialog;
using Jalletor.Tests;
using Xunit;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace FocusStackingTool.Tests
{
	/// <summary>
	/// The tool's jobs, through MainWindow as Program opens it.
	/// </summary>
	public class MainWindowTests : IDisposable
	{
		private readonly FocusStackingFixture fixture = new FocusStackingFixture();
		private readonly DSF dsf = new DSF();
		private readonly MainWindow window;

		public MainWindowTests()
		{
			Assert.Equal(OK, dsf.Initialize());
			window = new MainWindow(dsf, fixture.ScriptPath);
			// radius 5: every 11 x 11 window holds an edge of the 10-pixel checkerboard;
			// feather 0: each pixel comes from one source, so the thirds can be compared exactly
			window.UserSettings.Radius = 5;
			window.UserSettings.Feather = 0;
		}

		public void Dispose()
		{
			window.Dispose();
			dsf.Terminate();
			fixture.Dispose();
		}

		[Fact]
		public void OpensTheScriptsThreeImages()
		{
			Assert.Equal(new[] { "IMG_0001.png", "IMG_0002.png", "IMG_0003.png" },
				Array.ConvertAll(new System.Collections.Generic.List<string>(window.Process.SourcePaths).ToArray(), Path.GetFileName));
			Assert.Equal(new Size(FocusStackingFixture.Width, FocusStackingFixture.Height), window.Process.ImageSize);
		}

		[Fact]
		public void StackTakesEachThirdFromTheImageThatIsSharpThere()
		{
			Assert.True(window.RunStack());

			using (Bitmap result = window.Process.CreateResultBitmap())
			{
				for (int k = 0; k < 3; k++)
				{
					using (Bitmap sharp = FocusStackingFixture.MakeSource(k))
					{
						for (int x = k * 80 + 6; x < k * 80 + 74; x += 7)
						{
							for (int y = 0; y < FocusStackingFixture.Height; y += 9)
							{
								Assert.Equal(sharp.GetPixel(x, y).ToArgb(), result.GetPixel(x, y).ToArgb());
							}
						}
					}
				}
			}
		}

		[Fact]
		public void LocalCorrectionPaintsTheSelectedImageUnderTheBrush()
		{
			Assert.True(window.RunStack());
			window.UserSettings.Radius = 10;
			var list = window.Controls.OfType<ListBox>().Single();
			var preview = window.Controls.OfType<PreviewPanel>().Single();
			window.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<CheckBox>().Single(b => b.Text == DAPStrings.Properties.Resources.LOCAL1910).Checked = true;
			list.SelectedIndex = 1; // IMG_0001: flat grey outside the first third

			// a click in the middle of the preview (fit) paints the middle of the image
			preview._mousePanel.Size = preview.ClientSize;
			var middle = new Point(preview.ClientSize.Width / 2, preview.ClientSize.Height / 2);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(preview._mousePanel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, middle.X, middle.Y, 0) });

			using (Bitmap result = window.Process.CreateResultBitmap())
			{
				Assert.Equal(Color.FromArgb(130, 130, 130).ToArgb(), result.GetPixel(120, 80).ToArgb());
				// outside the brush the middle third keeps the sharp image
				Assert.NotEqual(Color.FromArgb(130, 130, 130).ToArgb(), result.GetPixel(120, 40).ToArgb());
			}
		}

		[Fact]
		public void SavesTheStackAsJpegAndTiffAtTheChosenSize()
		{
			Assert.True(window.RunStack());
			using (DAPSaveFileImageSizeControl sizeControl = window.CreateSizeControl(0))
			{
				// the user turns resizing on and types a width of 180 pixels; the ratio is fixed
				((CheckBox)sizeControl.Controls.Find("imageSizeCheckBox", true)[0]).Checked = true;
				var widthTextBox = (DAPNumericTextBox)sizeControl.Controls.Find("widthTextBox", true)[0];
				widthTextBox.Text = "180";
				typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(widthTextBox, new object[] { EventArgs.Empty });
				Assert.Equal(new Size(180, 120), sizeControl.ConvertSize);

				string jpegPath = Path.Combine(fixture.Folder, "stack.jpg");
				string tiffPath = Path.Combine(fixture.Folder, "stack.tif");
				Assert.True(window.SaveStackedImage(jpegPath, DAPSaveFileType.ExifJPEG, sizeControl));
				Assert.True(window.SaveStackedImage(tiffPath, DAPSaveFileType.ExifTIFF8, sizeControl));

				using (Image jpeg = Image.FromFile(jpegPath))
				using (Image tiff = Image.FromFile(tiffPath))
				{
					Assert.Equal(ImageFormat.Jpeg.Guid, jpeg.RawFormat.Guid);
					Assert.Equal(ImageFormat.Tiff.Guid, tiff.RawFormat.Guid);
					Assert.Equal(new Size(180, 120), jpeg.Size);
					Assert.Equal(new Size(180, 120), tiff.Size);
				}
			}

			// the last save's settings go back to the App through the script
			DSFFocusStackingToolScript script;
			Assert.Equal(OK, DSFFocusStackingToolScript.Create(fixture.ScriptPath, out script));
			using (script)
			{
				JalletorSaveOutputType outputType;
				Assert.Equal(OK, script.GetSaveOutputType(out outputType));
				Assert.Equal(JalletorSaveOutputType.DSAVE_OUTPUT_TIFF, outputType);
				int quality;
				Assert.Equal(OK, script.GetSaveJpegQuality(out quality));
				Assert.Equal(8, quality);
			}
		}

		[Fact]
		public void SaveDialogRefusesAnEmptyFileNameAndCompletesAProposedOne()
		{
			Assert.True(window.RunStack());
			string filter = "JPEG\0*.JPG;*.JPEG\0TIFF\0*.TIF\0\0";
			var results = new DialogResult[2];
			string path = null;
			int extIndex = -1;
			// As under a window manager: the main window runs modally, as Program shows it, and is the
			// active window (the root window's _NET_ACTIVE_WINDOW) when a dialog opens over it.
			// A dialog still open after 10 s hangs: the forms are hidden, which ends their loops, and the test fails.
			bool hung = false;
			var watchdog = new Timer { Interval = 10000 };
			watchdog.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(form => { hung = true; form.Hide(); });
			window.Shown += (sender, e) =>
			{
				WindowManager.SetActiveWindow(window.Handle);
				watchdog.Start();
				using (DAPSaveFileImageSizeControl sizeControl = window.CreateSizeControl(0))
				{
					using (var dialog = new DAPSaveFileDialog(window, "save", fixture.Folder, "jpg", "", true, filter, 0, sizeControl))
					{
						results[0] = dialog.ShowDialog(window);
					}
					using (var dialog = new DAPSaveFileDialog(window, "save", fixture.Folder, "jpg", "stack", true, filter, 0, sizeControl))
					{
						results[1] = dialog.ShowDialog(window);
						path = dialog.GetSelectedFilePath();
						extIndex = dialog.SelectedExtIndex;
					}
				}
				watchdog.Dispose();
				WindowManager.SetActiveWindow(IntPtr.Zero);
				window.Close();
			};
			window.ShowDialog();

			Assert.False(hung);
			Assert.Equal(new[] { DialogResult.Cancel, DialogResult.OK }, results);
			Assert.Equal(Path.Combine(fixture.Folder, "stack.jpg"), path);
			Assert.Equal(0, extIndex);
		}
	}
}
