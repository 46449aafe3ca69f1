using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Helper for a combo box's selection. Selection changes made by the user are reported by IndexChanged (the sender is the combo box).
    /// </summary>
    public class DCFComboBoxEditHelper
    {
        private readonly ComboBox comboBox;

        private readonly int defaultIndex;

        /// <summary>
        /// A selection is being set from code (the control's events are not reported)
        /// </summary>
        private bool updating;

        /// <summary>
        /// Reports a change of the selection
        /// </summary>
        public event EventHandler<DCFComboBoxEditHelperEventArgs> IndexChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="comboBox">Combo box</param>
        /// <param name="defaultIndex">Index selected by SetDefaultIndex</param>
        public DCFComboBoxEditHelper(ComboBox comboBox, int defaultIndex = 0)
        {
            this.comboBox = comboBox;
            this.defaultIndex = defaultIndex;
            this.comboBox.SelectedIndexChanged += this.comboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// Selected index (-1 when nothing is selected)
        /// </summary>
        public int GetIndex()
        {
            return this.comboBox.SelectedIndex;
        }

        /// <summary>
        /// Sets the index to select. Null or an index outside the items (-1 included) selects nothing.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="isNotify">Whether IndexChanged is reported</param>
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
        /// Selects the default index (not reported)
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
