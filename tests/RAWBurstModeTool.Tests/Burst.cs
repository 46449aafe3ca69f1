using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Linq;

namespace RAWBurstModeTool.Tests
{
	/// <summary>A RAW burst made for a test: numbered frames of one colour each, and the App's script naming it.</summary>
	internal sealed class Burst : IDisposable
	{
		public static readonly Color[] Colors = { Color.Red, Color.Lime, Color.Blue, Color.Yellow };

		/// <param name="writeScript">false: no script is written where ScriptPath points</param>
		/// <param name="width">frame size</param>
		/// <param name="height">frame size</param>
		/// <param name="mark">side of a green square drawn at each frame's centre (0: none)</param>
		public Burst(bool writeScript = true, int width = 40, int height = 30, int mark = 0)
		{
			Folder = Path.Combine(Path.GetTempPath(), "rbm-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			for (int i = 0; i < Colors.Length; i++)
			{
				using (Bitmap frame = new Bitmap(width, height))
				{
					using (Graphics g = Graphics.FromImage(frame))
					{
						g.Clear(Colors[i]);
						if (mark > 0)
						{
							g.FillRectangle(Brushes.Green, (width - mark) / 2, (height - mark) / 2, mark, mark);
						}
					}
					frame.Save(Path.Combine(Folder, "shot" + (i + 1) + ".png"), ImageFormat.Png);
				}
			}
			FirstFramePath = Path.Combine(Folder, "shot1.png");
			ScriptPath = Path.Combine(Folder, "RBMToolScript.bin");
			if (writeScript)
			{
				new XElement("RBMToolScript",
					new XElement("FilePath", FirstFramePath),
					new XElement("SaveOutputFolder", Folder)).Save(ScriptPath);
			}
		}

		public string Folder { get; private set; }

		public string FirstFramePath { get; private set; }

		public string ScriptPath { get; private set; }

		/// <summary>The colour of each page of an image file.</summary>
		public static List<Color> PageColors(string path)
		{
			List<Color> colors = new List<Color>();
			using (Image image = Image.FromFile(path))
			{
				int pages = image.GetFrameCount(FrameDimension.Page);
				for (int i = 0; i < pages; i++)
				{
					image.SelectActiveFrame(FrameDimension.Page, i);
					using (Bitmap page = new Bitmap(image))
					{
						colors.Add(page.GetPixel(page.Width / 2, page.Height / 2));
					}
				}
			}
			return colors;
		}

		public void Dispose()
		{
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
