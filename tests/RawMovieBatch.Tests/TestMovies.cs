/*
 * Builds the batch tests' inputs on disk: a fresh temp folder, a movie folder of PNG frames with
 * an optional WAV beside it, and the text script the batch reads. FrameColor lets a test check a
 * written frame against the colour it was made with, and PumpUntil runs the message loop while a
 * job on the same thread finishes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace RawMovieBatch.Tests
{
	/// <summary>
	/// RAW movies as the movie stand-in reads them (a ".CRM" folder of frames, "name.wav" beside it
	/// for the sound) and the batch script that the RAW movie tool leaves for the batch.
	/// </summary>
	internal static class TestMovies
	{
		public static string NewFolder()
		{
			// Each call gets its own GUID-named folder under rmb-tests in the temp path, so one
			// test's files do not meet another's; nothing here deletes it.
			string folder = Path.Combine(Path.GetTempPath(), "rmb-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>Frame i is filled with FrameColor(i); frames are 40 x 30 unless a width and height are given.</summary>
		public static string MakeMovie(string folder, string name, int frameCount, bool withSound, int width = 40, int height = 30)
		{
			string moviePath = Path.Combine(folder, name + ".CRM");
			Directory.CreateDirectory(moviePath);
			for (int i = 0; i < frameCount; i++)
			{
				using (var bitmap = new Bitmap(width, height))
				using (var g = Graphics.FromImage(bitmap))
				{
					g.Clear(FrameColor(i));
					// Names are the index padded to four digits (0000.png, 0001.png, ...), so
					// their sorted order is the frame order for up to 10000 frames.
					bitmap.Save(Path.Combine(moviePath, i.ToString("D4") + ".png"), ImageFormat.Png);
				}
			}
			if (withSound)
			{
				// The sample count scales with the frames by integer division: 5 frames give 48000
				// * 5 / 30 = 8000 samples.
				WriteWav(Path.Combine(folder, name + ".wav"), 48000 * frameCount / 30);
			}
			return moviePath;
		}

		public static Color FrameColor(int index)
		{
			// Red steps by 60 modulo 256 and green mirrors it, so frame 1 is (60, 195, 128) and
			// frame 5 is (44, 211, 128).
			return Color.FromArgb(index * 60 % 256, 255 - index * 60 % 256, 128);
		}

		/// <summary>The RAW movie tool's result script (DSFRawMovieToolScript's text).</summary>
		public static string WriteScript(string folder, string moviePath, uint frameCount, uint pointIN, uint pointOUT, string outputFolder, int outputType, string outputSize = null)
		{
			var text = new StringBuilder();
			text.Append("FilePath=").Append(moviePath).Append('\n');
			text.Append("RawMovieInfo=").Append(frameCount).Append(",0,").Append(pointIN).Append(',').Append(pointOUT).Append('\n');
			text.Append("SaveImageResolution=300\nSaveImageSizeUnit=0\nSaveJpegQuality=10\n");
			text.Append("SaveOutputFolder=").Append(outputFolder).Append('\n');
			text.Append("SaveOutputType=").Append(outputType).Append('\n');
			text.Append("SaveWithFixedAspect=False\nSaveWithICCProfile=False\nSaveExifInfoLevel=0\n");
			if (outputSize != null)
			{
				text.Append("SaveOutputImageSize=").Append(outputSize).Append('\n');
			}
			// The script always has this name, so a second script written to the same folder
			// replaces the first.
			string scriptPath = Path.Combine(folder, "RawMovieToolScript.bin");
			File.WriteAllText(scriptPath, text.ToString());
			return scriptPath;
		}

		/// <summary>Pumps the window messages until done() or the timeout.</summary>
		public static bool PumpUntil(Func<bool> done, int timeoutMilliseconds = 30000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			// One more pump and check after the loop, so a condition that became true right at the
			// deadline still counts.
			Application.DoEvents();
			return done();
		}

		private static void WriteWav(string path, int sampleCount)
		{
			using (var writer = new BinaryWriter(File.Create(path)))
			{
				// Each sample writes the same 16-bit value twice, once per channel, hence 4 bytes
				// a sample.
				int dataLength = sampleCount * 4;
				writer.Write(Encoding.ASCII.GetBytes("RIFF"));
				writer.Write(36 + dataLength);
				writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
				writer.Write(16);
				writer.Write((short)1);
				writer.Write((short)2);
				writer.Write(48000);
				writer.Write(48000 * 4);
				writer.Write((short)4);
				writer.Write((short)16);
				writer.Write(Encoding.ASCII.GetBytes("data"));
				writer.Write(dataLength);
				for (int i = 0; i < sampleCount; i++)
				{
					short value = (short)(3000 * Math.Sin(i / 10.0));
					writer.Write(value);
					writer.Write(value);
				}
			}
		}
	}
}
