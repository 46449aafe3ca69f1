using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// あるコントロールの状態 (チェック、選択インデックス、テキスト) に連動して、
	/// 他のコントロールの有効/無効を切り替える。
	/// App はこれを継承して、画面の状態 (DAPTargetDisableConditions) に連動させる管理を足す
	/// </summary>
	public partial class DAPControlDisableInvisibleManager
	{
		/// <summary>
		/// 継承先 (App) 用
		/// </summary>
		protected DAPControlDisableInvisibleManager()
		{
		}

		/// <summary>
		/// ラジオボタン/チェックボックスのチェック状態に連動させる。
		/// チェックされているとき targets.Enabled = enableWhenChecked、外れているときはその逆。
		/// </summary>
		/// <param name="source">RadioButton または CheckBox</param>
		/// <param name="enableWhenChecked">チェック時の有効状態</param>
		/// <param name="targets">連動させるコントロール</param>
		public static void RegisterDisableRadioOrCheckBoxChecked(Control source, bool enableWhenChecked, params Control[] targets)
		{
			Func<bool> isChecked;
			if (source is CheckBox checkBox)
			{
				isChecked = () => checkBox.Checked;
				checkBox.CheckedChanged += (s, e) => SetControlEnable(isChecked() == enableWhenChecked, targets);
			}
			else if (source is RadioButton radioButton)
			{
				isChecked = () => radioButton.Checked;
				radioButton.CheckedChanged += (s, e) => SetControlEnable(isChecked() == enableWhenChecked, targets);
			}
			else
			{
				throw new ArgumentException("RadioButton or CheckBox is required.", nameof(source));
			}
			SetControlEnable(isChecked() == enableWhenChecked, targets);
		}

		/// <summary>
		/// コンボボックスの選択インデックスに連動させる。
		/// targetIndexes のどれかが選択されているとき targets.Enabled = enableWhenSelected、それ以外はその逆。
		/// </summary>
		public static void RegisterDisableComboBoxTargetIndexSelected(ComboBox source, bool enableWhenSelected, List<int> targetIndexes, params Control[] targets)
		{
			source.SelectedIndexChanged += (s, e) => SetControlEnable(targetIndexes.Contains(source.SelectedIndex) == enableWhenSelected, targets);
			SetControlEnable(targetIndexes.Contains(source.SelectedIndex) == enableWhenSelected, targets);
		}

		/// <summary>
		/// レシピファイルパスに連動させる。パス欄が有効でパスが空でないときだけ target を有効にする。
		/// </summary>
		public static void RegisterDisableRecipeFilePath(TextBox recipeFilePath, Control target)
		{
			EventHandler update = (s, e) => target.Enabled = recipeFilePath.Enabled && !string.IsNullOrEmpty(recipeFilePath.Text);
			recipeFilePath.TextChanged += update;
			recipeFilePath.EnabledChanged += update;
			update(recipeFilePath, EventArgs.Empty);
		}

		/// <summary>
		/// コントロールの有効/無効をまとめて設定する
		/// </summary>
		public static void SetControlEnable(bool enable, params Control[] targets)
		{
			// A group that a view declares but never fills (null) is passed over.
			if (targets == null)
			{
				return;
			}
			foreach (Control control in targets)
			{
				if (control != null)
				{
					control.Enabled = enable;
				}
			}
		}

		/// <summary>
		/// コントロールの表示/非表示をまとめて設定する
		/// </summary>
		public static void SetControlVisible(bool visible, params Control[] targets)
		{
			foreach (Control control in targets)
			{
				if (control != null)
				{
					control.Visible = visible;
				}
			}
		}
	}
}
