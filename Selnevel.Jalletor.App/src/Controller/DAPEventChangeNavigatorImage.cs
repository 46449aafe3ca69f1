/*
 * Turns a requested thumbnail ID into a Notify event that carries the matching image from the
 * controller's thumbnail list.
 */
using Selnevel.Jalletor.Dsf.Image;
using System;

namespace Selnevel.Jalletor.App.Controller
{
	public class DAPEventChangeNavigatorImage : IDAPRequest<ulong>, IDAPNotify<DSFImage>
	{
		public event Action<DSFImage> Notify;

		private DAPController _ctrl;

		public DAPEventChangeNavigatorImage(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		public void Request(ulong arg)
		{
			// With no listeners, no search is done, and an unmatched ID raises nothing.
			if (Notify != null)
			{
				DSFImage image = _ctrl.ThumbnailList.Find(t => t.ThumbnailID == arg);
				if (image != null)
				{
					Notify(image);
				}
			}
		}
	}
}
