using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    /// <summary>
    /// Helper for the value of a single slider (TrackBar).
    /// Value changes made by the user are reported by ValueChanged. Changes during a drag are reported with IsChanging = true,
    /// and the final value with IsChanging = false when the drag ends.
    /// </summary>
    public class DCFSliderHelper
    {
        private readonly TrackBar trackBar;

        private readonly object sender;

        private readonly int defaultValue;

        /// <summary>
        /// A value is being set from code (the control's events are not reported)
        /// </summary>
        private bool updating;

        /// <summary>
        /// Being dragged with the mouse
        /// </summary>
        private bool dragging;

        /// <summary>
        /// The value changed during the drag
        /// </summary>
        private bool changedWhileDragging;

        /// <summary>
        /// Reports a change of the value. The sender is the one given to the constructor.
        /// </summary>
        public event EventHandler<DCFSliderHelperEventArgs> ValueChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="trackBar">Slider</param>
        /// <param name="sender">Object passed as the sender of the reports</param>
        /// <param name="defaultValue">Value set by SetDefaultValue</param>
        public DCFSliderHelper(TrackBar trackBar, object sender, int defaultValue = 0)
        {
            this.trackBar = trackBar;
            this.sender = sender;
            this.defaultValue = defaultValue;

            this.trackBar.ValueChanged += this.trackBar_ValueChanged;
            this.trackBar.MouseDown += this.trackBar_MouseDown;
            this.trackBar.MouseUp += this.trackBar_MouseUp;
            this.trackBar.MouseCaptureChanged += this.trackBar_MouseUp;
        }

        /// <summary>
        /// Sets the value. A value out of range is clamped to the slider's range. Null puts the slider at its minimum.
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="isNotify">Whether ValueChanged is reported</param>
        public void SetValue(int? value, bool isNotify = false)
        {
            int newValue = value.HasValue ? Clamp(value.Value, this.trackBar.Minimum, this.trackBar.Maximum) : this.trackBar.Minimum;
            this.updating = true;
            try
            {
                this.trackBar.Value = newValue;
            }
            finally
            {
                this.updating = false;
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

        private void trackBar_ValueChanged(object s, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }

            if (this.dragging)
            {
                this.changedWhileDragging = true;
            }

            this.Notify(this.dragging);
        }

        private void trackBar_MouseDown(object s, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.dragging = true;
                this.changedWhileDragging = false;
            }
        }

        private void trackBar_MouseUp(object s, EventArgs e)
        {
            if (!this.dragging)
            {
                return;
            }

            this.dragging = false;
            if (this.changedWhileDragging)
            {
                this.changedWhileDragging = false;
                // Drag ended: report the final value
                this.Notify(false);
            }
        }

        private void Notify(bool isChanging)
        {
            this.ValueChanged?.Invoke(this.sender, new DCFSliderHelperEventArgs(isChanging, this.trackBar.Value));
        }

        private static int Clamp(int value, int min, int max)
        {
            return Math.Max(min, Math.Min(max, value));
        }
    }
}
