using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// 小窓の表示倍率のコンボボックス。項目は DAPComboBoxUintItem で、Data が DAPSmallWindowScales の値。
    /// </summary>
    public class DAPSmallWindowScaleComboBox : DAPComboBox
    {
        /// <summary>
        /// 倍率の項目を選ぶ。その倍率の項目がないときは先頭の項目。
        /// </summary>
        /// <param name="scale">表示倍率</param>
        public void SetSelectedItem(DAPSmallWindowScales scale)
        {
            int? index = this.GetComboBoxItemIDIndex((uint)scale);
            if (index.HasValue && index.Value < this.Items.Count)
            {
                this.SelectedIndex = index.Value;
            }
        }
    }
}
