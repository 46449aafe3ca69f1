/*
 * Hands a mouse position on the preview image straight to Notify subscribers. Request keeps no
 * state and does nothing when nobody has subscribed.
 */
using System;
using System.Drawing;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// プレビュー上のマウス位置の移動を通知するイベント
	/// </summary>
	public class DAPEventPreviewMouseMove : IDAPRequest<Point>, IDAPNotify<Point>
	{
		public event Action<Point> Notify;

		public DAPEventPreviewMouseMove(DAPController ctrl)
		{
		}

		/// <param name="arg">プレビュー画像上のマウス位置</param>
		public void Request(Point arg)
		{
			if (Notify != null)
			{
				Notify(arg);
			}
		}
	}
}
