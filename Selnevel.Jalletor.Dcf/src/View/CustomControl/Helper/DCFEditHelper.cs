using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Helper for the value of a single spin (NumericUpDown).
    /// Value changes made by the user are reported by ValueChanged (the sender is the spin). Changes while a spin button
    /// is held down are reported with IsChanging = true, and the release with IsChanging = false.
    /// </summary>
    public class DCFEditHelper
    {
        private readonly NumericUpDown numericUpDown;

        private readonly float defaultValue;

        /// <summary>
        /// A value is being set from code (the control's events are not reported)
        /// </summary>
        private bool updating;

        /// <summary>
        /// A spin button is held down
        /// </summary>
        private bool spinning;

        /// <summary>
        /// The value changed while the button was held down
        /// </summary>
        private bool changedWhileSpinning;

        /// <summary>
        /// Reports a change of the value
        /// </summary>
        public event EventHandler<DCFEditHelperEventArgs> ValueChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="numericUpDown">Spin</param>
        /// <param name="defaultValue">Value set by SetDefaultValue</param>
        public DCFEditHelper(NumericUpDown numericUpDown, float defaultValue = 0f)
        {
            this.numericUpDown = numericUpDown;
            this.defaultValue = defaultValue;

            this.numericUpDown.ValueChanged += this.numericUpDown_ValueChanged;
            foreach (Control child in this.numericUpDown.Controls)
            {
                if (!(child is TextBox))
                {
                    child.MouseDown += this.spinButton_MouseDown;
                    child.MouseUp += this.spinButton_MouseUp;
                }
            }
        }

        /// <summary>
        /// Current value
        /// </summary>
        public float GetValue()
        {
            return (float)this.numericUpDown.Value;
        }

        /// <summary>
        /// Sets the value (not reported). The value is clamped to the spin's range and rounded to its decimal places. Null blanks the spin.
        /// </summary>
        /// <param name="value">Value</param>
        public void SetValue(float? value)
        {
            this.updating = true;
            try
            {
                if (value.HasValue)
                {
                    decimal newValue = decimal.Round((decimal)value.Value, this.numericUpDown.DecimalPlaces, MidpointRounding.AwayFromZero);
                    this.numericUpDown.Value = Math.Max(this.numericUpDown.Minimum, Math.Min(this.numericUpDown.Maximum, newValue));
                    // Coming back from blank (no value), restore the text too (it is not redrawn when the value does not change)
                    if (string.IsNullOrEmpty(this.numericUpDown.Text))
                    {
                        this.numericUpDown.Text = this.numericUpDown.Value.ToString("F" + this.numericUpDown.DecimalPlaces);
                    }
                }
                else
                {
                    this.numericUpDown.Text = string.Empty;
                }
            }
            finally
            {
                this.updating = false;
            }
        }

        /// <summary>
        /// Sets the default value (not reported)
        /// </summary>
        public void SetDefaultValue()
        {
            this.SetValue(this.defaultValue);
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            if (this.spinning)
            {
                this.changedWhileSpinning = true;
            }

            this.ValueChanged?.Invoke(this.numericUpDown, new DCFEditHelperEventArgs(this.spinning));
        }

        private void spinButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.spinning = true;
                this.changedWhileSpinning = false;
            }
        }

        private void spinButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.spinning)
            {
                return;
            }

            this.spinning = false;
            if (this.changedWhileSpinning)
            {
                this.changedWhileSpinning = false;
                // Button released: report the final value
                this.ValueChanged?.Invoke(this.numericUpDown, new DCFEditHelperEventArgs(false));
            }
        }
    }
}
