using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Helper that keeps a slider (TrackBar) and a spin (NumericUpDown) in step.
    /// The slider's integer value and the spin's value are converted into each other by the converters given to the constructor.
    /// When the user moves either one, the other follows and ValueChanged reports it.
    /// Changes while the slider is dragged or a spin button is held down are reported with IsChanging = true, and the final value
    /// with IsChanging = false when the operation ends.
    /// </summary>
    public class DCFSliderEditHelper
    {
        private readonly TrackBar trackBar;

        private readonly NumericUpDown numericUpDown;

        /// <summary>
        /// The slider on its own (reports changes during a drag as changing)
        /// </summary>
        private readonly DCFSliderHelper sliderHelper;

        /// <summary>
        /// The spin on its own (rounding, blank entry, reports changes while a spin button is held down as changing)
        /// </summary>
        private readonly DCFEditHelper editHelper;

        /// <summary>
        /// Slider value -> spin value
        /// </summary>
        private readonly Converter<int, float> sliderToEdit;

        /// <summary>
        /// Spin value -> slider value
        /// </summary>
        private readonly Converter<float, int> editToSlider;

        private readonly object sender;

        private readonly float defaultValue;

        /// <summary>
        /// The range is being set (the control's events are not reported)
        /// </summary>
        private bool updating;

        /// <summary>
        /// Reports a change of the value. The sender is the one given to the constructor.
        /// </summary>
        public event EventHandler<DCFSliderEditSpinHelperEventArgs> ValueChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="trackBar">Slider</param>
        /// <param name="numericUpDown">Spin</param>
        /// <param name="sliderToEdit">Converts a slider value to a spin value</param>
        /// <param name="editToSlider">Converts a spin value to a slider value</param>
        /// <param name="sender">Object passed as the sender of the reports</param>
        /// <param name="defaultValue">Value set by SetDefaultValue (a spin value)</param>
        public DCFSliderEditHelper(TrackBar trackBar, NumericUpDown numericUpDown, Converter<int, float> sliderToEdit, Converter<float, int> editToSlider, object sender, float defaultValue = 0f)
        {
            this.trackBar = trackBar;
            this.numericUpDown = numericUpDown;
            this.sliderToEdit = sliderToEdit;
            this.editToSlider = editToSlider;
            this.sender = sender;
            this.defaultValue = defaultValue;

            this.sliderHelper = new DCFSliderHelper(trackBar, sender);
            this.sliderHelper.ValueChanged += this.sliderHelper_ValueChanged;
            this.editHelper = new DCFEditHelper(numericUpDown, defaultValue);
            this.editHelper.ValueChanged += this.editHelper_ValueChanged;
        }

        /// <summary>
        /// Current value (the spin's value)
        /// </summary>
        public float GetValue()
        {
            return (float)this.numericUpDown.Value;
        }

        /// <summary>
        /// Sets the value (a spin value) and moves the slider with it.
        /// The value is clamped to the spin's range and rounded to its decimal places. Null blanks the spin and puts the slider at the default value.
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="isNotify">Whether ValueChanged is reported</param>
        public void SetValue(float? value, bool isNotify = false)
        {
            this.editHelper.SetValue(value);
            if (value.HasValue)
            {
                this.SetSliderFromEdit();
            }
            else
            {
                this.sliderHelper.SetValue(this.ToSliderValue(this.defaultValue));
            }

            if (isNotify && value.HasValue)
            {
                this.Notify(false);
            }
        }

        /// <summary>
        /// Sets the default value (not reported)
        /// </summary>
        public void SetDefaultValue()
        {
            this.SetValue(this.defaultValue);
        }

        /// <summary>
        /// Sets the range (in spin values) and matches the slider's range. The current value is clamped to the new range (not reported).
        /// A null end is left as it is.
        /// </summary>
        /// <param name="min">Minimum</param>
        /// <param name="max">Maximum</param>
        public void SetRange(double? min, double? max)
        {
            decimal newMin = min.HasValue ? (decimal)min.Value : this.numericUpDown.Minimum;
            decimal newMax = max.HasValue ? (decimal)max.Value : this.numericUpDown.Maximum;
            this.updating = true;
            try
            {
                this.numericUpDown.Minimum = newMin;
                this.numericUpDown.Maximum = newMax;
                this.trackBar.SetRange(this.editToSlider((float)newMin), this.editToSlider((float)newMax));
                this.SetSliderFromEdit();
            }
            finally
            {
                this.updating = false;
            }
        }

        private void sliderHelper_ValueChanged(object s, DCFSliderHelperEventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            this.editHelper.SetValue(this.sliderToEdit(e.ChangedValue));
            this.Notify(e.IsChanging);
        }

        private void editHelper_ValueChanged(object s, DCFEditHelperEventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            this.SetSliderFromEdit();
            this.Notify(e.IsChanging);
        }

        private void SetSliderFromEdit()
        {
            this.sliderHelper.SetValue(this.ToSliderValue((float)this.numericUpDown.Value));
        }

        private int ToSliderValue(float value)
        {
            return Math.Max(this.trackBar.Minimum, Math.Min(this.trackBar.Maximum, this.editToSlider(value)));
        }

        private void Notify(bool isChanging)
        {
            this.ValueChanged?.Invoke(this.sender, new DCFSliderEditSpinHelperEventArgs((float)this.numericUpDown.Value, isChanging));
        }
    }
}
