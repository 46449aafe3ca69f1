// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) file information by ID: for each ID asked, one
// label and value pair, the value read from the file (its name, size, date and Exif tags through
// System.Drawing). An ID the file has no value for gets its label and an empty value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFProcessObject
	{
		/// <summary>The file information of each ID, in the order asked, read from this file.</summary>
		public uint GetExifInfoEx(List<uint> ids, out List<KeyValuePair<string, string>> props)
		{
			return GetExifInfoEx(ids, out props, null);
		}

		/// <summary>
		/// The file information of each ID, in the order asked: read from the image when one is given,
		/// else from this file.
		/// </summary>
		public uint GetExifInfoEx(List<uint> ids, out List<KeyValuePair<string, string>> props, DSFImage image)
		{
			DSFProcessObject source = (image != null) ? (DSFProcessObject)image : this;
			source.RequestParseFile();
			props = new List<KeyValuePair<string, string>>();
			foreach (uint id in ids ?? new List<uint>())
			{
				props.Add(new KeyValuePair<string, string>(GetExifInfoLabel(id), source.GetExifInfoValue(id) ?? string.Empty));
			}
			return Selnevel.Jalletor.Dsf.Utility.DPPMWareErrorCode.NoError;
		}

		private static string GetExifInfoLabel(uint id)
		{
			switch (id)
			{
				case 259u: return "Shooting mode";
				case 260u: return "File name";
				case 261u: return "Shooting date/time";
				case 262u: return "Image size";
				case 263u: return "Exposure compensation";
				case 264u: return "Metering mode";
				case 265u: return "Shutter speed";
				case 266u: return "Aperture value";
				case 267u: return "Color space";
				case 268u: return "Focal length";
				case 271u: return "Lens name";
				case 272u: return "Lens";
				case 273u: return "ISO speed";
				case 275u: return "White balance";
				case 276u: return "Flash";
				case 277u: return "Camera name";
				case 280u: return "Extension";
				case 281u: return "Exposure mode";
				case 283u: return "Bit depth";
				case 286u: return "Lens serial number";
			}
			return string.Empty;
		}

		private string GetExifInfoValue(uint id)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			switch (id)
			{
				case 260u:
					return Path.GetFileName(fullName);
				case 261u:
					return ShootDate == DateTime.MinValue ? null : ShootDate.ToString("yyyy/MM/dd HH:mm:ss", inv);
				case 262u:
					return ImageSize.IsEmpty ? null : string.Format(inv, "{0}x{1}", ImageSize.Width, ImageSize.Height);
				case 263u:
					double? bias = GetExifRational(0x9204);
					return bias.HasValue ? bias.Value.ToString("+0.0;-0.0;0", inv) : null;
				case 264u:
					return GetExifNumber(0x9207)?.ToString(inv);
				case 265u:
					double? time = GetExifRational(0x829A);
					if (!time.HasValue || time.Value <= 0)
					{
						return null;
					}
					return time.Value < 1 ? "1/" + Math.Round(1 / time.Value).ToString(inv) : time.Value.ToString("0.#", inv) + "\"";
				case 266u:
					double? fNumber = GetExifRational(0x829D);
					return fNumber.HasValue ? DSFImage.CustomizeStringForAv(fNumber.Value.ToString(inv)) : null;
				case 267u:
					uint? colorSpace = GetExifNumber(0xA001);
					return colorSpace.HasValue ? (colorSpace.Value == 1 ? "sRGB" : "Uncalibrated") : null;
				case 268u:
					double? focal = GetExifRational(0x920A);
					return focal.HasValue ? focal.Value.ToString("0.#", inv) + "mm" : null;
				case 271u:
				case 272u:
					return GetExifText(0xA434);
				case 273u:
					return GetExifNumber(0x8827)?.ToString(inv);
				case 275u:
					uint? whiteBalance = GetExifNumber(0xA403);
					return whiteBalance.HasValue ? (whiteBalance.Value == 0 ? "Auto" : "Manual") : null;
				case 276u:
					uint? flash = GetExifNumber(0x9209);
					return flash.HasValue ? ((flash.Value & 1) != 0 ? "On" : "Off") : null;
				case 277u:
					return GetExifText(0x0110);
				case 280u:
					return Path.GetExtension(fullName).TrimStart('.').ToUpperInvariant();
				case 281u:
					uint? exposureMode = GetExifNumber(0xA402);
					return exposureMode.HasValue ? (exposureMode.Value == 0 ? "Auto" : exposureMode.Value == 1 ? "Manual" : "Auto bracket") : null;
				case 283u:
					uint? bits = GetExifNumber(0x0102);
					return (bits ?? 8u).ToString(inv) + "bit";
				case 286u:
					return GetExifText(0xA435);
			}
			return null;
		}
	}
}
