/*
 * Keeps one process-wide ToolTip behind a lazily created singleton, so switching EnableToolTip off
 * silences every tip set through it. Single controls are registered with SetToolTip(control,
 * text). The array overload also records in ownerControls which children belong to an owner, so a
 * later RemoveToolTip(owner) clears those children along with the owner itself. Removal goes
 * through RemoveOwnToolTip, which leaves disposed controls untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
	/// <summary>
	/// アプリ全体のツールチップを 1 つの ToolTip で管理する。
	/// 環境設定の「ツールチップを表示する」は EnableToolTip で全体に効く。
	/// </summary>
	public class DAPToolTipManager
	{
		/// <summary>インスタンス</summary>
		private static readonly Lazy<DAPToolTipManager> instance = new Lazy<DAPToolTipManager>(() => new DAPToolTipManager());

		/// <summary>ツールチップ</summary>
		private readonly ToolTip toolTip = new ToolTip();

		/// <summary>まとめて登録した親コントロールごとの子コントロール</summary>
		private readonly Dictionary<Control, Control[]> ownerControls = new Dictionary<Control, Control[]>();

		/// <summary>インスタンス</summary>
		public static DAPToolTipManager Instance
		{
			// Lazy<T> uses thread-safe initialization by default, so concurrent first calls still
			// yield a single instance.
			get { return instance.Value; }
		}

		/// <summary>
		/// ツールチップを表示するか
		/// </summary>
		public bool EnableToolTip
		{
			get { return this.toolTip.Active; }
			set { this.toolTip.Active = value; }
		}

		private DAPToolTipManager()
		{
			// ShowAlways lets tips appear even when the form holding the control is not the active
			// window.
			this.toolTip.ShowAlways = true;
		}

		/// <summary>
		/// コントロールにツールチップを設定する (同じコントロールへの再設定は文字列の差し替え)
		/// </summary>
		/// <param name="control">コントロール</param>
		/// <param name="text">表示する文字列</param>
		public void SetToolTip(Control control, string text)
		{
			if (control == null)
			{
				return;
			}
			this.toolTip.SetToolTip(control, text);
		}

		/// <summary>
		/// 親コントロールの子コントロールへ、並びの同じ位置の文字列をまとめて設定する
		/// </summary>
		/// <param name="owner">親コントロール (RemoveToolTip(owner) でまとめて外す)</param>
		/// <param name="controls">子コントロール</param>
		/// <param name="texts">文字列 (controls[i] に texts[i])</param>
		public void SetToolTip(Control owner, Control[] controls, string[] texts)
		{
			// The lengths are checked before any tip is set, so a mismatched call changes nothing.
			if (controls.Length != texts.Length)
			{
				throw new ArgumentException("controls and texts differ in length.");
			}
			for (int i = 0; i < controls.Length; i++)
			{
				this.SetToolTip(controls[i], texts[i]);
			}

			Control[] registered;
			// An owner that was registered before keeps its earlier children, and new ones are
			// appended only if they are not already listed. For example, [a, b] followed by [b, c]
			// becomes [a, b, c].
			if (this.ownerControls.TryGetValue(owner, out registered))
			{
				var merged = new List<Control>(registered);
				foreach (Control control in controls)
				{
					if (!merged.Contains(control))
					{
						merged.Add(control);
					}
				}
				this.ownerControls[owner] = merged.ToArray();
			}
			else
			{
				// The caller's array is stored as is, so later changes to that array also change
				// what RemoveToolTip(owner) clears.
				this.ownerControls[owner] = controls;
			}
		}

		/// <summary>
		/// コントロールのツールチップを外す。親として子をまとめて登録していれば、子のものも外す
		/// </summary>
		/// <param name="control">コントロール</param>
		public void RemoveToolTip(Control control)
		{
			if (control == null)
			{
				return;
			}
			Control[] children;
			// Children are cleared before the owner entry is dropped, and the control's own tip is
			// cleared whether or not it was an owner.
			if (this.ownerControls.TryGetValue(control, out children))
			{
				foreach (Control child in children)
				{
					this.RemoveOwnToolTip(child);
				}
				this.ownerControls.Remove(control);
			}
			this.RemoveOwnToolTip(control);
		}

		/// <summary>
		/// 1 つのコントロールのツールチップを外す。破棄済みのものは外さない
		/// (Mono の ToolTip は外すときにマウス位置を調べてハンドルを作ろうとし、破棄済みだと例外になる)
		/// </summary>
		/// <param name="control">コントロール</param>
		private void RemoveOwnToolTip(Control control)
		{
			if (!control.IsDisposed)
			{
				this.toolTip.SetToolTip(control, null);
			}
		}
	}
}
