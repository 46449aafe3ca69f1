/*
 * Passes a navigator size change to listeners, then re-sends the focused thumbnail's ID through
 * the image event so image listeners refresh.
 */
using Selnevel.Jalletor.App.Utility;
using System;

namespace Selnevel.Jalletor.App.Controller
{
	public class DAPEventChangeNavigatorSize : IDAPRequest<DAPNavigatorImageSizeType>, IDAPNotify<DAPNavigatorImageSizeType>
	{
		public event Action<DAPNavigatorImageSizeType> Notify;

		private DAPController _ctrl;
		public DAPEventChangeNavigatorSize(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		public void Request(DAPNavigatorImageSizeType arg)
		{
			if (Notify != null)
			{
				Notify(arg);
			}
			// Runs even when the size event has no listeners.
			_ctrl.EventChangeNavigatorImage.Request(_ctrl.FocusThumbnailID);
		}
	}
}
