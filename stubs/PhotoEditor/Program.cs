// Stand-in for the photo editor the App hands an image to (Photoshop.exe, a host program, not in this repository).
// Started with the path of the TIFF the App wrote, it opens it, prints its name, size and pixel format, and shows
// it in a window titled with its name and size until the window is closed. A file it cannot open ends it with 1.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PhotoEditor
{
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				return 2;
			}
			Image image;
			try
			{
				image = Image.FromFile(args[0]);
			}
			catch (Exception e) when (e is OutOfMemoryException || e is IOException || e is ArgumentException)
			{
				Console.Error.WriteLine("{0}: {1}", args[0], e.Message);
				return 1;
			}
			using (image)
			{
				string title = string.Format("{0} ({1} x {2})", Path.GetFileName(args[0]), image.Width, image.Height);
				Console.WriteLine("{0}: {1} x {2}, {3}", args[0], image.Width, image.Height, image.PixelFormat);
				using (var form = new Form { Text = title, ClientSize = new Size(Math.Min(image.Width, 1200), Math.Min(image.Height, 800)) })
				{
					form.Paint += (sender, e) =>
					{
						float scale = Math.Min((float)form.ClientSize.Width / image.Width, (float)form.ClientSize.Height / image.Height);
						e.Graphics.DrawImage(image, 0, 0, image.Width * scale, image.Height * scale);
					};
					form.Resize += (sender, e) => form.Invalidate();
					Application.Run(form);
				}
			}
			return 0;
		}
	}
}
