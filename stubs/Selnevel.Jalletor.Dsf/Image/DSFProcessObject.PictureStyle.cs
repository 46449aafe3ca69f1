// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) picture styles of one file beyond the standard
// ones: each additional style the recipe names (auto 135, fine detail 136, user defined 33, from a file 255)
// with its name, and the style at capture with its name.
using System;
using System.Collections.Generic;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFProcessObject
	{
		/// <summary>The additional picture styles of the file's recipe: ID and name of each that has a name.</summary>
		public uint GetAdditionalPictureStyles(out List<Tuple<uint, string>> pictureStyles)
		{
			pictureStyles = new List<Tuple<uint, string>>();
			foreach (uint id in new uint[] { 135u, 136u, 33u, 255u })
			{
				string name = GetPictureStyleName(id);
				if (!string.IsNullOrEmpty(name))
				{
					pictureStyles.Add(Tuple.Create(id, name));
				}
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The picture style at capture with its name (the name only for the additional styles).</summary>
		public uint GetPictureStyleAtCaptureInfo(out Tuple<uint, string> pictureStyle)
		{
			uint id;
			uint result = GetPictureStyleAtCaptureInfo(out id);
			pictureStyle = (result == DPPMWareErrorCode.NoError) ? Tuple.Create(id, GetPictureStyleName(id) ?? string.Empty) : null;
			return result;
		}

		private string GetPictureStyleName(uint id)
		{
			switch (id)
			{
				case 135u:
					return AdditionalAutoPictureStyleString;
				case 136u:
					return AdditionalFineDetailPictureStyleString;
				case 33u:
				case 34u:
				case 35u:
					return AdditionalUserPictureStyleString;
				case 255u:
					return AdditionalFilePictureStyleString;
			}
			return null;
		}
	}
}
