// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) tool palette tab copy: the image's recipe is
// kept for the tab, for DSF.GetToolPaletteTabSettings to paste.
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		/// <summary>Copies the image's recipe for the tool palette tab.</summary>
		public uint SetupToolPaletteTabSettings(JalletorToolPaletteTabID tabID)
		{
			uint result = GetRecipe(out DSFRecipe recipe);
			if (result == Utility.DPPMWareErrorCode.NoError)
			{
				lock (DSF.ToolPaletteTabSettings)
				{
					DSF.ToolPaletteTabSettings[tabID] = recipe;
				}
			}
			return result;
		}
	}
}
