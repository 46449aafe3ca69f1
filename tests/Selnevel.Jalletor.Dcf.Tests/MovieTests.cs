/*
 * Builds a movie folder of three 8x6 single-colour PNG frames with a 0.2 s mono WAV beside it,
 * then opens it through DCFMovieController. Setup initializes the controller, attaches the view,
 * focuses the movie and then calls InitVppControler. Exporters report each step through
 * ProgressUpdated: while the state is Execute, the handlers save a frame or write a chunk, and on
 * Completed they set a ManualResetEventSlim. The test waits on that event for up to ten seconds.
 * Each test gets its own temp folder, which Dispose deletes after terminating the controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Selnevel.Jalletor.Dcf.Controller;
using Selnevel.Jalletor.Dcf.Model;
using Selnevel.Jalletor.Dcf.View.CustomControl;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;
using static Selnevel.Jalletor.Dcf.Utility.VPP.VPPKit;

namespace Selnevel.Jalletor.Dcf.Tests
{
	/// <summary>
	/// A movie here is a folder of frames with a WAV beside it; the controller opens it as the App's
	/// movie tools do (view, focused image, controller init) and exports it.
	/// </summary>
	public class MovieTests : IDisposable
	{
		private const int SampleRate = 8000;
		private readonly string folder = Path.Combine(Path.GetTempPath(), "dcf-movie-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// One colour per frame; the frame count and the per-frame colour checks follow this array.
		/// </summary>
		private readonly Color[] frameColors = { Color.Red, Color.Lime, Color.Blue };
		private readonly DCFMovieController controller = new DCFMovieController();
		private readonly DCFMovieView view = new DCFMovieView { Size = new Size(64, 48) };

		public MovieTests()
		{
			string movie = Path.Combine(this.folder, "CLIP.MOV");
			Directory.CreateDirectory(movie);
			for (int i = 0; i < this.frameColors.Length; ++i)
			{
				using (var frame = new Bitmap(8, 6))
				using (var g = Graphics.FromImage(frame))
				{
					g.Clear(this.frameColors[i]);
					frame.Save(Path.Combine(movie, "frame" + i + ".png"), ImageFormat.Png);
				}
			}
			// SampleRate / 5 is 1600 samples, or 0.2 s at 8 kHz; the WAV shares the movie's base
			// name.
			this.WriteWave(Path.Combine(this.folder, "CLIP.wav"), SampleRate / 5);

			this.controller.Initialize();
			this.controller.MovieView = this.view;
			this.controller.FocusedImage = new DSFImage(movie);
			this.controller.InitVppControler();
		}

		public void Dispose()
		{
			this.controller.Terminate();
			this.view.Dispose();
			Directory.Delete(this.folder, true);
		}

		/// <summary>
		/// Writes a 44-byte PCM header (format 1, one channel, 16 bits, block align 2, byte rate
		/// SampleRate * 2) and then a ramp whose sample i is i * 7, so every sample's expected
		/// value is known. For 1600 samples the RIFF size is 36 + 3200 = 3236, and the largest
		/// sample, 1599 * 7 = 11193, fits in a short.
		/// </summary>
		private void WriteWave(string path, int samples)
		{
			using (var writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write(new[] { 'R', 'I', 'F', 'F' });
				writer.Write(36 + samples * 2);
				writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
				writer.Write(16);
				writer.Write((short)1);
				writer.Write((short)1);
				writer.Write(SampleRate);
				writer.Write(SampleRate * 2);
				writer.Write((short)2);
				writer.Write((short)16);
				writer.Write(new[] { 'd', 'a', 't', 'a' });
				writer.Write(samples * 2);
				for (int i = 0; i < samples; ++i)
				{
					writer.Write((short)(i * 7));
				}
			}
		}

		private static uint ReadBigEndian(byte[] bytes, int offset)
		{
			// Most significant byte first: the bytes 00 00 00 08 give 8.
			return (uint)(bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3]);
		}

		[Fact]
		public void FramesAreGeneratedAsDpxImageSequence()
		{
			Assert.Equal(3UL, this.controller.NumbefOfFrames);
			Assert.True(this.controller.HasAudio);
			var results = new List<uint>();
			var completed = new ManualResetEventSlim();
			// Frames 0 to 2 inclusive, so all three frames are generated.
			using (var generator = this.controller.CreateImageSequenceGenerator(JalletorImageType.DPX, 0, 2))
			{
				Assert.NotNull(generator);
				generator.ProgressUpdated += (sender, e) =>
				{
					if (generator.State == VPPGenerateState.kVPPGenerateState_Execute)
					{
						var accessor = generator.ImageAccessor;
						using (var metadata = accessor.CreateFrameMetadata())
						{
							// CurrentProgress counts from 1, so the files are CLIP_1 to CLIP_3
							// while the frame index passed to SaveAsDpx is CurrentProgress - 1.
							string path = Path.Combine(this.folder, "CLIP_" + generator.CurrentProgress + ".DPX");
							results.Add(generator.SaveAsDpx(accessor.VppRgbData, metadata, path, generator.CurrentProgress - 1));
						}
					}
					else if (generator.State == VPPGenerateState.kVPPGenerateState_Completed)
					{
						completed.Set();
					}
				};
				generator.Start();
				Assert.True(completed.Wait(10000));
			}

			Assert.Equal(new uint[] { 0, 0, 0 }, results.ToArray());
			for (int i = 0; i < this.frameColors.Length; ++i)
			{
				byte[] dpx = File.ReadAllBytes(Path.Combine(this.folder, "CLIP_" + (i + 1) + ".DPX"));
				// The first word is the DPX magic number; the words at 772 and 776 must match the
				// 8x6 bitmap size, and the word at 1712 must hold i + 1.
				Assert.Equal(0x53445058u, ReadBigEndian(dpx, 0));
				Assert.Equal(8u, ReadBigEndian(dpx, 772));
				Assert.Equal(6u, ReadBigEndian(dpx, 776));
				Assert.Equal((uint)(i + 1), ReadBigEndian(dpx, 1712));
				// The word at offset 4 gives where the image data begins, and the first pixel is
				// read from there.
				uint pixel = ReadBigEndian(dpx, (int)ReadBigEndian(dpx, 4));
				// The pixel packs 10-bit red, green and blue at bits 22, 12 and 2, and 8-bit
				// values scale by 1023 / 255: Red gives R = 1023 and G = B = 0.
				Assert.Equal(this.frameColors[i].R * 1023 / 255, (int)(pixel >> 22 & 0x3FF));
				Assert.Equal(this.frameColors[i].G * 1023 / 255, (int)(pixel >> 12 & 0x3FF));
				Assert.Equal(this.frameColors[i].B * 1023 / 255, (int)(pixel >> 2 & 0x3FF));
			}
		}

		[Fact]
		public void SaveAsDpxRefusesToOverwriteAFrame()
		{
			string path = Path.Combine(this.folder, "EXISTING.DPX");
			File.WriteAllText(path, "keep");
			uint result = uint.MaxValue;
			var completed = new ManualResetEventSlim();
			using (var generator = this.controller.CreateImageSequenceGenerator(JalletorImageType.DPX, 1, 1))
			{
				generator.ProgressUpdated += (sender, e) =>
				{
					if (generator.State == VPPGenerateState.kVPPGenerateState_Execute)
					{
						using (var metadata = generator.ImageAccessor.CreateFrameMetadata())
						{
							// The target already exists, so the save must fail and leave its text
							// unchanged.
							result = generator.SaveAsDpx(generator.ImageAccessor.VppRgbData, metadata, path, 0);
						}
					}
					else if (generator.State == VPPGenerateState.kVPPGenerateState_Completed)
					{
						completed.Set();
					}
				};
				generator.Start();
				Assert.True(completed.Wait(10000));
			}
			Assert.True(IsError(result));
			Assert.Equal("keep", File.ReadAllText(path));
		}

		[Fact]
		public void OutOfRangeFramesGiveNoGenerator()
		{
			// The movie has frames 0 to 2, so an end frame of 4 is out of range and no generator
			// is made.
			Assert.Null(this.controller.CreateImageSequenceGenerator(JalletorImageType.DPX, 0, 4));
			Assert.Null(this.controller.CreateWaveFileExporter(0, 2, 1));
		}

		[Fact]
		public void AMovieThatCannotBeDecodedCannotBePlayedAfterOneThatCan()
		{
			Assert.True(this.controller.CanPlay);
			string broken = Path.Combine(this.folder, "BROKEN.MOV");
			File.WriteAllText(broken, "not a movie");
			this.controller.FocusedImage = new DSFImage(broken);
			Assert.False(this.controller.CanPlay);
		}

		[Fact]
		public void SoundIsExportedAsWave()
		{
			string path = Path.Combine(this.folder, "CLIP_OUT.WAV");
			var completed = new ManualResetEventSlim();
			var states = new List<VPPGenerateState>();
			using (var exporter = this.controller.CreateWaveFileExporter(1, 2, 0))
			using (var file = new FileStream(path, FileMode.Create))
			{
				Assert.NotNull(exporter);
				exporter.ProgressUpdated += (sender, e) =>
				{
					states.Add(exporter.State);
					if (exporter.State == VPPGenerateState.kVPPGenerateState_Completed)
					{
						completed.Set();
						return;
					}
					// The exporter says where each chunk goes, so the file is positioned by that
					// origin and offset before every write instead of being appended to.
					var origin = exporter.SeekOrigin == JalletorSeekOrigin.SEEK_SET ? SeekOrigin.Begin
						: exporter.SeekOrigin == JalletorSeekOrigin.SEEK_END ? SeekOrigin.End : SeekOrigin.Current;
					file.Seek(exporter.SeekOffset, origin);
					var chunk = new byte[exporter.DataSize];
					// Data points to native memory holding DataSize bytes, which are copied out
					// before writing.
					System.Runtime.InteropServices.Marshal.Copy(exporter.Data, chunk, 0, chunk.Length);
					file.Write(chunk, 0, chunk.Length);
				};
				exporter.Start();
				Assert.True(completed.Wait(10000));
				// The finished file's length must equal the size the exporter predicted.
				Assert.Equal((long)exporter.PredictiveDataSize, file.Length);
			}

			Assert.Equal(VPPGenerateState.kVPPGenerateState_Ready, states[0]);
			// Frames 1 and 2 of a 30 fps movie: from 1/30 s to 3/30 s of the 8 kHz track.
			int first = (int)Math.Round(SampleRate / 30.0), last = (int)Math.Round(SampleRate * 3 / 30.0);
			byte[] wav = File.ReadAllBytes(path);
			Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
			// With first = round(8000 / 30) = 267 and last = round(24000 / 30) = 800, the data
			// chunk size at offset 40 is 533 * 2 = 1066 bytes.
			Assert.Equal((last - first) * 2, BitConverter.ToInt32(wav, 40));
			// The 44 header bytes plus 1066 data bytes give 1110.
			Assert.Equal(44 + (last - first) * 2, wav.Length);
			for (int i = first; i < last; ++i)
			{
				// Sample k of the export is sample first + k of the source ramp, so its value is
				// (first + k) * 7.
				Assert.Equal((short)(i * 7), BitConverter.ToInt16(wav, 44 + (i - first) * 2));
			}
		}
	}
}
