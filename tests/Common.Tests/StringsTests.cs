/*
 * Checks that a localized string resolves through the resources class.
 */
using Xunit;

namespace Common.Tests
{
	public class StringsTests
	{
		[Fact]
		public void LocalizedStringLoadsFromTheResourceAssembly()
		{
			Assert.Equal("Jalletor", DAPStrings.Properties.Resources.LOCAL0001);
		}
	}
}
