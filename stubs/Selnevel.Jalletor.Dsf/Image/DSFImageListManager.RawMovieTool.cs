// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image list as the RAW movie tool lists a script (the
// VIRTUAL path attribute): the image stands for the movie the script names with the script's RAW movie info
// (frame count, current frame, IN/OUT points); a script without it gets the movie's own (IN the first frame,
// OUT the last).
using System.Collections.Generic;
using Selnevel.Jalletor.Dcf.Utility.VPP;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageListManager
	{
		private static void ApplyToolScript(string scriptPath, JalletorPathAttribute attribute, List<DSFImage> images)
		{
			DSFRawMovieToolScript script;
			if (attribute != JalletorPathAttribute.VIRTUAL || images.Count != 1 || IsError(DSFRawMovieToolScript.Create(scriptPath, out script)))
			{
				return;
			}
			using (script)
			{
				JalletorRawMovieInfo? info = script.RawMovieInfo;
				if (!info.HasValue)
				{
					VPPMovieSource source = VPPMovieSource.Open(images[0].GetFullName());
					if (source == null || source.FrameCount < 1)
					{
						return;
					}
					info = new JalletorRawMovieInfo { frameCount = (uint)source.FrameCount, pointOUT = (uint)source.FrameCount - 1 };
				}
				images[0].SetPropertyDataWithID((uint)JalletorPropertyID.JALLETOR_MWPROP_RAWMOVIE_INFO, info.Value);
			}
		}
	}
}
