using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl;
using Xunit;

namespace FocusStackingTool.Tests
{
	/// <summary>
	/// The limits the chosen output size rests on: the numeric boxes and the 100..9999 pixel range.
	/// </summary>
	public class SizeInputRulesTests
	{
		private static void LeaveBox(Control box)
		{
			typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
		}

		private static DAPSaveFileImageSizeControl SizeControlFor(Size original)
		{
			var control = new DAPSaveFileImageSizeControl();
			control.OriginalSize = original;
			control.Quality = 8;
			control.ConvertResolution = 300;
			control.CheckFixSize = true;
			control.ImageSizeUnit = (int)DAPSaveFileImageSizeControl.SizeUnitType.Pixel;
			control.LoadSaveDlgSettings(false);
			((CheckBox)control.Controls.Find("imageSizeCheckBox", true)[0]).Checked = true;
			return control;
		}

		[Fact]
		public void NumericBoxClampsToItsRangeAndReadsBadTextAsTheMinimum()
		{
			using (var box = new DAPNumericTextBox { Minimum = 5, Maximum = 10, FormatString = "#0" })
			{
				box.Text = "42";
				Assert.Equal("10", box.Text);
				Assert.Equal(10, box.CurrentValue);

				box.IsText = true;
				box.Text = "abc";
				Assert.Equal(5, box.CurrentValue);
			}
		}

		[Fact]
		public void FixedRatioWidthIsPulledBackWhenTheHeightWouldLeaveThePixelRange()
		{
			using (DAPSaveFileImageSizeControl control = SizeControlFor(new Size(240, 160)))
			{
				var width = (DAPNumericTextBox)control.Controls.Find("widthTextBox", true)[0];

				// 120 wide would make 80 high: the height is pinned to 100 and the width follows
				width.Text = "120";
				LeaveBox(width);
				Assert.Equal(new Size(150, 100), control.ConvertSize);

				// above the box's maximum the width is 9999 and the height follows the ratio
				width.Text = "20000";
				LeaveBox(width);
				Assert.Equal(new Size(9999, 6666), control.ConvertSize);
			}
		}

		[Fact]
		public void FixedRatioOfAnImageWiderThanThePixelRangeIsItsOwn()
		{
			using (DAPSaveFileImageSizeControl control = SizeControlFor(new Size(12000, 8000)))
			{
				var width = (DAPNumericTextBox)control.Controls.Find("widthTextBox", true)[0];

				// 12000 x 8000 keeps its 3:2 when it is made 6000 wide
				width.Text = "6000";
				LeaveBox(width);
				Assert.Equal(new Size(6000, 4000), control.ConvertSize);
			}
		}
	}
}
