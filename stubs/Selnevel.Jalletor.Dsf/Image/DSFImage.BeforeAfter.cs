// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image, its before/after recipes: "before" is the
// recipe last saved, "after" the current one. Reverting items to their captured value in the select preview
// takes the focus image's captured value; an ordinary file's captured value of every item is "unset".
using System.Collections.Generic;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		/// <summary>The current recipe takes the before (last saved) recipe's values (undoable).</summary>
		public uint ApplySameImageRecipeFromBeforeToAfter()
		{
			PushUndo();
			RestoreRecipe(lastSavedRecipe);
			RecipeModified = true;
			RequestCallPropertyChangedCallback();
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The before recipe takes the current recipe's values.</summary>
		public uint ApplySameImageRecipeFromAfterToBefore()
		{
			lastSavedRecipe = SnapshotRecipe();
			return DPPMWareErrorCode.NoError;
		}

		public uint RevertRecipeItemToCapturedForFocus(uint propertyID, ulong focusThumbnailID)
		{
			return RevertRecipeItemsToCapturedForFocus(new[] { propertyID }, focusThumbnailID);
		}

		public uint RevertRecipeItemsToCapturedForFocus(uint[] propertyIDs, ulong focusThumbnailID)
		{
			return RevertRecipeItemsToCaptured(new List<uint>(propertyIDs));
		}
	}
}
