/*
 * Picks the single image a convert save works on, asking the controller's apply-target event with
 * false for SaveConvert and true for SaveConvertFromMovie. In a 32-bit process an image flagged
 * IsExceededImage is dropped, so the caller gets null, and any other operation type also yields
 * null.
 */
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
namespace Selnevel.Jalletor.App.Controller
{
	public class DAPEventGetSaveTargetImage : IDAPRequestWithResult<DAPSaveOperationType, DSFImage>
	{
		private DAPController _ctrl;

		public DAPEventGetSaveTargetImage(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		public DSFImage Request(DAPSaveOperationType arg)
		{
			DSFImage dSFImage = null;
			switch (arg)
			{
			case DAPSaveOperationType.SaveConvert:
				dSFImage = _ctrl.EventGetApplyTargetImage.Request(false);
				if (JALLETORUtility.Is32BitProcess() && dSFImage != null && dSFImage.IsExceededImage)
				{
					dSFImage = null;
				}
				break;
			case DAPSaveOperationType.SaveConvertFromMovie:
				dSFImage = _ctrl.EventGetApplyTargetImage.Request(true);
				if (JALLETORUtility.Is32BitProcess() && dSFImage != null && dSFImage.IsExceededImage)
				{
					dSFImage = null;
				}
				break;
			}
			return dSFImage;
		}
	}
}
