/*
 * Builds a throwaway temp folder holding three PNG material images and a focus-stacking script
 * that names them, for tests to open and stack. The constructor makes the folder, draws each image
 * with MakeSource, then writes the script with a JPEG output type; WriteScript can be called again
 * later to rewrite the script with another output type. Dispose removes the whole folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.Image;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace FocusStackingTool.Tests
{
	/// <summary>
	/// Three 240 x 160 material images: image k holds a checkerboard in the k-th vertical third and
	/// flat grey elsewhere, so each third is sharp in exactly one image. The script is written the
	/// way the App writes it.
	/// </summary>
	public sealed class FocusStackingFixture : IDisposable
	{
		public const int Width = 240;
		public const int Height = 160;

		public string Folder { get; }
		public string SourceFolder { get; }
		public string ScriptPath { get; }

		public FocusStackingFixture()
		{
			// A new GUID per fixture keeps each test's files apart from those of any other test.
			Folder = Path.Combine(Path.GetTempPath(), "fst-" + Guid.NewGuid().ToString("N"));
			SourceFolder = Path.Combine(Folder, "JALLETOR_DC_1");
			Directory.CreateDirectory(SourceFolder);
			for (int k = 0; k < 3; k++)
			{
				using (Bitmap image = MakeSource(k))
				{
					image.Save(Path.Combine(SourceFolder, "IMG_000" + (k + 1) + ".png"), ImageFormat.Png);
				}
			}
			ScriptPath = Path.Combine(Folder, "FocusStackingToolScript.bin");
			WriteScript(JalletorSaveOutputType.DSAVE_OUTPUT_JPEG);
		}

		public static Bitmap MakeSource(int sharpThird)
		{
			var image = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
			for (int y = 0; y < Height; y++)
			{
				for (int x = 0; x < Width; x++)
				{
					// Width / 3 is 80, so x 0..79 is third 0, 80..159 third 1 and 160..239 third
					// 2.
					bool sharp = x / (Width / 3) == sharpThird;
					// Squares are 10 pixels wide, alternating 60 and 200; for example sharpThird 1
					// at (85, 5) gives (8 + 0) % 2 == 0, so 60, while the flat parts are 130.
					int value = sharp ? (((x / 10) + (y / 10)) % 2 == 0 ? 60 : 200) : 130;
					image.SetPixel(x, y, Color.FromArgb(value, value, value));
				}
			}
			return image;
		}

		public void WriteScript(JalletorSaveOutputType outputType)
		{
			// File.Delete does nothing when the file is absent, so this serves both the first
			// write and a rewrite.
			File.Delete(ScriptPath);
			DSFFocusStackingToolScript script;
			Assert(DSFFocusStackingToolScript.Create(new DSFImageListManager(), SourceFolder, out script));
			using (script)
			{
				Assert(script.SetSaveJpegQuality(8));
				Assert(script.SetSaveImageResolution(300));
				Assert(script.SetSaveWithICCProfile(false));
				Assert(script.SetSaveWithFixedAspect(true));
				Assert(script.SetSaveOutputFolder(Folder));
				Assert(script.SetSaveOutputType(outputType));
				Assert(script.SetSaveImageSizeUnit(JalletorSaveImageSizeUnit.DSAVE_IMAGE_SIZE_UNIT_PIXEL));
				Assert(script.SetIsTooltipEnabled(false));
				Assert(script.SaveScriptFile(ScriptPath, JalletorFileCreateDisposition.DFILE_CREATE_NEW));
			}
		}

		/// <summary>
		/// Each script call returns a uint status; anything other than OK fails the test at that
		/// call.
		/// </summary>
		private static void Assert(uint result)
		{
			Xunit.Assert.Equal(OK, result);
		}

		public void Dispose()
		{
			// Deletion failing with an IOException is ignored, so cleanup never fails a test.
			try
			{
				Directory.Delete(Folder, true);
			}
			catch (IOException)
			{
			}
		}
	}
}
