using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// ドロップダウンの幅を、一番長い項目が収まる幅に広げるコンボボックス(本体の幅より狭くはしない)。
    /// </summary>
    public class DAPDropDownAdjustComboBox : DAPComboBox
    {
        protected override void OnDropDown(EventArgs e)
        {
            int width = this.Width;
            // The scroll bar width is added only when the list will scroll, that is, when there
            // are more items than MaxDropDownItems.
            int scrollBarWidth = this.Items.Count > this.MaxDropDownItems ? SystemInformation.VerticalScrollBarWidth : 0;
            foreach (var item in this.Items)
            {
                int itemWidth = TextRenderer.MeasureText(this.GetItemText(item), this.Font).Width + scrollBarWidth;
                width = Math.Max(width, itemWidth);
            }

            // This must be set before base.OnDropDown so the list opens at the new width.
            this.DropDownWidth = width;
            base.OnDropDown(e);
        }
    }
}
