using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace HDRPQCompositeBatch.Tests
{
	/// <summary>
	/// Bracketed frames and composite scripts made at run time in a temp folder.
	/// </summary>
	internal sealed class TestImages : IDisposable
	{
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "hdrpq-" + Guid.NewGuid().ToString("N"));

		public TestImages()
		{
			Directory.CreateDirectory(Dir);
		}

		/// <summary>Writes under/mid/over exposed flat grey frames (40, 128, 220) of the given size.</summary>
		public void MakeFrames(int width, int height)
		{
			foreach (var (name, grey) in new[] { ("under", 40), ("mid", 128), ("over", 220) })
			{
				using (var bmp = new Bitmap(width, height))
				using (var g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.FromArgb(grey, grey, grey));
					bmp.Save(Path.Combine(Dir, name + ".png"), ImageFormat.Png);
				}
			}
		}

		/// <summary>Writes the composite script: one group per (output, sources), paths relative to Dir.</summary>
		public string MakeScript(params (string Dst, string[] Sources)[] groups)
		{
			var text = "<HDRPQCompositeScript SaveJpegQuality=\"90\">";
			foreach (var group in groups)
			{
				text += "<Group DstFilePath=\"out/" + group.Dst + "\">";
				foreach (var source in group.Sources)
				{
					text += "<Source>" + source + "</Source>";
				}
				text += "</Group>";
			}
			var path = Path.Combine(Dir, "HDRPQCompositeScript.bin");
			File.WriteAllText(path, text + "</HDRPQCompositeScript>");
			return path;
		}

		public static readonly string[] Bracket = { "under.png", "mid.png", "over.png" };

		public string Out(string name)
		{
			return Path.Combine(Dir, "out", name);
		}

		public void Dispose()
		{
			try { Directory.Delete(Dir, true); } catch (IOException) { }
		}
	}
}
