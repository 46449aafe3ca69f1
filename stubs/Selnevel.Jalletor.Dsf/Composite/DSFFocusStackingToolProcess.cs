// Stand-in for the engine's focus stacking process used by the focus stacking tool and batch: loads the
// material images of a folder or a file list (JPEG, PNG, TIFF, BMP through System.Drawing), stacks them (per pixel
// the source with the highest local contrast: mean absolute Laplacian of the luminance in a
// (2 x radius + 1) square; the choice is softened over radius x feather / 100 pixels), applies
// brush corrections from one source, and saves the result as JPEG or TIFF at a given size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// 合焦画像作成の処理
	/// </summary>
	public class DSFFocusStackingToolProcess : IDisposable
	{
		/// <summary>素材画像として読む拡張子</summary>
		private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".bmp" };

		/// <summary>素材画像の画素 (BGR 各 1 バイト、行詰め)</summary>
		private readonly List<byte[]> sources = new List<byte[]>();

		/// <summary>素材画像のパス</summary>
		private readonly List<string> sourcePaths = new List<string>();

		/// <summary>合成結果の画素 (BGR)。合成前は null</summary>
		private byte[] result;

		/// <summary>素材画像のパス (名前順)</summary>
		public IReadOnlyList<string> SourcePaths => sourcePaths;

		/// <summary>画像サイズ</summary>
		public Size ImageSize { get; private set; }

		/// <summary>合成済みか</summary>
		public bool IsStacked => result != null;

		private DSFFocusStackingToolProcess()
		{
		}

		/// <summary>
		/// フォルダの素材画像を読み込む。2 枚以上で、すべて同じサイズでなければならない。
		/// </summary>
		public static uint Create(string folderPath, out DSFFocusStackingToolProcess process)
		{
			process = null;
			if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
			{
				return ERROR_FILE_IO;
			}
			List<string> files = Directory.GetFiles(folderPath)
				.Where(f => ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
				.OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase)
				.ToList();
			return Create(files, out process);
		}

		/// <summary>
		/// 素材画像のファイルを読み込む (深度合成バッチ)。2 枚以上で、すべて同じサイズでなければならない。
		/// </summary>
		public static uint Create(IList<string> files, out DSFFocusStackingToolProcess process)
		{
			process = null;
			if (files.Count < 2)
			{
				return ERROR_IMAGE;
			}
			var created = new DSFFocusStackingToolProcess();
			foreach (string file in files)
			{
				try
				{
					using (var image = new Bitmap(file))
					{
						if (created.sources.Count == 0)
						{
							created.ImageSize = image.Size;
						}
						else if (image.Size != created.ImageSize)
						{
							return ERROR_IMAGE;
						}
						created.sources.Add(ReadPixels(image));
						created.sourcePaths.Add(file);
					}
				}
				catch (ArgumentException)
				{
					return ERROR_FILE_FORMAT;
				}
			}
			process = created;
			return OK;
		}

		/// <summary>
		/// 素材画像を Bitmap で返す (呼び出し側が破棄する)
		/// </summary>
		public Bitmap CreateSourceBitmap(int index)
		{
			return WritePixels(sources[index], ImageSize);
		}

		/// <summary>
		/// 合成結果を Bitmap で返す (呼び出し側が破棄する)。合成前は null
		/// </summary>
		public Bitmap CreateResultBitmap()
		{
			return result == null ? null : WritePixels(result, ImageSize);
		}

		/// <summary>
		/// 合成する: 画素ごとに局所コントラストが最も高い素材を選ぶ
		/// </summary>
		/// <param name="radius">コントラストを測る範囲の半径 (画素)</param>
		/// <param name="feather">選択の境界をぼかす幅 (半径に対する百分率)</param>
		public uint Stack(int radius, int feather)
		{
			if (radius < 1 || feather < 0)
			{
				return ERROR_PARAMETER;
			}
			int width = ImageSize.Width;
			int height = ImageSize.Height;
			int count = width * height;

			// 素材ごとの局所コントラスト
			var contrasts = new List<float[]>();
			foreach (byte[] source in sources)
			{
				float[] gray = Luminance(source, count);
				var laplacian = new float[count];
				for (int y = 0; y < height; y++)
				{
					int up = Math.Max(y - 1, 0) * width;
					int down = Math.Min(y + 1, height - 1) * width;
					int row = y * width;
					for (int x = 0; x < width; x++)
					{
						int left = Math.Max(x - 1, 0);
						int right = Math.Min(x + 1, width - 1);
						float center = gray[row + x];
						laplacian[row + x] = Math.Abs(4 * center - gray[row + left] - gray[row + right] - gray[up + x] - gray[down + x]);
					}
				}
				contrasts.Add(BoxMean(laplacian, width, height, radius));
			}

			// 画素ごとに最も鋭い素材 (同じなら先の素材)
			var best = new int[count];
			for (int i = 0; i < count; i++)
			{
				float max = contrasts[0][i];
				for (int k = 1; k < contrasts.Count; k++)
				{
					if (contrasts[k][i] > max)
					{
						max = contrasts[k][i];
						best[i] = k;
					}
				}
			}

			var stacked = new byte[count * 3];
			int featherRadius = radius * feather / 100;
			if (featherRadius < 1)
			{
				for (int i = 0; i < count; i++)
				{
					Buffer.BlockCopy(sources[best[i]], i * 3, stacked, i * 3, 3);
				}
			}
			else
			{
				// 選択を素材ごとの重みにしてぼかし、重み付きで混ぜる (重みの和は 1)
				var sum = new float[count * 3];
				for (int k = 0; k < sources.Count; k++)
				{
					var mask = new float[count];
					bool used = false;
					for (int i = 0; i < count; i++)
					{
						if (best[i] == k)
						{
							mask[i] = 1;
							used = true;
						}
					}
					if (!used)
					{
						continue;
					}
					float[] weight = BoxMean(mask, width, height, featherRadius);
					byte[] source = sources[k];
					for (int i = 0; i < count; i++)
					{
						float w = weight[i];
						if (w > 0)
						{
							sum[i * 3] += w * source[i * 3];
							sum[i * 3 + 1] += w * source[i * 3 + 1];
							sum[i * 3 + 2] += w * source[i * 3 + 2];
						}
					}
				}
				for (int i = 0; i < sum.Length; i++)
				{
					stacked[i] = (byte)Math.Max(0, Math.Min(255, (int)Math.Round(sum[i])));
				}
			}
			result = stacked;
			return OK;
		}

		/// <summary>
		/// 局所補正: 円の範囲の合成結果を指定の素材で置き換える。
		/// 半径 radius の内側は素材そのまま、外側 radius x feather / 100 の幅で合成結果へなだらかに戻す。
		/// </summary>
		public uint LocalCorrect(int sourceIndex, Point center, int radius, int feather)
		{
			if (result == null || sourceIndex < 0 || sources.Count <= sourceIndex || radius < 1 || feather < 0)
			{
				return ERROR_PARAMETER;
			}
			byte[] source = sources[sourceIndex];
			double inner = radius;
			double outer = radius + radius * feather / 100.0;
			int reach = (int)Math.Ceiling(outer);
			int width = ImageSize.Width;
			for (int y = Math.Max(0, center.Y - reach); y <= Math.Min(ImageSize.Height - 1, center.Y + reach); y++)
			{
				for (int x = Math.Max(0, center.X - reach); x <= Math.Min(width - 1, center.X + reach); x++)
				{
					double distance = Math.Sqrt((double)(x - center.X) * (x - center.X) + (double)(y - center.Y) * (y - center.Y));
					double w = distance <= inner ? 1.0 : (distance < outer ? (outer - distance) / (outer - inner) : 0.0);
					if (w <= 0)
					{
						continue;
					}
					int i = (y * width + x) * 3;
					for (int c = 0; c < 3; c++)
					{
						result[i + c] = (byte)Math.Round(w * source[i + c] + (1 - w) * result[i + c]);
					}
				}
			}
			return OK;
		}

		/// <summary>
		/// 合成結果を保存する
		/// </summary>
		/// <param name="path">保存先</param>
		/// <param name="outputType">JPEG か TIFF</param>
		/// <param name="size">出力サイズ (画素)。合成結果と違えば拡大縮小する</param>
		/// <param name="quality">JPEG 画質 (1-10)</param>
		/// <param name="resolution">解像度 (dpi)</param>
		public uint Save(string path, JalletorSaveOutputType outputType, Size size, int quality, int resolution)
		{
			if (result == null || string.IsNullOrEmpty(path) || size.Width < 1 || size.Height < 1 || resolution < 1)
			{
				return ERROR_PARAMETER;
			}
			if (outputType != JalletorSaveOutputType.DSAVE_OUTPUT_JPEG && outputType != JalletorSaveOutputType.DSAVE_OUTPUT_TIFF)
			{
				// HEIF は System.Drawing では書けない
				return ERROR_PARAMETER;
			}
			using (Bitmap stacked = WritePixels(result, ImageSize))
			using (Bitmap output = size == ImageSize ? (Bitmap)stacked.Clone() : Resize(stacked, size))
			{
				output.SetResolution(resolution, resolution);
				try
				{
					if (outputType == JalletorSaveOutputType.DSAVE_OUTPUT_JPEG)
					{
						ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
						using (var parameters = new EncoderParameters(1))
						{
							parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)Math.Max(1, Math.Min(10, quality)) * 10);
							output.Save(path, codec, parameters);
						}
					}
					else
					{
						output.Save(path, ImageFormat.Tiff);
					}
				}
				catch (Exception e) when (e is ExternalException || e is IOException || e is UnauthorizedAccessException)
				{
					return ERROR_FILE_IO;
				}
			}
			return OK;
		}

		/// <summary>
		/// 破棄する
		/// </summary>
		public void Dispose()
		{
			sources.Clear();
			sourcePaths.Clear();
			result = null;
		}

		#region 画素処理

		private static Bitmap Resize(Bitmap image, Size size)
		{
			var resized = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(resized))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
				using (var attributes = new ImageAttributes())
				{
					attributes.SetWrapMode(WrapMode.TileFlipXY);
					g.DrawImage(image, new Rectangle(Point.Empty, size), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
				}
			}
			return resized;
		}

		private static byte[] ReadPixels(Bitmap image)
		{
			int width = image.Width;
			int height = image.Height;
			var pixels = new byte[width * height * 3];
			using (var copy = new Bitmap(width, height, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(copy))
				{
					g.DrawImage(image, new Rectangle(0, 0, width, height));
				}
				BitmapData data = copy.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				try
				{
					for (int y = 0; y < height; y++)
					{
						Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * width * 3, width * 3);
					}
				}
				finally
				{
					copy.UnlockBits(data);
				}
			}
			return pixels;
		}

		private static Bitmap WritePixels(byte[] pixels, Size size)
		{
			var image = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
			BitmapData data = image.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			try
			{
				for (int y = 0; y < size.Height; y++)
				{
					Marshal.Copy(pixels, y * size.Width * 3, data.Scan0 + y * data.Stride, size.Width * 3);
				}
			}
			finally
			{
				image.UnlockBits(data);
			}
			return image;
		}

		private static float[] Luminance(byte[] bgr, int count)
		{
			var gray = new float[count];
			for (int i = 0; i < count; i++)
			{
				gray[i] = 0.114f * bgr[i * 3] + 0.587f * bgr[i * 3 + 1] + 0.299f * bgr[i * 3 + 2];
			}
			return gray;
		}

		/// <summary>
		/// (2r+1) 四方の平均 (画像の外は数えない)。積分画像で求める。
		/// </summary>
		private static float[] BoxMean(float[] values, int width, int height, int r)
		{
			var integral = new double[(width + 1) * (height + 1)];
			for (int y = 0; y < height; y++)
			{
				double rowSum = 0;
				for (int x = 0; x < width; x++)
				{
					rowSum += values[y * width + x];
					integral[(y + 1) * (width + 1) + x + 1] = integral[y * (width + 1) + x + 1] + rowSum;
				}
			}
			var mean = new float[width * height];
			for (int y = 0; y < height; y++)
			{
				int y0 = Math.Max(0, y - r);
				int y1 = Math.Min(height, y + r + 1);
				for (int x = 0; x < width; x++)
				{
					int x0 = Math.Max(0, x - r);
					int x1 = Math.Min(width, x + r + 1);
					double sum = integral[y1 * (width + 1) + x1] - integral[y0 * (width + 1) + x1] - integral[y1 * (width + 1) + x0] + integral[y0 * (width + 1) + x0];
					mean[y * width + x] = (float)(sum / ((x1 - x0) * (y1 - y0)));
				}
			}
			return mean;
		}

		#endregion
	}
}
