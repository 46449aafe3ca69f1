// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) preview process as the info views use it: the
// shooting information of the previewed file (the overlay's rows and the navigator's short lines, read from
// its Exif), the property IDs whose values differ from another image's (the "before" image), drawing to an
// HDR view, and cancelling a develop that is running.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Selnevel.Jalletor.Dsf.HDR;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image.Preview
{
	public partial class DSFPreviewProcess
	{
		/// <summary>
		/// The info IDs of the older settings (the file list's IDs) and the info item each shows in the preview.
		/// </summary>
		private static readonly Dictionary<uint, uint> OlderInfoIDs = new Dictionary<uint, uint>
		{
			{ 1073741825u, 260u }, { 1073741826u, 264u }, { 1073741828u, 261u }, { 1073741829u, 264u },
			{ 1073741830u, 271u }, { 1073741833u, 267u }, { 1073741834u, 267u }, { 1073741835u, 271u },
			{ 1073741836u, 283u }, { 1073741837u, 268u }, { 1073741839u, 274u }, { 1073741841u, 274u },
			{ 1073741844u, 279u }, { 1073741864u, 279u },
		};

		/// <summary>Set by CancelPreviewProcessing; a develop that is running checks it and stops.</summary>
		private volatile bool previewCancelRequested;

		internal override DSFImage InfoImage
		{
			get { return ParentImage; }
		}

		/// <summary>
		/// The shooting information rows (ID, label, value) of the IDs asked, in order; a value the
		/// file does not carry is null.
		/// </summary>
		public uint GetExifString(List<uint> idList, out List<Tuple<uint, string, string>> exifStringList)
		{
			exifStringList = new List<Tuple<uint, string, string>>();
			if (idList == null)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			ParseFileOnce();
			foreach (uint id in idList)
			{
				uint infoID;
				if (!OlderInfoIDs.TryGetValue(id, out infoID))
				{
					infoID = id;
				}
				exifStringList.Add(Tuple.Create(id, GetInfoLabel(infoID), GetInfoValue(infoID, ParentImage)));
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>
		/// The short shooting information under the file name: shutter speed and aperture, ISO speed and
		/// exposure compensation, focal length (lines with none of their items are left out).
		/// </summary>
		public uint GetSimpleExifInfo(out List<string> simpleExifInfoList)
		{
			ParseFileOnce();
			var lines = new[]
			{
				new[] { GetInfoValue(265u, ParentImage), GetInfoValue(266u, ParentImage) },
				new[] { IsoText(), GetInfoValue(263u, ParentImage) },
				new[] { GetInfoValue(268u, ParentImage) },
			};
			simpleExifInfoList = lines
				.Select(items => string.Join("  ", items.Where(i => !string.IsNullOrEmpty(i))))
				.Where(line => line.Length > 0)
				.ToList();
			return DPPMWareErrorCode.NoError;
		}

		private string IsoText()
		{
			string iso = GetInfoValue(273u, ParentImage);
			return iso == null ? null : "ISO " + iso;
		}

		/// <summary>
		/// The property IDs whose values differ between this preview and the image of the handle
		/// (set on one only, or set to other values), in ascending order.
		/// </summary>
		public uint GetDifferentPropertyIDEx(IntPtr jalletorImage, out List<uint> idList)
		{
			idList = new List<uint>();
			DSFImageObject other = DSFImageObject.FromHandle(jalletorImage);
			if (other == null)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			foreach (uint id in PropertyData.Keys.Union(other.PropertyData.Keys))
			{
				object mine, theirs;
				bool hasMine = PropertyData.TryGetValue(id, out mine);
				bool hasTheirs = other.PropertyData.TryGetValue(id, out theirs);
				if (hasMine != hasTheirs || !ValuesEqual(mine, theirs))
				{
					idList.Add(id);
				}
			}
			idList.Sort();
			return DPPMWareErrorCode.NoError;
		}

		private static bool ValuesEqual(object a, object b)
		{
			var arrayA = a as Array;
			var arrayB = b as Array;
			if (arrayA != null && arrayB != null)
			{
				return arrayA.Cast<object>().SequenceEqual(arrayB.Cast<object>());
			}
			return Equals(a, b);
		}

		/// <summary>
		/// Draws the developed preview through the HDR view of the controller at the area's position.
		/// Without a controller (no HDR view) nothing is drawn and InvalidParameter is answered.
		/// </summary>
		public uint DrawToHDRView(DSFHDRViewController controller, Rectangle rect)
		{
			if (controller == null)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			if (preview == null)
			{
				return DPPMWareErrorCode.PropertyUnavailable;
			}
			controller.SetImageData(this, rect.Location);
			controller.Invalidate();
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>
		/// Stops the develop that is running: it checks the flag between its steps and ends without
		/// replacing the preview or telling that an image is ready. The next develop starts afresh.
		/// </summary>
		public uint CancelPreviewProcessing()
		{
			previewCancelRequested = true;
			return DPPMWareErrorCode.NoError;
		}
	}
}
