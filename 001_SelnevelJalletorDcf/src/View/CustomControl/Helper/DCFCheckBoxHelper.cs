using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// チェックボックスの状態を扱うヘルパー。ユーザー操作による変更を CheckChanged で通知する(sender はチェックボックス)。
    /// </summary>
    public class DCFCheckBoxHelper
    {
        private readonly CheckBox checkBox;

        private readonly bool defaultValue;

        /// <summary>
        /// コードから値を設定中(コントロールのイベントを通知しない)
        /// </summary>
        private bool updating;

        /// <summary>
        /// 状態の変更通知
        /// </summary>
        public event EventHandler<DCFCheckBoxHelperEventArgs> CheckChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="checkBox">チェックボックス</param>
        /// <param name="defaultValue">SetDefaultValue で設定する状態</param>
        public DCFCheckBoxHelper(CheckBox checkBox, bool defaultValue = false)
        {
            this.checkBox = checkBox;
            this.defaultValue = defaultValue;
            this.checkBox.CheckedChanged += this.checkBox_CheckedChanged;
        }

        /// <summary>
        /// 現在の状態
        /// </summary>
        public bool GetValue()
        {
            return this.checkBox.Checked;
        }

        /// <summary>
        /// 状態を設定する。null のときはチェックを外す。
        /// </summary>
        /// <param name="value">状態</param>
        /// <param name="isNotify">CheckChanged を通知するか</param>
        public void SetValue(bool? value, bool isNotify = false)
        {
            this.updating = true;
            try
            {
                this.checkBox.Checked = value.GetValueOrDefault();
            }
            finally
            {
                this.updating = false;
            }

            if (isNotify && value.HasValue)
            {
                this.CheckChanged?.Invoke(this.checkBox, new DCFCheckBoxHelperEventArgs(false));
            }
        }

        /// <summary>
        /// 既定の状態を設定する(通知しない)
        /// </summary>
        public void SetDefaultValue()
        {
            this.SetValue(this.defaultValue);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            this.CheckChanged?.Invoke(this.checkBox, new DCFCheckBoxHelperEventArgs(false));
        }
    }
}
