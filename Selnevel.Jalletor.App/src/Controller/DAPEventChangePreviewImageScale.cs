using System;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// プレビュー画像の表示倍率を変更するイベント
	/// </summary>
	public class DAPEventChangePreviewImageScale : IDAPRequest<float, bool, bool>, IDAPNotify<float>
	{
		/// <summary>
		/// プレビューへの倍率変更通知
		/// </summary>
		public event Action<float> Notify;

		/// <summary>
		/// クイックチェックへの倍率変更通知
		/// </summary>
		public event Action<float> NotifyQct;

		public DAPEventChangePreviewImageScale(DAPController ctrl)
		{
		}

		/// <summary>
		/// 倍率を変更する
		/// </summary>
		/// <param name="scale">表示倍率</param>
		/// <param name="notifyQct">クイックチェックに通知するか（クイックチェック自身からの変更はfalse）</param>
		/// <param name="notifyPreview">プレビューに通知するか（プレビュー自身からの変更はfalse）</param>
		public void Request(float scale, bool notifyQct, bool notifyPreview)
		{
			if (notifyPreview && Notify != null)
			{
				Notify(scale);
			}
			if (notifyQct && NotifyQct != null)
			{
				NotifyQct(scale);
			}
		}
	}
}
