/*
 * Builds the list of images a save operation acts on, returning the empty array set first when no
 * case matches. SaveOverwrite and SaveAs request with all three flags true. SaveBatch uses the
 * parameterless request in select-edit mode and (false, true, false) otherwise. SaveRawMovie wraps
 * the movie-derived single apply target.
 */
using System;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
namespace Selnevel.Jalletor.App.Controller
{
	public class DAPEventGetSaveTargetImageList : IDAPRequestWithResult<DAPSaveOperationType, DSFImage[]>
	{
		private DAPController _ctrl;

		public DAPEventGetSaveTargetImageList(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		public DSFImage[] Request(DAPSaveOperationType arg)
		{
			DSFImage[] array = new DSFImage[0];
			switch (arg)
			{
			case DAPSaveOperationType.SaveOverwrite:
			case DAPSaveOperationType.SaveAs:
				array = _ctrl.EventGetApplyTargetImageList.Request(true, true, true);
				break;
			case DAPSaveOperationType.SaveBatch:
				if (DAPLayoutManager.Instance.IsSelectEditMode)
				{
					array = _ctrl.EventGetApplyTargetImageList.Request();
				}
				else
				{
					array = _ctrl.EventGetApplyTargetImageList.Request(false, true, false);
				}
				// Only the batch case drops IsExceededImage entries in a 32-bit process; other
				// cases return them untouched.
				if (JALLETORUtility.Is32BitProcess())
				{
					DSFImage[] array2 = Array.FindAll(array, (DSFImage i) => !i.IsExceededImage);
					array = array2;
				}
				break;
			case DAPSaveOperationType.SaveRawMovie:
			{
				DSFImage dSFImage = _ctrl.EventGetApplyTargetImage.Request(true);
				if (dSFImage != null)
				{
					array = new DSFImage[1] { dSFImage };
				}
				break;
			}
			}
			return array;
		}
	}
}
