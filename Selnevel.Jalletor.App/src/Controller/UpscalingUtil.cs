/*
 * Returns the outSupported flag from CanDLResizeForImageServer, or false for a null image.
 */
using Selnevel.Jalletor.Dsf.Image;
namespace Selnevel.Jalletor.App.Controller
{
	public class UpscalingUtil
	{
		public static bool isSupportedImage(DSFImage image)
		{
			if (image == null)
			{
				return false;
			}
			image.CanDLResizeForImageServer(out var outSupported);
			return outSupported;
		}
	}
}
