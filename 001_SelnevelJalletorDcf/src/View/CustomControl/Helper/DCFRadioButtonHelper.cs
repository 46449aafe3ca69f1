using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// ラジオボタン群の選択を、群の中のインデックスとして扱うヘルパー。
    /// ユーザー操作で選択が変わると ValueChanged で通知する(sender はコンストラクタで渡されたもの)。
    /// </summary>
    public class DCFRadioButtonHelper
    {
        private readonly List<RadioButton> radioButtons;

        private readonly object sender;

        private readonly int defaultIndex;

        /// <summary>
        /// コードから選択を設定中(コントロールのイベントを通知しない)
        /// </summary>
        private bool updating;

        /// <summary>
        /// 選択の変更通知
        /// </summary>
        public event EventHandler<DCFRadioButtonHelperEventArgs> ValueChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="radioButtons">ラジオボタン群(並び順がインデックス)</param>
        /// <param name="sender">通知の送信元として渡すオブジェクト</param>
        /// <param name="defaultIndex">SetDefaultValue で選択するインデックス</param>
        public DCFRadioButtonHelper(List<RadioButton> radioButtons, object sender, int defaultIndex = 0)
        {
            this.radioButtons = new List<RadioButton>(radioButtons);
            this.sender = sender;
            this.defaultIndex = defaultIndex;
            foreach (var radioButton in this.radioButtons)
            {
                radioButton.CheckedChanged += this.radioButton_CheckedChanged;
            }
        }

        /// <summary>
        /// 選択中のボタンのインデックス(未選択は -1)
        /// </summary>
        public int GetValue()
        {
            return this.radioButtons.FindIndex(r => r.Checked);
        }

        /// <summary>
        /// 選択するボタンのインデックスを設定する。null や範囲外のときは全て未選択にする。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="isNotify">ValueChanged を通知するか</param>
        public void SetValue(int? index, bool isNotify = false)
        {
            this.updating = true;
            try
            {
                for (int i = 0; i < this.radioButtons.Count; i++)
                {
                    this.radioButtons[i].Checked = (index.HasValue && i == index.Value);
                }
            }
            finally
            {
                this.updating = false;
            }

            if (isNotify && index.HasValue)
            {
                this.ValueChanged?.Invoke(this.sender, new DCFRadioButtonHelperEventArgs(this.GetValue()));
            }
        }

        /// <summary>
        /// 既定のボタンを選択する(通知しない)
        /// </summary>
        public void SetDefaultValue()
        {
            this.SetValue(this.defaultIndex);
        }

        private void radioButton_CheckedChanged(object s, EventArgs e)
        {
            // 選択が移ると外れたボタンと選ばれたボタンの両方で発生するので、選ばれた側でだけ通知する
            if (this.updating || !((RadioButton)s).Checked)
            {
                return;
            }

            this.ValueChanged?.Invoke(this.sender, new DCFRadioButtonHelperEventArgs(this.GetValue()));
        }
    }
}
