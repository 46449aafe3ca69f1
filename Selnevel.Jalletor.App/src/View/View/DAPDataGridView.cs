/*
 * A DataGridView that ignores mouse-down on the top-left header cell and can have all cell
 * mouse-down handling switched off. The switch is a static field, so calling SetSelectCurrent on
 * any instance changes the behavior of every DAPDataGridView.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View
{
    /// <summary>
    /// 編集不可データグリッドビュー
    /// </summary>
    public class DAPDataGridView : DataGridView
    {
        private static bool IsSelectCurrent = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAPDataGridView()
        {
        }

        /// <summary>
        /// セルのマウスダウンイベント処理
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // ヘッダをクリックした場合
            if (e.RowIndex == -1 && e.ColumnIndex == -1)
            {
                return;
            }
            // While the flag is true the base handling is skipped, so the click never reaches
            // DataGridView's own mouse-down processing.
            if (IsSelectCurrent != true)
            {
                base.OnCellMouseDown(e);
            }
        }
        /// <summary>
        /// マウスダウンイベントの制御
        /// </summary>
        /// <param name="isSelectCurrent">true:停止, false:動作</param>
        public void SetSelectCurrent(bool isSelectCurrent)
        {
            IsSelectCurrent = isSelectCurrent;
        }
    }
}
