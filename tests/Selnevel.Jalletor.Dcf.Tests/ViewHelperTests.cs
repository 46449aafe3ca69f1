using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using Xunit;

namespace Selnevel.Jalletor.Dcf.Tests
{
	public class ViewHelperTests
	{
		/// <summary>TrackBar whose mouse handlers the test can drive like a drag.</summary>
		private class DragTrackBar : TrackBar
		{
			public void Press() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
			public void Release() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
		}

		[Fact]
		public void SliderEditPair_KeepsValueRangeAndStepInStep()
		{
			// The tilt angle pair of the trim/rotate palette: the slider counts hundredths of a degree.
			var trackBar = new DragTrackBar { Minimum = -4500, Maximum = 4500 };
			var numeric = new NumericUpDown { Minimum = -45, Maximum = 45, DecimalPlaces = 2, Increment = 0.01m };
			var events = new List<DCFSliderEditSpinHelperEventArgs>();
			var helper = new DCFSliderEditHelper(trackBar, numeric, i => (float)Math.Round(i / 100f, 2, MidpointRounding.AwayFromZero), f => (int)Math.Round(f * 100f, 0, MidpointRounding.AwayFromZero), numeric);
			object eventSender = null;
			helper.ValueChanged += (s, e) => { eventSender = s; events.Add(e); };

			// Dragging the slider moves the spin; in-between values are "changing", the release is final.
			trackBar.Press();
			trackBar.Value = 1250;
			trackBar.Value = 1275;
			trackBar.Release();
			Assert.Equal(12.75m, numeric.Value);
			Assert.Same(numeric, eventSender);
			Assert.Equal(new[] { true, true, false }, events.ConvertAll(e => e.IsChanging));
			Assert.Equal(12.75f, events[2].ChangedValue);

			// A spin step moves the slider by one of its steps.
			events.Clear();
			numeric.UpButton();
			Assert.Equal(1276, trackBar.Value);
			Assert.Equal(12.76f, helper.GetValue());
			Assert.False(Assert.Single(events).IsChanging);

			// A value from the image is rounded to the spin's decimals, both follow, nothing is reported.
			events.Clear();
			helper.SetValue(-3.456f);
			Assert.Equal(-3.46m, numeric.Value);
			Assert.Equal(-346, trackBar.Value);
			Assert.Empty(events);

			// A new range is set on both; the current value is pulled inside it on both.
			helper.SetRange(0.0, 10.0);
			Assert.Equal(0m, numeric.Minimum);
			Assert.Equal(10m, numeric.Maximum);
			Assert.Equal(0, trackBar.Minimum);
			Assert.Equal(1000, trackBar.Maximum);
			Assert.Equal(0m, numeric.Value);
			Assert.Equal(0, trackBar.Value);
			Assert.Empty(events);

			// Notification is asked for explicitly; SetDefaultValue never reports.
			helper.SetValue(20f, true);
			Assert.Equal(10f, Assert.Single(events).ChangedValue);
			Assert.Equal(1000, trackBar.Value);
			helper.SetDefaultValue();
			Assert.Equal(0, trackBar.Value);
			Assert.Single(events);
		}

		[Fact]
		public void OutOfRangeEntry_IsHeldToTheRange()
		{
			// The crop width spin: 8 to 100000 pixels, default 8.
			var numeric = new NumericUpDown { Minimum = 8, Maximum = 100000, Value = 8 };
			var helper = new DCFEditHelper(numeric, 8);
			var events = new List<DCFEditHelperEventArgs>();
			helper.ValueChanged += (s, e) => events.Add(e);

			helper.SetValue(3f);
			Assert.Equal(8f, helper.GetValue());
			helper.SetValue(250000f);
			Assert.Equal(100000f, helper.GetValue());
			Assert.Empty(events);

			// Typed entries outside the range never reach the value.
			numeric.Text = "2";
			Assert.Equal(8f, helper.GetValue());
			Assert.False(Assert.Single(events).IsChanging);
		}

		[Fact]
		public void ChoiceHelpers_ReportUserChangesOnly()
		{
			var combo = new ComboBox();
			combo.Items.AddRange(new object[] { "R", "G", "B" });
			var comboHelper = new DCFComboBoxEditHelper(combo, 1);
			var indexes = new List<int>();
			comboHelper.IndexChanged += (s, e) => { Assert.Same(combo, s); indexes.Add(e.ChangedIndex); };
			comboHelper.SetDefaultIndex();
			Assert.Equal(1, comboHelper.GetIndex());
			comboHelper.SetIndex(7);
			Assert.Equal(-1, comboHelper.GetIndex());
			Assert.Empty(indexes);
			combo.SelectedIndex = 2;
			Assert.Equal(new[] { 2 }, indexes);

			var first = new RadioButton();
			var second = new RadioButton();
			var radioHelper = new DCFRadioButtonHelper(new List<RadioButton> { first, second }, first, 0);
			var selected = new List<int>();
			radioHelper.ValueChanged += (s, e) => { Assert.Same(first, s); selected.Add(e.SelectedIndex); };
			radioHelper.SetValue(1);
			Assert.True(second.Checked);
			Assert.False(first.Checked);
			first.Checked = true;
			second.Checked = false;
			Assert.Equal(new[] { 0 }, selected);
			radioHelper.SetValue(null);
			Assert.Equal(-1, radioHelper.GetValue());

			var check = new CheckBox();
			var checkHelper = new DCFCheckBoxHelper(check, true);
			int checkEvents = 0;
			checkHelper.CheckChanged += (s, e) => checkEvents++;
			checkHelper.SetDefaultValue();
			Assert.True(checkHelper.GetValue());
			checkHelper.SetValue(null);
			Assert.False(checkHelper.GetValue());
			Assert.Equal(0, checkEvents);
			check.Checked = true;
			Assert.Equal(1, checkEvents);
		}
	}
}
