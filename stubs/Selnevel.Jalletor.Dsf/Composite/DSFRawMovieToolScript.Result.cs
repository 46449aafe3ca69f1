// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) RAW movie tool script, the tool's result: the movie
// and, when the edited recipe is to be kept, its values ("Recipe.<name>" = "<type><TAB><value>", as the
// recipe's own text has them).
using System;
using System.Text;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Composite
{
	public partial class DSFRawMovieToolScript
	{
		internal static DSFRawMovieToolScript CreateResult(string filePath, DSFRecipe recipe)
		{
			var script = new DSFRawMovieToolScript();
			script.SetValue("FilePath", filePath);
			byte[] data;
			if (recipe != null && recipe.GetSerializedData(out data) == DPPMWareErrorCode.NoError)
			{
				string[] lines = Encoding.UTF8.GetString(data).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
				// The first line is the recipe text's header.
				for (int i = 1; i < lines.Length; i++)
				{
					int tab = lines[i].IndexOf('\t');
					if (tab > 0)
					{
						script.recipeValues[lines[i].Substring(0, tab)] = lines[i].Substring(tab + 1);
					}
				}
			}
			return script;
		}
	}
}
