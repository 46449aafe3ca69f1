// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) shooting information of a file: the info items by the
// engine's IDs (257-287, as the App's settings, info overlays and thumbnail views ask for them), each read from
// the file's Exif (System.Drawing PropertyItems, standard Exif tag numbers) or from the file itself, and named
// with the label the App shows it under. An item the file does not carry has an empty value.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using Selnevel.Jalletor.Dsf.Utility;
using Strings = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFProcessObject
	{
		/// <summary>
		/// The label and value of each info item asked for, in the order asked (one pair an ID).
		/// image: the image whose check mark and rating are shown (this object's own image when null).
		/// </summary>
		public uint GetExifInfoEx(List<uint> idList, out List<KeyValuePair<string, string>> props, DSFImage image = null)
		{
			props = new List<KeyValuePair<string, string>>();
			if (idList == null)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			ParseFileOnce();
			foreach (uint id in idList)
			{
				props.Add(new KeyValuePair<string, string>(GetInfoLabel(id), GetInfoValue(id, image) ?? string.Empty));
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The image that holds the check mark and rating of this object.</summary>
		internal virtual DSFImage InfoImage
		{
			get { return this as DSFImage; }
		}

		/// <summary>The label the App shows an info item under (empty for an ID it names nowhere).</summary>
		internal static string GetInfoLabel(uint id)
		{
			switch (id)
			{
				case 257u: return Strings.LOCAL0942;
				case 258u: return Strings.LOCAL0943;
				case 259u: return Strings.LOCAL1329;
				case 260u: return Strings.LOCAL0938;
				case 261u: return Strings.LOCAL0941;
				case 262u: return Strings.LOCAL0944;
				case 263u: return Strings.LOCAL1325;
				case 264u: return Strings.LOCAL1330;
				case 265u: return Strings.LOCAL0947;
				case 266u: return Strings.LOCAL0948;
				case 267u: return Strings.LOCAL1350;
				case 268u: return Strings.LOCAL0946;
				case 271u: return Strings.LOCAL1328;
				case 272u: return Strings.LOCAL0945;
				case 273u: return Strings.LOCAL0949;
				case 274u: return Strings.LOCAL1349;
				case 275u: return Strings.LOCAL1333;
				case 276u: return Strings.LOCAL1332;
				case 277u: return Strings.LOCAL0939;
				case 278u: return Strings.LOCAL1351;
				case 279u: return Strings.LOCAL1352;
				case 280u: return Strings.LOCAL0940;
				case 281u: return Strings.LOCAL1334;
				case 283u: return Strings.LOCAL0955;
				case 285u: return Strings.LOCAL1399;
				case 286u: return Strings.LOCAL1738;
				case 287u: return Strings.LOCAL1405;
				default: return string.Empty;
			}
		}

		/// <summary>The value of an info item read from the file; null when the file does not carry it.</summary>
		internal string GetInfoValue(uint id, DSFImage image)
		{
			DSFImage owner = image ?? InfoImage;
			switch (id)
			{
				case 257u: return owner?.Checkmark.ToString(CultureInfo.InvariantCulture);
				case 258u: return owner?.Rating.ToString(CultureInfo.InvariantCulture);
				case 259u: return ExifName(0x8822, "Not defined", "Manual", "Program AE", "Aperture-priority AE", "Shutter-priority AE", "Creative", "Action", "Portrait", "Landscape");
				case 260u: return Name.Length > 0 ? Name : null;
				case 261u: return ExifDate(0x9003);
				case 262u: return ImageSize.IsEmpty ? null : string.Format(CultureInfo.InvariantCulture, "{0}x{1}", ImageSize.Width, ImageSize.Height);
				case 263u: return ExposureCompensationText();
				case 264u: return MeteringModeText();
				case 265u: return ShutterSpeedText();
				case 266u: return FormatRational(0x829D, "F{0:0.0}");
				case 267u: return ColorSpaceText();
				case 268u: return FormatRational(0x920A, "{0:0.0}mm");
				case 271u: case 272u: return NullIfEmpty(GetExifText(0xA434));
				case 273u: return GetExifNumber(0x8827)?.ToString(CultureInfo.InvariantCulture);
				case 275u: return ExifName(0xA403, "Auto", "Manual");
				case 276u: return FlashText();
				case 277u: return NullIfEmpty(GetExifText(0x0110));
				case 278u: case 279u: return IsSupportedFile && !ImageSize.IsEmpty ? FileType.ToString() : null;
				case 280u: return NullIfEmpty(Path.GetExtension(FullName).TrimStart('.').ToUpperInvariant());
				case 281u: return ExifName(0xA402, "Auto exposure", "Manual exposure", "Auto bracket");
				case 283u: return BitDepthText();
				case 286u: return NullIfEmpty(GetExifText(0xA435));
				default: return null;
			}
		}

		/// <summary>The name of an Exif SHORT value by its number (index into names).</summary>
		private string ExifName(int tag, params string[] names)
		{
			uint? value = GetExifNumber(tag);
			return value.HasValue && value.Value < names.Length ? names[value.Value] : null;
		}

		private string ExifDate(int tag)
		{
			DateTime date;
			string text = GetExifText(tag);
			return text != null && DateTime.TryParseExact(text, "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
				? date.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) : null;
		}

		private string FormatRational(int tag, string format)
		{
			double? value = GetExifRational(tag);
			return value.HasValue ? string.Format(CultureInfo.InvariantCulture, format, value.Value) : null;
		}

		private string ShutterSpeedText()
		{
			double? time = GetExifRational(0x829A);
			if (!time.HasValue || time.Value <= 0)
			{
				return null;
			}
			return time.Value < 1.0
				? string.Format(CultureInfo.InvariantCulture, "1/{0}", Math.Round(1.0 / time.Value))
				: string.Format(CultureInfo.InvariantCulture, "{0:0.#}\"", time.Value);
		}

		private string ExposureCompensationText()
		{
			double? bias = GetExifRational(0x9204);
			if (!bias.HasValue)
			{
				return null;
			}
			return Math.Abs(bias.Value) < 0.05 ? "0" : bias.Value.ToString("+0.0;-0.0", CultureInfo.InvariantCulture);
		}

		private string MeteringModeText()
		{
			uint? mode = GetExifNumber(0x9207);
			if (mode == 255u)
			{
				return "Other";
			}
			return ExifName(0x9207, "Unknown", "Average", "Center-weighted average", "Spot", "Multi-spot", "Evaluative", "Partial");
		}

		private string ColorSpaceText()
		{
			switch (GetExifNumber(0xA001))
			{
				case 1u: return "sRGB";
				case 2u: return "Adobe RGB";
				case 0xFFFFu: return "Uncalibrated";
				default: return null;
			}
		}

		private string FlashText()
		{
			uint? flash = GetExifNumber(0x9209);
			return flash.HasValue ? ((flash.Value & 1u) != 0 ? "On" : "Off") : null;
		}

		/// <summary>Bits a channel of the pixel format read from the file.</summary>
		private string BitDepthText()
		{
			int bits;
			switch (FilePixelFormat)
			{
				case PixelFormat.Undefined: return null;
				case PixelFormat.Format1bppIndexed: bits = 1; break;
				case PixelFormat.Format4bppIndexed: bits = 4; break;
				case PixelFormat.Format16bppGrayScale:
				case PixelFormat.Format48bppRgb:
				case PixelFormat.Format64bppArgb:
				case PixelFormat.Format64bppPArgb: bits = 16; break;
				default: bits = 8; break;
			}
			return string.Format(CultureInfo.InvariantCulture, "{0}bit", bits);
		}

		private static string NullIfEmpty(string text)
		{
			return string.IsNullOrEmpty(text) ? null : text;
		}
	}
}
