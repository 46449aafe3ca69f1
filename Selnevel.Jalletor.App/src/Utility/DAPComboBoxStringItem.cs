/*
 * Read-only combo box entry that pairs a stored string value with the text shown for it.
 */
namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// コンボボックスの項目(文字列の値と表示名)
    /// </summary>
    public class DAPComboBoxStringItem
    {
        public DAPComboBoxStringItem(string data, string name)
        {
            this.Data = data;
            this.Name = name;
        }

        public string Data { get; private set; }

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
