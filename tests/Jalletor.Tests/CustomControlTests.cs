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
    }
}
