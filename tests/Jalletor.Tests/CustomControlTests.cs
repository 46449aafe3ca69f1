using System;
using System.Drawing;
using Selnevel.Jalletor.App.View.CustomControl;
using Xunit;

namespace Jalletor.Tests
{
	public class CustomControlTests
	{
		private class ClickableButton : DAPBitmapButton
		{
			public void PressOnce() { OnClick(EventArgs.Empty); }
		}

		[Fact]
		public void ToggleButtonIsSelectedBeforeItsClickHandlersRun()
		{
			// The filter on/off buttons read Selected in their Click handler.
			var button = new ClickableButton { Toggle = true };
			bool seen = false;
			button.Click += (s, e) => seen = button.Selected;
			button.PressOnce();
			Assert.True(seen);
			button.PressOnce();
			Assert.False(button.Selected);

			var plain = new ClickableButton();
			plain.PressOnce();
			Assert.False(plain.Selected);
		}

		[Fact]
		public void BackgroundColorFollowsTheSelectedSwatch()
		{
			var combo = new DAPBackgroundColorComboBox();
			Assert.Equal(Color.Empty, combo.SelectedColor);
			combo.SetPlaceholderItems();
			Assert.Equal(DAPBackgroundColorComboBox.ColorList.Length, combo.Items.Count);
			combo.SelectedIndex = 2;
			Assert.Equal(DAPBackgroundColorComboBox.ColorList[2], combo.SelectedColor);
		}
	
		private class DraggableWBMap : DAPWhiteBalanceControl
		{
			public void Down(int x, int y) { OnMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0)); }
			public void Move(int x, int y) { OnMouseMove(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, x, y, 0)); }
			public void Up(int x, int y) { OnMouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0)); }
		}

		[Fact]
		public void WhiteBalanceMapDragReportsChangingThenFinalValueWithinRange()
		{
			// The basic palette sends IsChanging on to the engine and writes the values through its ±10 helpers.
			var map = new DraggableWBMap { Size = new Size(81, 81) };
			var seen = new System.Collections.Generic.List<DAPWBValueChangedEventArgs>();
			map.ValueChanged += (s, e) => seen.Add(e);
			map.Down(40, 40);
			map.Move(80, 0);
			map.Up(200, 200);
			Assert.Equal(new[] { true, true, false }, seen.ConvertAll(e => e.IsChanging).ToArray());
			Assert.Equal(0, seen[0].BAValue, 6);
			Assert.Equal(10, seen[1].BAValue, 6);   // right edge: A
			Assert.Equal(-10, seen[1].MGValue, 6);  // top edge: G
			Assert.Equal(10, seen[2].MGValue, 6);   // outside: held to the range

			// An invalid map (no image) takes no clicks.
			seen.Clear();
			map.Invalid = true;
			map.Down(10, 10);
			map.Up(10, 10);
			Assert.Empty(seen);
		}

		[Fact]
		public void RawGammaViewTakesAZeroHeightAndDrawsAgainWhenItGrows()
		{
			// The basic palette's RAW gamma view is squeezed to nothing when its window is made small.
			using (var view = new RawGammaView { Size = new Size(120, 80) })
			{
				view.Size = new Size(120, 0);
				view.Size = new Size(120, 80);
				view.Redraw();
			}
		}
	}
}
