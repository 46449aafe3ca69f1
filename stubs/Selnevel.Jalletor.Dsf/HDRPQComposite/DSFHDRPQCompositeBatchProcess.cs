// Stand-in for the engine's HDR PQ composite batch (DSFHDRPQCompositeBatchProcess). It reads the
// composite script (XML, below), and for each group merges the bracketed frames into one output
// file on a worker thread: a per-pixel average weighted by how well exposed each frame is there.
// It reports progress per group and stops on Cancel.
//
//   <HDRPQCompositeScript SaveJpegQuality="95">
//     <Group DstFilePath="out1.jpg"><Source>a.jpg</Source><Source>b.jpg</Source>...</Group>
//     ...
//   </HDRPQCompositeScript>
//
// Relative paths are taken from the script's folder; the output format follows the extension of
// DstFilePath (.jpg/.jpeg, .png, .tif/.tiff, .bmp).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Selnevel.Jalletor.Dsf.Batch;

namespace Selnevel.Jalletor.Dsf.HDRPQComposite
{
	/// <summary>
	/// HDRPQ合成バッチ処理
	/// </summary>
	public class DSFHDRPQCompositeBatchProcess : IDisposable
	{
		private const uint ErrOK = 0u;
		private const uint ErrNoCompositeInfo = 2u; // スクリプトに合成情報が無い
		private const uint ErrCanceled = 5u; // BATCH_PROCESSED
		private const uint ErrFileIO = 7u; // ファイルが開けない
		private const uint ErrNotSupported = 34u; // サポート外のファイル
		private const uint ErrSizeMismatch = 41u; // 画像サイズが異なる

		private readonly List<(string[] Sources, string Dst)> groups;
		private readonly long jpegQuality;
		private volatile bool canceled;
		private Thread thread;

		/// <summary>
		/// 進捗通知 (入力ファイル, 出力ファイル, エラー, 処理済みグループ数, グループ数, 進捗%)
		/// </summary>
		public event DSFBatchCurrentProgressEventHandler NotifyBatchCurrentProgress;

		/// <summary>
		/// 完了通知
		/// </summary>
		public event Action NotifyBatchCompleted;

		private DSFHDRPQCompositeBatchProcess(List<(string[] Sources, string Dst)> groups, long jpegQuality)
		{
			this.groups = groups;
			this.jpegQuality = jpegQuality;
		}

		/// <summary>
		/// [Method] スクリプトを読み込んでバッチを作成
		/// </summary>
		public static uint Create(string scriptPath, out DSFHDRPQCompositeBatchProcess process)
		{
			process = null;
			XElement root;
			try
			{
				root = XDocument.Load(scriptPath).Root;
			}
			catch (XmlException)
			{
				return ErrNoCompositeInfo;
			}
			catch (Exception)
			{
				return ErrFileIO;
			}

			string dir = Path.GetDirectoryName(Path.GetFullPath(scriptPath));
			var groups = new List<(string[] Sources, string Dst)>();
			foreach (XElement g in root.Elements("Group"))
			{
				string[] sources = g.Elements("Source").Select(s => Path.Combine(dir, s.Value.Trim())).ToArray();
				string dst = (string)g.Attribute("DstFilePath");
				if (sources.Length == 0 || string.IsNullOrWhiteSpace(dst))
				{
					return ErrNoCompositeInfo;
				}
				groups.Add((sources, Path.Combine(dir, dst.Trim())));
			}
			if (groups.Count == 0)
			{
				return ErrNoCompositeInfo;
			}

			int quality;
			if (!int.TryParse((string)root.Attribute("SaveJpegQuality"), out quality))
			{
				quality = 95;
			}
			process = new DSFHDRPQCompositeBatchProcess(groups, Math.Max(0, Math.Min(100, quality)));
			return ErrOK;
		}

		/// <summary>
		/// [Method] バッチ実行 (isSync が false なら別スレッドで実行してすぐ戻る)
		/// </summary>
		public uint Execute(bool isSync)
		{
			thread = new Thread(Run) { IsBackground = true };
			thread.Start();
			if (isSync)
			{
				thread.Join();
			}
			return ErrOK;
		}

		/// <summary>
		/// [Method] キャンセル要求 (処理中のグループは出力せずに終了)
		/// </summary>
		public void Cancel()
		{
			canceled = true;
		}

		public void Dispose()
		{
			canceled = true;
			if (thread != null && thread != Thread.CurrentThread)
			{
				thread.Join();
			}
			thread = null;
		}

		private void Run()
		{
			uint total = (uint)groups.Count;
			for (int i = 0; i < groups.Count && !canceled; i++)
			{
				string src = groups[i].Sources[0];
				string dst = groups[i].Dst;
				uint done = (uint)i;
				Action<uint> report = percent => NotifyBatchCurrentProgress?.Invoke(src, dst, ErrOK, done, total, percent);
				report(0);
				uint err = Composite(groups[i].Sources, dst, report, ref src);
				NotifyBatchCurrentProgress?.Invoke(src, dst, err, done + 1u, total, 100u);
			}
			NotifyBatchCompleted?.Invoke();
		}

