using System;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// JALLETORWareに対して、Viewの設定にあったメイン編集モードに変更するイベント
	/// </summary>
	public class DAPEventChangeMode : IDAPNotify<DAPLayoutMode>,
		IDAPRequest<DAPLayoutMode>
	{
		/// <summary>
		/// Service Framework
		/// </summary>
		private DAPJalletorServiceFramework _dsf = null;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dsf">JALLETORWareインスタンス</param>
		public DAPEventChangeMode(DAPJalletorServiceFramework dsf)
		{
			this._dsf = dsf;
		}

		/// <summary> 
		/// デフォルトコンストラクタは使用不可
		/// </summary>
		private DAPEventChangeMode()
		{

		}

		#region 通知部

		/// <summary>
		/// @brief	通知処理
		/// @param arg1 変更後のレイアウトモード
		/// @return なし
		/// </summary>
		public void Request(DAPLayoutMode arg1)
		{
			// Listeners are told about the new layout before the engine mode is switched.
			if (Notify != null)
			{
				Notify(arg1);
			}

			SetJalletorExMode(arg1);

		}

		/// <summary>
		/// DPP操作モード変更処理
		/// </summary>
		public event Action<DAPLayoutMode> Notify;

		#endregion 通知部
		
		#region 実行部

		/// <summary>
		/// @brief DPP画像編集モード変更処理
		/// @param arg1 変更後のレイアウトモード
		/// </summary>
		public void SetJalletorExMode(DAPLayoutMode arg1)
		{

			// 反映時メイン編集モードをセット
			Selnevel.Jalletor.Dsf.DPPMWare.JalletorExMainMode changeMode;
			// Each layout maps to the engine mode of the same name. Any other layout falls back to
			// QuickCheck.
			switch (arg1)
			{
				case DAPLayoutMode.MainEdit:
					changeMode = Dsf.DPPMWare.JalletorExMainMode.Main;
					break;
				case DAPLayoutMode.QuickCheck:
					changeMode = Dsf.DPPMWare.JalletorExMainMode.QuickCheck;
					break;
				case DAPLayoutMode.Tether:
					changeMode = Dsf.DPPMWare.JalletorExMainMode.Tether;
					break;
				case DAPLayoutMode.SelectEdit:
					changeMode = Dsf.DPPMWare.JalletorExMainMode.SelectEdit;
					break;
				default:
					changeMode = Dsf.DPPMWare.JalletorExMainMode.QuickCheck;
					break;
			}
			// The engine property takes the mode as an unsigned 32-bit value.
			UInt32 id = (UInt32)changeMode;
			this._dsf.Dsf.SetSystemPropertyData(
				Dsf.DPPMWare.JalletorSystemPropertyID.JalletorExMainMode,
				id);
		}

		#endregion 実行部

	}
}
