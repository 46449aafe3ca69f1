using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Helper for a check box's state. Changes made by the user are reported by CheckChanged (the sender is the check box).
    /// </summary>
    public class DCFCheckBoxHelper
    {
        private readonly CheckBox checkBox;

        private readonly bool defaultValue;

        /// <summary>
        /// A value is being set from code (the control's events are not reported)
        /// </summary>
        private bool updating;

        /// <summary>
        /// Reports a change of the state
        /// </summary>
        public event EventHandler<DCFCheckBoxHelperEventArgs> CheckChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="checkBox">Check box</param>
        /// <param name="defaultValue">State set by SetDefaultValue</param>
        public DCFCheckBoxHelper(CheckBox checkBox, bool defaultValue = false)
        {
            this.checkBox = checkBox;
            this.defaultValue = defaultValue;
            this.checkBox.CheckedChanged += this.checkBox_CheckedChanged;
        }

        /// <summary>
        /// Current state
        /// </summary>
        public bool GetValue()
        {
            return this.checkBox.Checked;
        }

        /// <summary>
        /// Sets the state. Null clears the check.
        /// </summary>
        /// <param name="value">State</param>
        /// <param name="isNotify">Whether CheckChanged is reported</param>
        public void SetValue(bool? value, bool isNotify = false)
        {
            this.updating = true;
            try
            {
                this.checkBox.Checked = value.GetValueOrDefault();
            }
            finally
            {
                this.updating = false;
            }

            if (isNotify && value.HasValue)
            {
                this.CheckChanged?.Invoke(this.checkBox, new DCFCheckBoxHelperEventArgs(false));
            }
        }

        /// <summary>
        /// Sets the default state (not reported)
        /// </summary>
        public void SetDefaultValue()
        {
            this.SetValue(this.defaultValue);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            this.CheckChanged?.Invoke(this.checkBox, new DCFCheckBoxHelperEventArgs(false));
        }
    }
}
