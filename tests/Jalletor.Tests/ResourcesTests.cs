/*
 * Reads every static non-public property of the Resources class by reflection, except
 * ResourceManager and Culture, fails if any returns null, and checks the size of one bitmap.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using Selnevel.Jalletor.App.Properties;
using Xunit;

namespace Jalletor.Tests
{
	public class ResourcesTests
	{
		[Fact]
		public void EveryResourceTheDesignerNamesIsPresent()
		{
			PropertyInfo[] entries = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
				.Where(p => p.Name != "ResourceManager" && p.Name != "Culture").ToArray();
			// Without this floor, a lookup that found no properties would pass the missing check.
			Assert.True(entries.Length > 1000);
			string[] missing = entries.Where(p => p.GetValue(null) == null).Select(p => p.Name).ToArray();
			Assert.Empty(missing);
			Bitmap thumbCheck = Resources.Thum_Check1_21x21_N;
			Assert.Equal(new Size(21, 21), thumbCheck.Size);
		}
	}
}
