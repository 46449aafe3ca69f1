/*
 * Turns screen-state conditions into enabled or hidden states on WinForms controls. It does this
 * by routing each registration to one of two ControlTargetDisableManager instances: one writes
 * Enabled, the other writes Visible. When manageInvisible is false, both fields hold the same
 * instance, so invisible targets are only disabled and share its registrations. Controls
 * registered before the layout exists are brought in line by InitControlDisableEditMode, which
 * replays the current layout mode through the managers. Dispose ends both managers, taking care
 * not to dispose a shared one twice.
 */
using System;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App
{
	/// <summary>
	/// 画面の状態 (DAPTargetDisableConditions) に連動して、コントロールを無効または非表示にする。
	/// 登録した条件のどれかが成り立つ間、無効の対象は Enabled = false、非表示の対象は Visible = false になる。
	/// コントロール同士の連動 (RegisterDisableRadioOrCheckBoxChecked など) は基底 (Common) のもの。
	/// </summary>
	public class DAPControlDisableInvisibleManager : Selnevel.Jalletor.Common.Utility.DAPControlDisableInvisibleManager, IDisposable
	{
		/// <summary>無効にする対象の管理</summary>
		private readonly ControlTargetDisableManager disableManager;

		/// <summary>非表示にする対象の管理 (非表示を扱わないときは無効の管理と同じもの)</summary>
		private readonly ControlTargetDisableManager invisibleManager;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mainController">メインコントローラ</param>
		/// <param name="manageInvisible">true: 非表示の対象は表示/非表示を切り替える。false: 非表示の対象も無効にするだけ</param>
		public DAPControlDisableInvisibleManager(DAPController mainController, bool manageInvisible)
		{
			// The lambda writes the bool straight into Enabled, so true from the manager means the
			// control is usable.
			this.disableManager = new ControlTargetDisableManager(mainController, (control, enable) => control.Enabled = enable);
			// Reusing the disable manager here means every Register/DeregisterInvisible call below
			// acts on the same registrations as the disable calls.
			this.invisibleManager = manageInvisible
				? new ControlTargetDisableManager(mainController, (control, visible) => control.Visible = visible)
				: this.disableManager;
		}

		/// <summary>
		/// 無効にする対象を登録
		/// </summary>
		public void RegisterDisableTargetItem(JALLETORFlag targetDisableCondition, params Control[] targetItems)
		{
			this.disableManager.RegisterDisableTargetItem(targetDisableCondition, targetItems);
		}

		/// <summary>
		/// 追加の動作を持った無効にする対象を登録
		/// </summary>
		public void RegisterDisableTargetItem(JALLETORFlag targetDisableCondition, Action<Control, bool> additionalAction, params Control[] targetItems)
		{
			this.disableManager.RegisterDisableTargetItem(targetDisableCondition, additionalAction, targetItems);
		}

		/// <summary>
		/// 無効にする対象を登録し、その条件の今の状態をすぐ反映する (画面の生成後に登録するとき)
		/// </summary>
		public void RegisterCurrentDisableTargetItem(JALLETORFlag targetDisableCondition, params Control[] targetItems)
		{
			// This is a disable-only path: it always goes to the disable manager, so there is no
			// immediate-apply variant for hiding.
			this.disableManager.RegisterDisableTargetItem(
				targetDisableCondition,
				this.disableManager.GetCurrentTargetDisableFlag(targetDisableCondition),
				targetItems);
		}

		/// <summary>
		/// 非表示にする対象を登録
		/// </summary>
		public void RegisterInvisibleTargetItem(JALLETORFlag targetDisableCondition, params Control[] targetItems)
		{
			// With manageInvisible false this is the disable manager, so these targets end up
			// greyed out rather than hidden.
			this.invisibleManager.RegisterDisableTargetItem(targetDisableCondition, targetItems);
		}

		/// <summary>
		/// 追加の動作を持った非表示にする対象を登録
		/// </summary>
		public void RegisterInvisibleTargetItem(JALLETORFlag targetDisableCondition, Action<Control, bool> additionalAction, params Control[] targetItems)
		{
			this.invisibleManager.RegisterDisableTargetItem(targetDisableCondition, additionalAction, targetItems);
		}

		/// <summary>
		/// 登録済みの無効にする対象の条件を変える
		/// </summary>
		public void UpdateDisableTargetItem(JALLETORFlag oldDisableCondition, JALLETORFlag newDisableCondition, params Control[] targetItems)
		{
			// Only the disable manager is searched, so a control registered through
			// RegisterInvisibleTargetItem is not moved unless the two managers are one object.
			this.disableManager.UpdateDisableTargetItem(oldDisableCondition, newDisableCondition, targetItems);
		}

		/// <summary>
		/// 無効にする対象から外す
		/// </summary>
		public void DeregisterDisableItem(params Control[] targetItems)
		{
			// Removes the controls from the disable manager.
			this.disableManager.DeregisterDisableItem(targetItems);
		}

		/// <summary>
		/// 非表示にする対象から外す
		/// </summary>
		public void DeregisterInvisibleItem(params Control[] targetItems)
		{
			// When both fields share one manager, this and DeregisterDisableItem remove from the
			// same set of registrations.
			this.invisibleManager.DeregisterDisableItem(targetItems);
		}

		/// <summary>
		/// 条件の今の状態 (無効の対象について)
		/// </summary>
		public JALLETORFlag GetCurrentTargetDisableFlag(JALLETORFlag targetDisableCondition)
		{
			// Only the disable manager is asked, so hiding state under a separate invisible
			// manager is not reflected here.
			return this.disableManager.GetCurrentTargetDisableFlag(targetDisableCondition);
		}

		/// <summary>
		/// 今の編集モードを登録済みの対象へ反映する (画面のコントロールを作り終えたときに呼ぶ)
		/// </summary>
		public void InitControlDisableEditMode()
		{
			this.disableManager.ApplyCurrentMode();
			// The reference check keeps a shared manager from having the mode applied twice.
			if (this.invisibleManager != this.disableManager)
			{
				this.invisibleManager.ApplyCurrentMode();
			}
		}

		/// <summary>
		/// 通知の購読をやめる
		/// </summary>
		public void Dispose()
		{
			this.disableManager.Dispose();
			// The same reference check stops a shared manager from being disposed twice.
			if (this.invisibleManager != this.disableManager)
			{
				this.invisibleManager.Dispose();
			}
		}

		/// <summary>
		/// コントロールを対象にした状態管理。今のモードを反映する入口を持つ
		/// </summary>
		private class ControlTargetDisableManager : DAPTargetDisableManager<Control>
		{
			/// <summary>
			/// The action is passed through unchanged and decides whether the bool goes to Enabled
			/// or Visible.
			/// </summary>
			public ControlTargetDisableManager(DAPController mainController, Action<Control, bool> action)
				: base(mainController, action)
			{
			}

			/// <summary>
			/// 今の画面モードを通知されたものとして反映する
			/// </summary>
			public void ApplyCurrentMode()
			{
				// The mode is read from the DAPLayoutManager singleton and fed through
				// NotifyChangeMode, the path a live mode change takes. Controls created after the
				// last notification therefore catch up to the current mode.
				this.NotifyChangeMode(DAPLayoutManager.Instance.CurrentLayoutMode);
			}
		}
	}
}
