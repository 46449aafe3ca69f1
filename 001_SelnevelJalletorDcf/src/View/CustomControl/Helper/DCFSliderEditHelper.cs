using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// スライダー(TrackBar)とスピン(NumericUpDown)の組を連動させるヘルパー。
    /// スライダーの整数値とスピンの表示値は、コンストラクタで渡す変換で相互に変換する。
    /// どちらかをユーザーが操作すると他方を追従させ、ValueChanged で通知する。
    /// スライダーのドラッグ中・スピンボタンの押下中の変更は IsChanging = true で、操作の終了時に確定値を
    /// IsChanging = false で通知する。
    /// </summary>
    public class DCFSliderEditHelper
    {
        private readonly TrackBar trackBar;

        private readonly NumericUpDown numericUpDown;

        /// <summary>
        /// スライダー単独の扱い(ドラッグ中の変更中通知)
        /// </summary>
        private readonly DCFSliderHelper sliderHelper;

        /// <summary>
        /// スピン単独の扱い(丸め、空欄、スピンボタン押下中の変更中通知)
        /// </summary>
        private readonly DCFEditHelper editHelper;

        /// <summary>
        /// スライダーの値 → スピンの値
        /// </summary>
        private readonly Converter<int, float> sliderToEdit;

        /// <summary>
        /// スピンの値 → スライダーの値
        /// </summary>
        private readonly Converter<float, int> editToSlider;

        private readonly object sender;

        private readonly float defaultValue;

        /// <summary>
        /// 範囲を設定中(コントロールのイベントを通知しない)
        /// </summary>
        private bool updating;

        /// <summary>
        /// 値の変更通知。sender はコンストラクタで渡されたもの。
        /// </summary>
        public event EventHandler<DCFSliderEditSpinHelperEventArgs> ValueChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="trackBar">スライダー</param>
        /// <param name="numericUpDown">スピン</param>
        /// <param name="sliderToEdit">スライダーの値をスピンの値に変換する</param>
        /// <param name="editToSlider">スピンの値をスライダーの値に変換する</param>
        /// <param name="sender">通知の送信元として渡すオブジェクト</param>
        /// <param name="defaultValue">SetDefaultValue で設定する値(スピンの値)</param>
        public DCFSliderEditHelper(TrackBar trackBar, NumericUpDown numericUpDown, Converter<int, float> sliderToEdit, Converter<float, int> editToSlider, object sender, float defaultValue = 0f)
        {
            this.trackBar = trackBar;
            this.numericUpDown = numericUpDown;
            this.sliderToEdit = sliderToEdit;
            this.editToSlider = editToSlider;
            this.sender = sender;
            this.defaultValue = defaultValue;

            this.sliderHelper = new DCFSliderHelper(trackBar, sender);
            this.sliderHelper.ValueChanged += this.sliderHelper_ValueChanged;
            this.editHelper = new DCFEditHelper(numericUpDown, defaultValue);
            this.editHelper.ValueChanged += this.editHelper_ValueChanged;
        }

        /// <summary>
        /// 現在の値(スピンの値)
        /// </summary>
        public float GetValue()
        {
            return (float)this.numericUpDown.Value;
        }

        /// <summary>
        /// 値(スピンの値)を設定し、スライダーを追従させる。
        /// 値はスピンの範囲に丸め、スピンの小数桁で四捨五入する。null のときはスピンを空欄にし、スライダーを既定値に置く。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="isNotify">ValueChanged を通知するか</param>
        public void SetValue(float? value, bool isNotify = false)
        {
            this.editHelper.SetValue(value);
            if (value.HasValue)
            {
                this.SetSliderFromEdit();
            }
            else
            {
                this.sliderHelper.SetValue(this.ToSliderValue(this.defaultValue));
            }

            if (isNotify && value.HasValue)
            {
                this.Notify(false);
            }
        }

        /// <summary>
        /// 既定値を設定する(通知しない)
        /// </summary>
        public void SetDefaultValue()
        {
            this.SetValue(this.defaultValue);
        }

        /// <summary>
        /// 範囲(スピンの値)を設定し、スライダーの範囲も合わせる。現在値は新しい範囲に丸める(通知しない)。
        /// null の端は変えない。
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        public void SetRange(double? min, double? max)
        {
            decimal newMin = min.HasValue ? (decimal)min.Value : this.numericUpDown.Minimum;
            decimal newMax = max.HasValue ? (decimal)max.Value : this.numericUpDown.Maximum;
            this.updating = true;
            try
            {
                this.numericUpDown.Minimum = newMin;
                this.numericUpDown.Maximum = newMax;
                this.trackBar.SetRange(this.editToSlider((float)newMin), this.editToSlider((float)newMax));
                this.SetSliderFromEdit();
            }
            finally
            {
                this.updating = false;
            }
        }

        private void sliderHelper_ValueChanged(object s, DCFSliderHelperEventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            this.editHelper.SetValue(this.sliderToEdit(e.ChangedValue));
            this.Notify(e.IsChanging);
        }

        private void editHelper_ValueChanged(object s, DCFEditHelperEventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            this.SetSliderFromEdit();
            this.Notify(e.IsChanging);
        }

        private void SetSliderFromEdit()
        {
            this.sliderHelper.SetValue(this.ToSliderValue((float)this.numericUpDown.Value));
        }

        private int ToSliderValue(float value)
        {
            return Math.Max(this.trackBar.Minimum, Math.Min(this.trackBar.Maximum, this.editToSlider(value)));
        }

        private void Notify(bool isChanging)
        {
            this.ValueChanged?.Invoke(this.sender, new DCFSliderEditSpinHelperEventArgs((float)this.numericUpDown.Value, isChanging));
        }
    }
}