		/// <summary>
		/// [Method] 1グループの合成をこのスレッドで行う (合成ツールのスタンドイン stubs/CompositeTool が使う)
		/// </summary>
		public static uint Merge(string[] sources, string dst, long jpegQuality)
		{
			string src = null;
			return new DSFHDRPQCompositeBatchProcess(null, jpegQuality).Composite(sources, dst, percent => { }, ref src);
		}

		/// <summary>
		/// 1グループの合成。処理中（失敗時はそのファイル）の入力ファイルを src に返す。
		/// </summary>
		private uint Composite(string[] sources, string dst, Action<uint> report, ref string src)
		{
			int width = 0, height = 0;
			float[] sum = null, weightSum = null;
			for (int k = 0; k < sources.Length; k++)
			{
				src = sources[k];
				if (!File.Exists(src))
				{
					return ErrFileIO;
				}
				byte[] px;
				try
				{
					using (var image = System.Drawing.Image.FromFile(src))
					using (var bmp = new Bitmap(image))
					{
						if (k == 0)
						{
							width = bmp.Width;
							height = bmp.Height;
							sum = new float[width * height * 3];
							weightSum = new float[width * height];
						}
						else if (bmp.Width != width || bmp.Height != height)
						{
							return ErrSizeMismatch;
						}
						px = ReadPixels(bmp);
					}
				}
				catch (OutOfMemoryException)
				{
					// GDI+ reports a file it cannot decode as out of memory.
					return ErrNotSupported;
				}
				catch (IOException)
				{
					return ErrFileIO;
				}
				for (int y = 0; y < height; y++)
				{
					if (canceled)
					{
						return ErrCanceled;
					}
					for (int x = 0, p = y * width; x < width; x++, p++)
					{
						// BGRA. The weight is the well-exposedness of the pixel: highest at mid grey.
						float b = px[p * 4], g = px[p * 4 + 1], r = px[p * 4 + 2];
						float l = (0.114f * b + 0.587f * g + 0.299f * r) / 255f - 0.5f;
						float w = (float)Math.Exp(-l * l / 0.08f) + 1e-4f;
						sum[p * 3] += b * w;
						sum[p * 3 + 1] += g * w;
						sum[p * 3 + 2] += r * w;
						weightSum[p] += w;
					}
				}
				report((uint)(90 * (k + 1) / sources.Length));
			}

			var outPx = new byte[width * height * 4];
			for (int p = 0; p < width * height; p++)
			{
				outPx[p * 4] = (byte)(sum[p * 3] / weightSum[p] + 0.5f);
				outPx[p * 4 + 1] = (byte)(sum[p * 3 + 1] / weightSum[p] + 0.5f);
				outPx[p * 4 + 2] = (byte)(sum[p * 3 + 2] / weightSum[p] + 0.5f);
				outPx[p * 4 + 3] = 255;
			}
			if (canceled)
			{
				return ErrCanceled;
			}
			return Save(outPx, width, height, dst);
		}

		private static byte[] ReadPixels(Bitmap bmp)
		{
			var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			try
			{
				var px = new byte[bmp.Width * bmp.Height * 4];
				for (int y = 0; y < bmp.Height; y++)
				{
					Marshal.Copy(data.Scan0 + y * data.Stride, px, y * bmp.Width * 4, bmp.Width * 4);
				}
				return px;
			}
			finally
			{
				bmp.UnlockBits(data);
			}
		}

		private uint Save(byte[] px, int width, int height, string dst)
		{
			ImageFormat format;
			switch (Path.GetExtension(dst).ToLowerInvariant())
			{
				case ".jpg":
				case ".jpeg":
					format = ImageFormat.Jpeg;
					break;
				case ".png":
					format = ImageFormat.Png;
					break;
				case ".tif":
				case ".tiff":
					format = ImageFormat.Tiff;
					break;
				case ".bmp":
					format = ImageFormat.Bmp;
					break;
				default:
					return ErrNotSupported;
			}
			try
			{
				using (var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
				{
					using (var argb = new Bitmap(width, height, PixelFormat.Format32bppArgb))
					{
						var data = argb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
						for (int y = 0; y < height; y++)
						{
							Marshal.Copy(px, y * width * 4, data.Scan0 + y * data.Stride, width * 4);
						}
						argb.UnlockBits(data);
						using (var g = Graphics.FromImage(bmp))
						{
							g.DrawImageUnscaled(argb, 0, 0);
						}
					}
					Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(dst)));
					if (format == ImageFormat.Jpeg)
					{
						var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
						using (var prms = new EncoderParameters(1))
						{
							prms.Param[0] = new EncoderParameter(Encoder.Quality, jpegQuality);
							bmp.Save(dst, codec, prms);
						}
					}
					else
					{
						bmp.Save(dst, format);
					}
				}
				return ErrOK;
			}
			catch (Exception)
			{
				return ErrFileIO;
			}
		}
	}
}
