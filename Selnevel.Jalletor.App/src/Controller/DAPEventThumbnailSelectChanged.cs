/*
 * Records focus and selection changes, works out what changed, pushes the new state to the
 * controller and the image list manager, then notifies subscribers. The first two overloads fill
 * in defaults and forward to the four-argument Request. That overload compares against the focus
 * ID and selection it stored on the previous call, and it does so before overwriting them, so
 * every call reports changes relative to the one before. State is written before Notify runs, so
 * subscribers reading FocusThumbnailID or the manager's selected list see the new values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// サムネイルのフォーカス・選択状態が変わったことを通知するイベント
	/// </summary>
	public class DAPEventThumbnailSelectChanged : IDAPRequest<DSFImage[]>, IDAPRequest<DSFImage, uint, DSFImage[]>,
		IDAPRequest<DSFImage, uint, DSFImage[], bool>, IDAPNotify<DSFImage, DSFImage[], JALLETORThumbnailSelectChangedArgs>
	{
		/// <summary>
		/// フォーカス画像、選択画像、変更内容
		/// </summary>
		public event Action<DSFImage, DSFImage[], JALLETORThumbnailSelectChangedArgs> Notify;

		private DAPController _ctrl;

		private DAPJalletorServiceFramework _dsf;

		/// <summary>
		/// 前回通知した選択画像
		/// </summary>
		private DSFImage[] lastSelected = new DSFImage[0];

		/// <summary>
		/// 前回通知したフォーカス画像のID
		/// </summary>
		private ulong lastFocusID = ulong.MaxValue;

		public DAPEventThumbnailSelectChanged(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			_ctrl = ctrl;
			_dsf = dsf;
		}

		/// <summary>
		/// フォーカスはそのままで選択画像を通知する
		/// </summary>
		/// <param name="selected">選択画像</param>
		public void Request(DSFImage[] selected)
		{
			DSFImage focus = _ctrl.FocusThumbnail;
			// A focus image missing from ThumbnailList gives -1, which is sent as uint.MaxValue.
			// The next overload then reports it as FocusIndex -1 through the unchecked cast and
			// leaves ThumbnailProcessFocusIndex alone.
			int index = focus == null ? -1 : _ctrl.ThumbnailList.IndexOf(focus);
			Request(focus, index < 0 ? uint.MaxValue : (uint)index, selected, false);
		}

		/// <param name="focus">フォーカス画像（なしはnull）</param>
		/// <param name="focusIndex">フォーカス画像のインデックス（なしはuint.MaxValue）</param>
		/// <param name="selected">選択画像</param>
		public void Request(DSFImage focus, uint focusIndex, DSFImage[] selected)
		{
			Request(focus, focusIndex, selected, false);
		}

		/// <param name="focus">フォーカス画像（なしはnull）</param>
		/// <param name="focusIndex">フォーカス画像のインデックス（なしはuint.MaxValue）</param>
		/// <param name="selected">選択画像</param>
		/// <param name="forceFocusChangedEvent">フォーカスが同じでも変更として通知するか</param>
		public void Request(DSFImage focus, uint focusIndex, DSFImage[] selected, bool forceFocusChangedEvent)
		{
			selected = selected ?? new DSFImage[0];
			// No focus is stored as ID 0. Because lastFocusID starts at ulong.MaxValue, the first
			// call counts as a focus change even when there is no focus.
			ulong focusID = focus == null ? 0 : focus.ThumbnailID;

			// SequenceEqual compares element by element in order, so the same images in a
			// different order count as a selection change. A null selection has already been
			// turned into an empty array by this point.
			JALLETORThumbnailSelectChangedArgs args = new JALLETORThumbnailSelectChangedArgs()
			{
				IsFocusChanged = forceFocusChangedEvent || focusID != lastFocusID,
				IsSelectChanged = !selected.SequenceEqual(lastSelected),
				FocusIndex = focus == null ? -1 : (int)focusIndex,
				ThumbnailCount = _ctrl.ThumbnailList.Count,
			};

			lastFocusID = focusID;
			lastSelected = selected;
			_ctrl.FocusThumbnailID = focusID;
			// The processing focus index moves only for a real focus image with a valid index.
			if (focus != null && focusIndex != uint.MaxValue)
			{
				_dsf.ImageListManager.ThumbnailProcessFocusIndex = focusIndex;
			}
			// Nulls are filtered out for the image list manager, but Notify still receives the
			// array as passed.
			_dsf.ImageListManager.SetSelectedImageList(selected.Where(i => i != null).ToList());

			if (Notify != null)
			{
				Notify(focus, selected, args);
			}
		}
	}
}
