/*
 * Read-only combo box entry that pairs a numeric ID with the text shown for it.
 */
namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// コンボボックスの項目(数値の ID と表示名)
    /// </summary>
    public class DAPComboBoxUintItem
    {
        public DAPComboBoxUintItem(uint data, string name)
        {
            this.Data = data;
            this.Name = name;
        }

        public uint Data { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Combo boxes display ToString, so users see Name while Data stays behind.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
