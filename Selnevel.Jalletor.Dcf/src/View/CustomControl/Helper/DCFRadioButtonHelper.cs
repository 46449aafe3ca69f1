using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Helper for the selection of a group of radio buttons, as an index within the group.
    /// Selection changes made by the user are reported by ValueChanged (the sender is the one given to the constructor).
    /// </summary>
    public class DCFRadioButtonHelper
    {
        private readonly List<RadioButton> radioButtons;

        private readonly object sender;

        private readonly int defaultIndex;

        /// <summary>
        /// A selection is being set from code (the control's events are not reported)
        /// </summary>
        private bool updating;

        /// <summary>
        /// Reports a change of the selection
        /// </summary>
        public event EventHandler<DCFRadioButtonHelperEventArgs> ValueChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="radioButtons">Radio buttons (their order gives the index)</param>
        /// <param name="sender">Object passed as the sender of the reports</param>
        /// <param name="defaultIndex">Index selected by SetDefaultValue</param>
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
        /// Index of the selected button (-1 when none is selected)
        /// </summary>
        public int GetValue()
        {
            return this.radioButtons.FindIndex(r => r.Checked);
        }

        /// <summary>
        /// Sets the index of the button to select. Null or an index out of range clears them all.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="isNotify">Whether ValueChanged is reported</param>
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
        /// Selects the default button (not reported)
        /// </summary>
        public void SetDefaultValue()
        {
            this.SetValue(this.defaultIndex);
        }

        private void radioButton_CheckedChanged(object s, EventArgs e)
        {
            // A move of the selection raises this on both the cleared and the chosen button, so only the chosen one reports
            if (this.updating || !((RadioButton)s).Checked)
            {
                return;
            }

            this.ValueChanged?.Invoke(this.sender, new DCFRadioButtonHelperEventArgs(this.GetValue()));
        }
    }
}
