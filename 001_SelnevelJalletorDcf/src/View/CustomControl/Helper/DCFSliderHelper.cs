using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// スライダー(TrackBar)単独の値を扱うヘルパー。
    /// ユーザー操作による値の変更を ValueChanged で通知する。ドラッグ中の変更は IsChanging = true で、
    /// ドラッグ終了時に確定値を IsChanging = false で通知する。
    /// </summary>
    public class DCFSliderHelper
    {
        private readonly TrackBar trackBar;

        private readonly object sender;

        private readonly int defaultValue;

        /// <summary>
        /// コードから値を設定中(コントロールのイベントを通知しない)
        /// </summary>
        private bool updating;

        /// <summary>
        /// マウスでドラッグ中
        /// </summary>
        private bool dragging;

        /// <summary>
        /// ドラッグ中に値が変わった
        /// </summary>
        private bool changedWhileDragging;

        /// <summary>
        /// 値の変更通知。sender はコンストラクタで渡されたもの。
        /// </summary>
        public event EventHandler<DCFSliderHelperEventArgs> ValueChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="trackBar">スライダー</param>
        /// <param name="sender">通知の送信元として渡すオブジェクト</param>
        /// <param name="defaultValue">SetDefaultValue で設定する値</param>
        public DCFSliderHelper(TrackBar trackBar, object sender, int defaultValue = 0)
        {
            this.trackBar = trackBar;
            this.sender = sender;
            this.defaultValue = defaultValue;

            this.trackBar.ValueChanged += this.trackBar_ValueChanged;
            this.trackBar.MouseDown += this.trackBar_MouseDown;
            this.trackBar.MouseUp += this.trackBar_MouseUp;
            this.trackBar.MouseCaptureChanged += this.trackBar_MouseUp;
        }

        /// <summary>
        /// 値を設定する。範囲外の値はスライダーの範囲に丸める。null のときはスライダーを最小値に置く。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="isNotify">ValueChanged を通知するか</param>
        public void SetValue(int? value, bool isNotify = false)
        {
            int newValue = value.HasValue ? Clamp(value.Value, this.trackBar.Minimum, this.trackBar.Maximum) : this.trackBar.Minimum;
            this.updating = true;
            try
            {
                this.trackBar.Value = newValue;
            }
            finally
            {
                this.updating = false;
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

        private void trackBar_ValueChanged(object s, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            if (this.dragging)
            {
                this.changedWhileDragging = true;
            }

            this.Notify(this.dragging);
        }

        private void trackBar_MouseDown(object s, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.dragging = true;
                this.changedWhileDragging = false;
            }
        }

        private void trackBar_MouseUp(object s, EventArgs e)
        {
            if (!this.dragging)
            {
                return;
            }

            this.dragging = false;
            if (this.changedWhileDragging)
            {
                this.changedWhileDragging = false;
                // ドラッグ終了: 確定値を通知する
                this.Notify(false);
            }
        }

        private void Notify(bool isChanging)
        {
            this.ValueChanged?.Invoke(this.sender, new DCFSliderHelperEventArgs(isChanging, this.trackBar.Value));
        }

        private static int Clamp(int value, int min, int max)
        {
            return Math.Max(min, Math.Min(max, value));
        }
    }
}
