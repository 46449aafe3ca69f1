using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.MoviePreview;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// A movie (the movie stand-in's form: a .MOV that is a multi-page TIFF of frames) listed with images: its
	/// thumbnail, and the App's own player in its preview window.
	/// </summary>
	[Collection("Settings")]
	public class MoviePlayerTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "movie-player-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void AListedMovieGetsAThumbnailAndPlaysInTheAppsPlayer()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Gray, ImageFormat.Jpeg, 64, 48);
			// 60 frames, as a multi-page uncompressed RGB TIFF (libgdiplus writes no multi-page file).
			using (var writer = new BinaryWriter(File.Create(Path.Combine(dir, "clip.MOV"))))
			{
				const int width = 64, height = 48, pages = 60;
				writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
				writer.Write(8u);
				for (int page = 0; page < pages; page++)
				{
					long pixels = writer.BaseStream.Position + 2 + 9 * 12 + 4 + 6;
					long next = page + 1 < pages ? pixels + width * height * 3 : 0;
					writer.Write((ushort)9);
					foreach (var tag in new[] { new[] { 256, 3, 1, width }, new[] { 257, 3, 1, height }, new[] { 258, 3, 3, (int)pixels - 6 },
						new[] { 259, 3, 1, 1 }, new[] { 262, 3, 1, 2 }, new[] { 273, 4, 1, (int)pixels }, new[] { 277, 3, 1, 3 },
						new[] { 278, 3, 1, height }, new[] { 279, 4, 1, width * height * 3 } })
					{
						writer.Write((ushort)tag[0]);
						writer.Write((ushort)tag[1]);
						writer.Write((uint)tag[2]);
						writer.Write((uint)tag[3]);
					}
					writer.Write((uint)next);
					writer.Write(new ushort[] { 8, 8, 8 }.SelectMany(BitConverter.GetBytes).ToArray());
					writer.Write(Enumerable.Repeat((byte)(page * 4), width * height * 3).ToArray());
				}
			}

			bool thumbnail = false;
			bool opened = false;
			ulong frameAfterPlay = 0;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				// The movie preview setting as DAPProgram hands it to the window at start.
				DAPMainWindow.Instance.MoviePreviewMode = Settings.Default.SettingDlgMoviePreview;
				var movie = controller.ThumbnailList.Find(i => i.IsMovieFile);
				ToolLaunchTests.PumpUntil(() => movie.HasThumbnail, 10);
				thumbnail = movie.HasThumbnail;

				// A double click on the movie's thumbnail focuses it and asks for its preview window.
				controller.FocusThumbnailID = movie.ThumbnailID;
				controller.EventOpenPreviewWindow.Request();
				ToolLaunchTests.PumpUntil(() => controller.movieController.CanPlay, 10);
				opened = controller.movieController.MovieView != null;

				// Play/Pause of the movie view's right-click menu.
				var view = (DAPMovieView)controller.movieController.MovieView;
				var play = (ToolStripMenuItem)typeof(DAPMovieView).GetField("menuItemPlayOrPause", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
				play.PerformClick();
				ToolLaunchTests.PumpUntil(() => false, 1);
				frameAfterPlay = controller.movieController.CurrentFrame;
				DAPLayoutManager.Instance.PreviewWindowList[0].Close();
			});

			Assert.True(thumbnail);
			Assert.True(opened);
			Assert.InRange(frameAfterPlay, 5ul, 60ul);
		}
	}
}
