using Selnevel.Jalletor.App.Utility;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// パレットのコンボボックス。項目は DAPComboBoxUintItem などで、ID から項目の位置を引ける。
    /// </summary>
    public class DAPComboBox : ComboBox
    {
        /// <summary>
        /// Data が id の最初の項目の位置。見つからないときは 0。
        /// </summary>
        public int? GetComboBoxItemIDIndex(uint id)
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                // Items that are not DAPComboBoxUintItem are skipped. With duplicate IDs, the
                // first match wins.
                if (this.Items[i] is DAPComboBoxUintItem item && item.Data == id)
                {
                    return i;
                }
            }

            // Null is never returned. A miss gives 0, the same as a match on the first item.
            return 0;
        }
    }
}
