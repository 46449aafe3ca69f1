// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) metadata of an image: the XMP/IPTC items of the file
// (its XMP packet: the TIFF XMP tag, or the packet embedded in a JPEG; Windows and Exif comments from the Exif
// tags), and the additional picture styles the image's recipe names.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Selnevel.Jalletor.Dsf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		private static readonly XNamespace Dc = "http://purl.org/dc/elements/1.1/";
		private static readonly XNamespace Xmp = "http://ns.adobe.com/xap/1.0/";
		private static readonly XNamespace XmpRights = "http://ns.adobe.com/xap/1.0/rights/";
		private static readonly XNamespace MicrosoftPhoto = "http://ns.microsoft.com/photo/1.0/";
		private static readonly XNamespace Photoshop = "http://ns.adobe.com/photoshop/1.0/";
		private static readonly XNamespace Iptc4xmpCore = "http://iptc.org/std/Iptc4xmpCore/1.0/xmlns/";
		private static readonly XNamespace ExifNs = "http://ns.adobe.com/exif/1.0/";
		private static readonly XNamespace Aux = "http://ns.adobe.com/exif/1.0/aux/";
		private static readonly XNamespace Tiff = "http://ns.adobe.com/tiff/1.0/";
		private static readonly XNamespace Rdf = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";

		/// <summary>
		/// The values of the items (IDs of the category's enum) in the order asked, one for each; an item
		/// the file does not carry is null.
		/// </summary>
		public uint GetXmpInfo(JalletorXMPIPTCCategoryID category, List<uint> idList, out List<string> infoList)
		{
			infoList = new List<string>();
			ParseFileOnce();
			XDocument xmp = ReadXmpPacket();
			foreach (uint id in idList ?? new List<uint>())
			{
				infoList.Add(category == JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_DESCRIPTION
					? GetDescriptionItem(xmp, (JalletorDescriptionID)id)
					: GetIptcItem(xmp, (JalletorIptcDirID)id));
			}
			return idList == null ? DPPMWareErrorCode.InvalidParameter : DPPMWareErrorCode.NoError;
		}

		private string GetDescriptionItem(XDocument xmp, JalletorDescriptionID id)
		{
			switch (id)
			{
				case JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_DESCRIPTION: return XmpValue(xmp, Dc + "description");
				case JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_RATING: return XmpValue(xmp, Xmp + "Rating");
				case JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_RATING_PERCENT: return XmpValue(xmp, MicrosoftPhoto + "Rating");
				case JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_CREATOR: return XmpValue(xmp, Dc + "creator");
				case JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_RIGHTS: return XmpValue(xmp, Dc + "rights");
				case JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_USAGETERMS: return XmpValue(xmp, XmpRights + "UsageTerms");
				case JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_KEYWORD: return XmpValue(xmp, Dc + "subject");
				case JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_COMMENT: return WindowsComment();
				case JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_USER_COMMENT: return ExifUserComment() ?? XmpValue(xmp, ExifNs + "UserComment");
				default: return null;
			}
		}

		private string GetIptcItem(XDocument xmp, JalletorIptcDirID id)
		{
			switch (id)
			{
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_COUNTRY_CODE: return XmpValue(xmp, Iptc4xmpCore + "CountryCode");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_COUNTRY_NAME: return XmpValue(xmp, Photoshop + "Country");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_PROVINCE: return XmpValue(xmp, Photoshop + "State");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_CITY: return XmpValue(xmp, Photoshop + "City");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_LOCATION: return XmpValue(xmp, Iptc4xmpCore + "Location");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_ZIP: return XmpValue(xmp, Iptc4xmpCore + "CiAdrPcode");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_CREDIT: return XmpValue(xmp, Photoshop + "Credit");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_SOURCE: return XmpValue(xmp, Photoshop + "Source");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_DEST_URL: return XmpValue(xmp, Iptc4xmpCore + "CiUrlWork");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_PHONE_NUMBER: return XmpValue(xmp, Iptc4xmpCore + "CiTelWork");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_HEADLINE: return XmpValue(xmp, Photoshop + "Headline");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_INSTUCTIONS: return XmpValue(xmp, Photoshop + "Instructions");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_OWNER: return XmpValue(xmp, XmpRights + "Owner");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_SERIAL: return XmpValue(xmp, Aux + "SerialNumber");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_CAPTION_WRITER: return XmpValue(xmp, Photoshop + "CaptionWriter");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_WRITER: return XmpValue(xmp, Dc + "creator");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_WIDTH: return XmpValue(xmp, Tiff + "ImageWidth") ?? XmpValue(xmp, ExifNs + "PixelXDimension") ?? (ImageSize.IsEmpty ? null : ImageSize.Width.ToString());
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_HEIGHT: return XmpValue(xmp, Tiff + "ImageLength") ?? XmpValue(xmp, ExifNs + "PixelYDimension") ?? (ImageSize.IsEmpty ? null : ImageSize.Height.ToString());
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_CONTENTS_SUBJECT: return XmpValue(xmp, Iptc4xmpCore + "SubjectCode");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_CONTENTS_PROVIDER: return XmpValue(xmp, Dc + "creator");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_CONTENTS_CATEGORY: return XmpValue(xmp, Photoshop + "Category");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_CONTENTS_SUPPL_CATEGORY: return XmpValue(xmp, Photoshop + "SupplementalCategories");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_CONTENTS_RIGHTS: return XmpValue(xmp, Dc + "rights");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_ORIGINAL_TRANSMIOSSION: return XmpValue(xmp, Photoshop + "TransmissionReference");
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_CREATION_DATE: return DatePart(XmpValue(xmp, Photoshop + "DateCreated"), true);
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_CREATION_TIME: return DatePart(XmpValue(xmp, Photoshop + "DateCreated"), false);
				case JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_COMMENT: return WindowsComment();
				default: return null;
			}
		}

		/// <summary>The date (yyyy-MM-dd) or the time part of an XMP date ("yyyy-MM-ddTHH:mm:ss..."), null when absent.</summary>
		private static string DatePart(string value, bool date)
		{
			if (value == null)
			{
				return null;
			}
			int t = value.IndexOf('T');
			return date ? (t < 0 ? value : value.Substring(0, t)) : (t < 0 ? null : value.Substring(t + 1));
		}

		/// <summary>An XMP property as an element or an attribute; a list (rdf:Alt, Seq, Bag) is joined by "; ".</summary>
		private static string XmpValue(XDocument xmp, XName name)
		{
			if (xmp == null)
			{
				return null;
			}
			XAttribute attribute = xmp.Descendants().Attributes(name).FirstOrDefault();
			if (attribute != null)
			{
				return attribute.Value;
			}
			XElement element = xmp.Descendants(name).FirstOrDefault();
			if (element == null)
			{
				return null;
			}
			var items = element.Descendants(Rdf + "li").Select(li => li.Value.Trim()).Where(v => v.Length > 0).ToList();
			string text = items.Count > 0 ? string.Join("; ", items) : element.Value.Trim();
			return text.Length > 0 ? text : null;
		}

		/// <summary>The file's XMP packet: the TIFF XMP tag (700), else the packet found in the file; null without one.</summary>
		private XDocument ReadXmpPacket()
		{
			string text = null;
			PropertyItem item;
			if (ExifItems.TryGetValue(0x02BC, out item) && item.Value != null)
			{
				text = Encoding.UTF8.GetString(item.Value);
			}
			else if (IsSupportedFile && File.Exists(FullName))
			{
				try
				{
					text = Encoding.UTF8.GetString(File.ReadAllBytes(FullName));
				}
				catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
				{
					return null;
				}
			}
			int start = text?.IndexOf("<x:xmpmeta", StringComparison.Ordinal) ?? -1;
			int end = start < 0 ? -1 : text.IndexOf("</x:xmpmeta>", start, StringComparison.Ordinal);
			if (end < 0)
			{
				return null;
			}
			try
			{
				return XDocument.Parse(text.Substring(start, end + "</x:xmpmeta>".Length - start));
			}
			catch (XmlException)
			{
				return null;
			}
		}

		/// <summary>The Windows comment (Exif XPComment, UTF-16), null when absent.</summary>
		private string WindowsComment()
		{
			PropertyItem item;
			if (!ExifItems.TryGetValue(0x9C9C, out item) || item.Value == null)
			{
				return null;
			}
			string text = Encoding.Unicode.GetString(item.Value).TrimEnd('\0', ' ');
			return text.Length > 0 ? text : null;
		}

		/// <summary>The Exif UserComment (8 bytes naming the character code, then the text), null when absent.</summary>
		private string ExifUserComment()
		{
			PropertyItem item;
			if (!ExifItems.TryGetValue(0x9286, out item) || item.Value == null || item.Value.Length <= 8)
			{
				return null;
			}
			string code = Encoding.ASCII.GetString(item.Value, 0, 8).TrimEnd('\0', ' ');
			Encoding encoding = code == "UNICODE" ? Encoding.BigEndianUnicode : Encoding.UTF8;
			string text = encoding.GetString(item.Value, 8, item.Value.Length - 8).TrimEnd('\0', ' ');
			return text.Length > 0 ? text : null;
		}

		/// <summary>
		/// The additional picture styles the image's recipe names: auto (135), fine detail (136), the
		/// user style (33) and the picture style file (255).
		/// </summary>
		public uint GetAdditionalPictureStyles(out List<Tuple<uint, string>> styles)
		{
			styles = new List<Tuple<uint, string>>();
			AddStyle(styles, 135u, AdditionalAutoPictureStyleString);
			AddStyle(styles, 136u, AdditionalFineDetailPictureStyleString);
			AddStyle(styles, 33u, AdditionalUserPictureStyleString);
			AddStyle(styles, 255u, AdditionalFilePictureStyleString);
			return DPPMWareErrorCode.NoError;
		}

		private static void AddStyle(List<Tuple<uint, string>> styles, uint id, string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				styles.Add(Tuple.Create(id, name));
			}
		}
	}
}
