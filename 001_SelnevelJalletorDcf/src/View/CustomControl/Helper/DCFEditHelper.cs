using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// スピン(NumericUpDown)単独の値を扱うヘルパー。
    /// ユーザー操作による値の変更を ValueChanged で通知する(sender はスピン)。スピンボタンの押下中の変更は
    /// IsChanging = true で、ボタンを離したときに IsChanging = false で通知する。
    /// </summary>
    public class DCFEditHelper
    {
        private readonly NumericUpDown numericUpDown;

        private readonly float defaultValue;

        /// <summary>
        /// コードから値を設定中(コントロールのイベントを通知しない)
        /// </summary>
        private bool updating;

        /// <summary>
        /// スピンボタンの押下中
        /// </summary>
        private bool spinning;

        /// <summary>
        /// 押下中に値が変わった
        /// </summary>
        private bool changedWhileSpinning;

        /// <summary>
        /// 値の変更通知
        /// </summary>
        public event EventHandler<DCFEditHelperEventArgs> ValueChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="numericUpDown">スピン</param>
        /// <param name="defaultValue">SetDefaultValue で設定する値</param>
        public DCFEditHelper(NumericUpDown numericUpDown, float defaultValue = 0f)
        {
            this.numericUpDown = numericUpDown;
            this.defaultValue = defaultValue;

            this.numericUpDown.ValueChanged += this.numericUpDown_ValueChanged;
            foreach (Control child in this.numericUpDown.Controls)
            {
                if (!(child is TextBox))
                {
                    child.MouseDown += this.spinButton_MouseDown;
                    child.MouseUp += this.spinButton_MouseUp;
                }
            }
        }

        /// <summary>
        /// 現在の値
        /// </summary>
        public float GetValue()
        {
            return (float)this.numericUpDown.Value;
        }

        /// <summary>
        /// 値を設定する(通知しない)。値はスピンの範囲に丸め、小数桁で四捨五入する。null のときは空欄にする。
        /// </summary>
        /// <param name="value">値</param>
        public void SetValue(float? value)
        {
            this.updating = true;
            try
            {
                if (value.HasValue)
                {
                    decimal newValue = decimal.Round((decimal)value.Value, this.numericUpDown.DecimalPlaces, MidpointRounding.AwayFromZero);
                    this.numericUpDown.Value = Math.Max(this.numericUpDown.Minimum, Math.Min(this.numericUpDown.Maximum, newValue));
                    // 空欄(値なし)から戻すときは表示も戻す(値が変わらないと表示が更新されないため)
                    if (string.IsNullOrEmpty(this.numericUpDown.Text))
                    {
                        this.numericUpDown.Text = this.numericUpDown.Value.ToString("F" + this.numericUpDown.DecimalPlaces);
                    }
                }
                else
                {
                    this.numericUpDown.Text = string.Empty;
                }
            }
            finally
            {
                this.updating = false;
            }
        }

        /// <summary>
        /// 既定値を設定する(通知しない)
        /// </summary>
        public void SetDefaultValue()
        {
            this.SetValue(this.defaultValue);
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            if (this.spinning)
            {
                this.changedWhileSpinning = true;
            }

            this.ValueChanged?.Invoke(this.numericUpDown, new DCFEditHelperEventArgs(this.spinning));
        }

        private void spinButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.spinning = true;
                this.changedWhileSpinning = false;
            }
        }

        private void spinButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.spinning)
            {
                return;
            }

            this.spinning = false;
            if (this.changedWhileSpinning)
            {
                this.changedWhileSpinning = false;
                // ボタンを離した: 確定値を通知する
                this.ValueChanged?.Invoke(this.numericUpDown, new DCFEditHelperEventArgs(false));
            }
        }
    }
}
