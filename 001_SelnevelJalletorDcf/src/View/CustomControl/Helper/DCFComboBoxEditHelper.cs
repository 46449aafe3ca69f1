using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// コンボボックスの選択を扱うヘルパー。ユーザー操作による選択の変更を IndexChanged で通知する(sender はコンボボックス)。
    /// </summary>
    public class DCFComboBoxEditHelper
    {
        private readonly ComboBox comboBox;

        private readonly int defaultIndex;

        /// <summary>
        /// コードから選択を設定中(コントロールのイベントを通知しない)
        /// </summary>
        private bool updating;

        /// <summary>
        /// 選択の変更通知
        /// </summary>
        public event EventHandler<DCFComboBoxEditHelperEventArgs> IndexChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="comboBox">コンボボックス</param>
        /// <param name="defaultIndex">SetDefaultIndex で選択するインデックス</param>
        public DCFComboBoxEditHelper(ComboBox comboBox, int defaultIndex = 0)
        {
            this.comboBox = comboBox;
            this.defaultIndex = defaultIndex;
            this.comboBox.SelectedIndexChanged += this.comboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// 選択中のインデックス(未選択は -1)
        /// </summary>
        public int GetIndex()
        {
            return this.comboBox.SelectedIndex;
        }

        /// <summary>
        /// 選択するインデックスを設定する。null や項目の範囲外(-1 を含む)は未選択にする。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="isNotify">IndexChanged を通知するか</param>
        public void SetIndex(int? index, bool isNotify = false)
        {
            int newIndex = (index.HasValue && 0 <= index.Value && index.Value < this.comboBox.Items.Count) ? index.Value : -1;
            this.updating = true;
            try
            {
                this.comboBox.SelectedIndex = newIndex;
            }
            finally
            {
                this.updating = false;
            }

            if (isNotify)
            {
                this.IndexChanged?.Invoke(this.comboBox, new DCFComboBoxEditHelperEventArgs(newIndex));
            }
        }

        /// <summary>
        /// 既定のインデックスを選択する(通知しない)
        /// </summary>
        public void SetDefaultIndex()
        {
            this.SetIndex(this.defaultIndex);
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            this.IndexChanged?.Invoke(this.comboBox, new DCFComboBoxEditHelperEventArgs(this.comboBox.SelectedIndex));
        }
    }
}
