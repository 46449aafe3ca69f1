/*
 * Binds a sharpness editing panel to an image's properties and reports the user's edits through
 * four events. Each call to ApplyImageProperty (or InitProperty, when there is no image) rebuilds
 * a set of checkers, each holding a value and a validity flag. SetControlState and
 * InitControlState then read those checkers to fill the controls, trim or refill the mode list,
 * and enable or disable controls. Four slider helpers, a combo helper and a check box helper turn
 * user input into the handlers, which attach a fixed property ID and raise the matching event.
 * Mode 0 shows one sharpness slider; any other mode shows the level, frequency and threshold
 * sliders in its place.
 */
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    public partial class DAPSharpnessPanel: UserControl
    {
        /// <summary>
        /// Sends index changes of the mode combo to comboBox_SelectedIndexChanged.
        /// </summary>
        private DCFComboBoxEditHelper sharpnessModeHelper;

        /// <summary>
        /// Each slider helper links one track bar with one numeric box and sends their changes to
        /// numericUpDown_ValueChanged.
        /// </summary>
        private DCFSliderEditHelper sharpnessLevelHelper;

        private DCFSliderEditHelper sharpnessFrequencyHelper;

        private DCFSliderEditHelper sharpnessThresholdHelper;

        private DCFSliderEditHelper sharpnessHelper;

        private DCFCheckBoxHelper sharpnessCheckHelper;

        /// <summary>
        /// Set from whether the last property read in ApplyImageProperty failed; SetControlState
        /// uses it to remove or restore the mode item at index 1.
        /// </summary>
        private PropertiesValidChecker<bool> isDisableUnsharpChecker;

        private PropertiesValidChecker<bool> sharpnessStateChecker;

        /// <summary>
        /// Value is nullable; SetControlState reads a null or non-zero mode as the three-slider
        /// layout.
        /// </summary>
        private PropertiesValidChecker<uint> sharpnessModeChecker;

        private PropertiesValidChecker<double> sharpnessLevelChecker;

        private PropertiesValidChecker<double> sharpnessFrequencyChecker;

        private PropertiesValidChecker<double> sharpnessThresholdChecker;

        private PropertiesValidChecker<double> sharpnessChecker;

        /// <summary>
        /// Enabled whenever the state checker is valid.
        /// </summary>
        private Control[] sharpnessStateControls;

        /// <summary>
        /// Enabled only when the mode checker is valid and the check box is checked; the
        /// constructor disables them until then.
        /// </summary>
        private Control[] sharpnessValueControls;

        /// <summary>
        /// Arguments are the property ID, the new value and whether the slider edit is still in
        /// progress.
        /// </summary>
        public event Action<uint, double, bool> OnSetSharpnessData;

        /// <summary>
        /// Arguments are the property ID, the chosen mode, and false.
        /// </summary>
        public event Action<uint, int, bool> OnSetSharpnessMode;

        public event Action<uint, bool> OnSetSharpnessState;

        public event Action OnClearSharpnessData;

        /// <summary>
        /// True while any of the four numeric boxes has focus, so callers can tell a typing session
        /// is under way.
        /// </summary>
        public bool IsEditing
        {
            get
            {
                return sharpnessThresholdNumeric.Focused || sharpnessFrequencyNumeric.Focused || sharpnessLevelNumeric.Focused || sharpnessNumeric.Focused;
            }
        }

        public bool ClearButtonVisible
        {
            set
            {
                clearSharpnessButton.Visible = value;
            }
        }

        /// <summary>
        /// The helpers must be wired before the combo is filled, and the control arrays must exist
        /// before they are disabled on the last line.
        /// </summary>
        public DAPSharpnessPanel()
        {
            InitializeComponent();
            BackColor = DAPConst.ControlBackColor;
            SetControlText();
            SetToolTip();
            InitSliderEditHelper();
            DAPComboBoxUtility.InitializeSharpnessComboBoxData(ref sharpnessModeComboBox);
            CreateEnableControls();
            DAPControlDisableInvisibleManager.SetControlEnable(enable: false, sharpnessValueControls);
        }

        private void clearSharpnessButton_Click(object sender, EventArgs e)
        {
            if (OnClearSharpnessData != null)
            {
                OnClearSharpnessData();
            }
        }

        /// <summary>
        /// Maps the sender to its property ID and value; a sender that is none of the four numeric
        /// boxes raises nothing.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
        {
            uint propertyId = 0u;
            double value = 0.0;
            if (sender == sharpnessLevelNumeric)
            {
                propertyId = 131848u;
                value = (double)sharpnessLevelNumeric.Value;
            }
            else if (sender == sharpnessFrequencyNumeric)
            {
                propertyId = 131849u;
                value = (double)sharpnessFrequencyNumeric.Value;
            }
            else if (sender == sharpnessThresholdNumeric)
            {
                propertyId = 131850u;
                value = (double)sharpnessThresholdNumeric.Value;
            }
            else
            {
                if (sender != sharpnessNumeric)
                {
                    return;
                }
                propertyId = 131857u;
                value = (double)sharpnessNumeric.Value;
            }
            // e.IsChanging is passed through so listeners can tell a drag still in progress from a
            // finished change.
            if (OnSetSharpnessData != null)
            {
                OnSetSharpnessData(propertyId, value, e.IsChanging);
            }
        }

        /// <summary>
        /// Acts only while the combo has focus, so selection changes made while it is unfocused
        /// raise no event.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, DCFComboBoxEditHelperEventArgs e)
        {
            uint propertyId = 0u;
            uint mode = 0u;
            if (sender == sharpnessModeComboBox && sharpnessModeComboBox.Focused)
            {
                propertyId = 131856u;
                // An item that is not a DAPComboBoxUintItem ends the handler with no event and no
                // layout change.
                if (!(sharpnessModeComboBox.SelectedItem is DAPComboBoxUintItem item))
                {
                    return;
                }
                mode = item.Data;
                bool isSharpness = mode == 0;
                // Swaps the slider layout at once, before listeners learn of the new mode.
                UpdateSharpnessControl(isSharpness);
            }
            else
            {
                return;
            }
            if (OnSetSharpnessMode != null)
            {
                OnSetSharpnessMode(propertyId, (int)mode, arg3: false);
            }
        }

        /// <summary>
        /// A sender other than the check box raises the event with ID 0 and false.
        /// </summary>
        private void checkBoxState_CheckedChanged(object sender, DCFCheckBoxHelperEventArgs e)
        {
            uint propertyId = 0u;
            bool state = false;
            if (sender == sharpnessCheckBox)
            {
                propertyId = 131856u;
                state = sharpnessCheckHelper.GetValue();
            }
            if (OnSetSharpnessState != null)
            {
                OnSetSharpnessState(propertyId, state);
            }
        }

        private void SetControlText()
        {
            sharpnessCheckBox.Text = Resources.LOCAL0259;
            sharpnessLevelLabel.Text = Resources.LOCAL0261;
            sharpnessFrequencyLabel.Text = Resources.LOCAL0262;
            sharpnessThresholdLabel.Text = Resources.LOCAL0263;
        }

        private void SetToolTip()
        {
            DAPToolTipManager.Instance.SetToolTip(clearSharpnessButton, Resources.LOCAL1053);
        }

        private void InitSliderEditHelper()
        {
            // Both converters are shared by all four sliders. Property to control rounds to one
            // decimal, so 3 gives 3.0; control to property truncates toward zero, so 2.7 gives 2
            // and -2.7 gives -2.
            Converter<int, float> convertToControlDataConverter = (int i) => (float)Math.Round((double)((float)i / 1f), 1, MidpointRounding.AwayFromZero);
            Converter<float, int> convertToPropertyDataConverter = (float f) => (int)f;
            sharpnessLevelHelper = new DCFSliderEditHelper(sharpnessLevelTrackBar, sharpnessLevelNumeric, convertToControlDataConverter, convertToPropertyDataConverter, sharpnessLevelNumeric);
            sharpnessLevelHelper.ValueChanged += numericUpDown_ValueChanged;
            sharpnessFrequencyHelper = new DCFSliderEditHelper(sharpnessFrequencyTrackBar, sharpnessFrequencyNumeric, convertToControlDataConverter, convertToPropertyDataConverter, sharpnessFrequencyNumeric);
            sharpnessFrequencyHelper.ValueChanged += numericUpDown_ValueChanged;
            sharpnessThresholdHelper = new DCFSliderEditHelper(sharpnessThresholdTrackBar, sharpnessThresholdNumeric, convertToControlDataConverter, convertToPropertyDataConverter, sharpnessThresholdNumeric);
            sharpnessThresholdHelper.ValueChanged += numericUpDown_ValueChanged;
            sharpnessHelper = new DCFSliderEditHelper(sharpnessTrackBar, sharpnessNumeric, convertToControlDataConverter, convertToPropertyDataConverter, sharpnessNumeric);
            sharpnessHelper.ValueChanged += numericUpDown_ValueChanged;
            sharpnessModeHelper = new DCFComboBoxEditHelper(sharpnessModeComboBox);
            sharpnessModeHelper.IndexChanged += comboBox_SelectedIndexChanged;
            sharpnessCheckHelper = new DCFCheckBoxHelper(sharpnessCheckBox);
            sharpnessCheckHelper.CheckChanged += checkBoxState_CheckedChanged;
        }

        /// <summary>
        /// Must run before any SetControlEnable call, since those calls take these arrays.
        /// </summary>
        private void CreateEnableControls()
        {
            sharpnessStateControls = new Control[2]
            {
                sharpnessCheckBox,
                clearSharpnessButton
            };
            sharpnessValueControls = new Control[12]
            {
                sharpnessModeComboBox,
                sharpnessLevelLabel,
                sharpnessLevelTrackBar,
                sharpnessLevelNumeric,
                sharpnessFrequencyLabel,
                sharpnessFrequencyTrackBar,
                sharpnessFrequencyNumeric,
                sharpnessThresholdLabel,
                sharpnessThresholdTrackBar,
                sharpnessThresholdNumeric,
                sharpnessTrackBar,
                sharpnessNumeric
            };
        }

        /// <summary>
        /// The level track bar and numeric sit at the same position as the sharpness pair, so this
        /// swaps them in one slot; the level label is never toggled and stays visible in both
        /// layouts. Layout updates are suspended while the visibilities change.
        /// </summary>
        private void UpdateSharpnessControl(bool isSharpness)
        {
            DAPControlUtility.BeginStopControlUpdate(this);
            sharpnessLevelTrackBar.Visible = !isSharpness;
            sharpnessLevelNumeric.Visible = !isSharpness;
            sharpnessFrequencyLabel.Visible = !isSharpness;
            sharpnessFrequencyTrackBar.Visible = !isSharpness;
            sharpnessFrequencyNumeric.Visible = !isSharpness;
            sharpnessThresholdLabel.Visible = !isSharpness;
            sharpnessThresholdTrackBar.Visible = !isSharpness;
            sharpnessThresholdNumeric.Visible = !isSharpness;
            sharpnessTrackBar.Visible = isSharpness;
            sharpnessNumeric.Visible = isSharpness;
            DAPControlUtility.EndStopControlUpdate(this);
        }

        /// <summary>
        /// Resets every checker to zero with valid false, leaving the unsharp checker unset, for
        /// use when there is no image.
        /// </summary>
        public void InitProperty()
        {
            isDisableUnsharpChecker = new PropertiesValidChecker<bool>();
            sharpnessStateChecker = new PropertiesValidChecker<bool>();
            sharpnessModeChecker = new PropertiesValidChecker<uint>();
            sharpnessLevelChecker = new PropertiesValidChecker<double>();
            sharpnessFrequencyChecker = new PropertiesValidChecker<double>();
            sharpnessThresholdChecker = new PropertiesValidChecker<double>();
            sharpnessChecker = new PropertiesValidChecker<double>();
            bool propertyIsValid = false;
            bool state = false;
            uint mode = 0u;
            sharpnessStateChecker.Set(state, propertyIsValid);
            sharpnessModeChecker.Set(mode, propertyIsValid);
            double level = 0.0;
            sharpnessLevelChecker.Set(level, propertyIsValid);
            double frequency = 0.0;
            sharpnessFrequencyChecker.Set(frequency, propertyIsValid);
            double threshold = 0.0;
            sharpnessThresholdChecker.Set(threshold, propertyIsValid);
            double sharpness = 0.0;
            sharpnessChecker.Set(sharpness, propertyIsValid);
        }

        /// <summary>
        /// A null image leaves the previous checkers untouched. Otherwise every checker is
        /// replaced, so nothing from an earlier image carries over.
        /// </summary>
        public void ApplyImageProperty(DSFImage image)
        {
            if (image == null)
            {
                return;
            }
            isDisableUnsharpChecker = new PropertiesValidChecker<bool>();
            sharpnessStateChecker = new PropertiesValidChecker<bool>();
            sharpnessModeChecker = new PropertiesValidChecker<uint>();
            sharpnessLevelChecker = new PropertiesValidChecker<double>();
            sharpnessFrequencyChecker = new PropertiesValidChecker<double>();
            sharpnessThresholdChecker = new PropertiesValidChecker<double>();
            sharpnessChecker = new PropertiesValidChecker<double>();
            uint result = 2u;
            bool isValid = false;
            bool state = false;
            uint mode = 0u;
            // Every later read depends on this mode read succeeding; if it fails, all checkers get
            // zero with valid false.
            result = image.GetPropertyDataWithID<uint>(131856u, out mode);
            isValid = IsOK.Invoke(result);
            double checkLevel;
            if (isValid)
            {
                image.GetPropertyStateWithID(131856u, out state);
                checkLevel = 0.0;
                result = image.GetPropertyDataWithID<double>(131848u, out checkLevel);
            }
            sharpnessStateChecker.Set(state, isValid);
            sharpnessModeChecker.Set(mode, isValid);
            // When the mode read failed, result is that failure; when it succeeded, result comes
            // from the level read just above.
            isDisableUnsharpChecker.Set(IsError.Invoke(result));
            double level = 0.0;
            if (isValid)
            {
                image.GetPropertyDataWithID<double>(131848u, out level);
            }
            sharpnessLevelChecker.Set(level, isValid);
            double frequency = 0.0;
            if (isValid)
            {
                image.GetPropertyDataWithID<double>(131849u, out frequency);
            }
            sharpnessFrequencyChecker.Set(frequency, isValid);
            double threshold = 0.0;
            if (isValid)
            {
                image.GetPropertyDataWithID<double>(131850u, out threshold);
            }
            sharpnessThresholdChecker.Set(threshold, isValid);
            double sharpness = 0.0;
            if (isValid)
            {
                image.GetPropertyDataWithID<double>(131857u, out sharpness);
            }
            sharpnessChecker.Set(sharpness, isValid);
            if (image != null)
            {
                // Images on the JALLETOR3 engine step by whole units, all others by 0.1, which is the
                // designer default.
                if (image.IsJalletor3EngineModel)
                {
                    sharpnessNumeric.Increment = 1m;
                    sharpnessLevelNumeric.Increment = 1m;
                    sharpnessFrequencyNumeric.Increment = 1m;
                    sharpnessThresholdNumeric.Increment = 1m;
                }
                else
                {
                    // This decimal constructor with scale 1 gives 0.1.
                    sharpnessNumeric.Increment = new decimal(1, 0, 0, isNegative: false, 1);
                    sharpnessLevelNumeric.Increment = new decimal(1, 0, 0, isNegative: false, 1);
                    sharpnessFrequencyNumeric.Increment = new decimal(1, 0, 0, isNegative: false, 1);
                    sharpnessThresholdNumeric.Increment = new decimal(1, 0, 0, isNegative: false, 1);
                }
            }
        }

        /// <summary>
        /// Needs the checkers built by InitProperty or ApplyImageProperty beforehand, since it
        /// reads them without a null check.
        /// </summary>
        public void InitControlState()
        {
            DAPControlDisableInvisibleManager.SetControlEnable(sharpnessStateChecker.IsValid, sharpnessStateControls);
            DAPControlDisableInvisibleManager.SetControlEnable(sharpnessModeChecker.IsValid && sharpnessCheckHelper.GetValue(), sharpnessValueControls);
        }

        /// <summary>
        /// Returns early, with updates resumed again, if the checkers were never built.
        /// </summary>
        public void SetControlState()
        {
            DAPControlUtility.BeginStopControlUpdate(this);
            if (sharpnessStateChecker == null)
            {
                DAPControlUtility.EndStopControlUpdate(this);
                return;
            }
            sharpnessCheckHelper.SetValue(sharpnessStateChecker.Value);
            int defaultIndex = 0;
            // The index is looked up by the item's stored mode value, so it still matches after
            // item 1 has been removed.
            sharpnessModeHelper.SetIndex(DAPComboBoxUtility.GetComboBoxItemIDIndex(sharpnessModeComboBox, sharpnessModeChecker.Value));
            bool isSharpness = false;
            uint? value = sharpnessModeChecker.Value;
            uint num = 0u;
            if (value.GetValueOrDefault() == num && value.HasValue)
            {
                isSharpness = true;
            }
            UpdateSharpnessControl(isSharpness);
            // A null mode gives 0; the value serves as the selected index when the full list is
            // rebuilt below.
            defaultIndex = (int)sharpnessModeChecker.Value.GetValueOrDefault();
            bool? value2 = isDisableUnsharpChecker.Value;
            bool flag = true;
            // The combo holds one item per JalletorSharpnessMode name. The item at index 1 is removed
            // only while the list is still full, so repeated calls remove it once.
            if (value2.GetValueOrDefault() == flag && value2.HasValue && sharpnessModeComboBox.Items.Count == Enum.GetNames(typeof(JalletorSharpnessMode)).Length)
            {
                sharpnessModeComboBox.Items.RemoveAt(1);
            }
            else
            {
                value2 = isDisableUnsharpChecker.Value;
                flag = false;
                // Refills the list only when it has been shortened and the unsharp checker holds
                // false; a null unsharp checker leaves the list as it is.
                if (value2.GetValueOrDefault() == flag && value2.HasValue && sharpnessModeComboBox.Items.Count < Enum.GetNames(typeof(JalletorSharpnessMode)).Length)
                {
                    DAPComboBoxUtility.InitializeSharpnessComboBoxData(ref sharpnessModeComboBox, defaultIndex);
                }
            }
            // A null checker value is passed as a null float, so the helper gets no number rather
            // than zero.
            sharpnessLevelHelper.SetValue(sharpnessLevelChecker.Value.HasValue ? new float?((float)sharpnessLevelChecker.Value.GetValueOrDefault()) : ((float?)null));
            sharpnessFrequencyHelper.SetValue(sharpnessFrequencyChecker.Value.HasValue ? new float?((float)sharpnessFrequencyChecker.Value.GetValueOrDefault()) : ((float?)null));
            sharpnessThresholdHelper.SetValue(sharpnessThresholdChecker.Value.HasValue ? new float?((float)sharpnessThresholdChecker.Value.GetValueOrDefault()) : ((float?)null));
            sharpnessHelper.SetValue(sharpnessChecker.Value.HasValue ? new float?((float)sharpnessChecker.Value.GetValueOrDefault()) : ((float?)null));
            // Enabling runs after the check box value has been set, because the value controls
            // depend on it.
            DAPControlDisableInvisibleManager.SetControlEnable(sharpnessStateChecker.IsValid, sharpnessStateControls);
            DAPControlDisableInvisibleManager.SetControlEnable(sharpnessModeChecker.IsValid && sharpnessCheckHelper.GetValue(), sharpnessValueControls);
            DAPControlUtility.EndStopControlUpdate(this);
        }

        /// <summary>
        /// Restores designer defaults without touching the checkers, then unchecks the box; the
        /// layout follows whatever item the default index selects.
        /// </summary>
        public void ClearPropertyItems()
        {
            sharpnessModeHelper.SetDefaultIndex();
            DAPComboBoxUintItem selectedItem = sharpnessModeComboBox.SelectedItem as DAPComboBoxUintItem;
            bool isSharpness = selectedItem != null && selectedItem.Data == 0;
            UpdateSharpnessControl(isSharpness);
            sharpnessLevelHelper.SetDefaultValue();
            sharpnessFrequencyHelper.SetDefaultValue();
            sharpnessThresholdHelper.SetDefaultValue();
            sharpnessHelper.SetDefaultValue();
            sharpnessCheckHelper.SetValue(false);
        }
    }
}
