using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Xunit;

namespace Jalletor.Tests
{
	public class ComboBoxUtilityTests
	{
		[Fact]
		public void ColorSpaceListLeavesOut48AndSelectsByID()
		{
			// The tool palette fills the colour space list, then selects the image's value by ID.
			var comboBox = new DAPComboBox();
			DAPComboBoxUtility.InitializeColorSpaceComboBoxData(ref comboBox);
			Assert.NotEmpty(comboBox.Items);
			foreach (DAPComboBoxUintItem item in comboBox.Items)
			{
				Assert.NotEqual(48u, item.Data);
			}

			var last = (DAPComboBoxUintItem)comboBox.Items[comboBox.Items.Count - 1];
			Assert.Equal(comboBox.Items.Count - 1, DAPComboBoxUtility.GetComboBoxItemIDIndex(comboBox, last.Data));
			// An ID not in the list falls back to the first entry; no ID gives no index.
			Assert.Equal(0, DAPComboBoxUtility.GetComboBoxItemIDIndex(comboBox, 48u));
			Assert.Null(DAPComboBoxUtility.GetComboBoxItemIDIndex(comboBox, null));
		}
	}
}
