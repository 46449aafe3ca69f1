// Stand-in for the RAW engine's (JalletorMWare) recipe tag IDs for the HSL and total colour edits.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorEditRecipeID
		{
			RECIPE_TAG_TOTALCOLOR_HUE = 0,
			RECIPE_TAG_TOTALCOLOR_SAT = 1,
			RECIPE_TAG_HSL_RED = 2,
			RECIPE_TAG_HSL_ORANGE = 3,
			RECIPE_TAG_HSL_YELLOW = 4,
			RECIPE_TAG_HSL_GREEN = 5,
			RECIPE_TAG_HSL_AQUA = 6,
			RECIPE_TAG_HSL_BLUE = 7,
			RECIPE_TAG_HSL_PURLPRE = 8,
			RECIPE_TAG_HSL_MECENDER = 9,
		}
	}
}
