// Stand-in for the engine's batch message kinds (DSFBatchDataObjectType), sent from the App to SaveBatch.
namespace Selnevel.Jalletor.Dsf.Batch
{
	public enum DSFBatchDataObjectType
	{
		/// <summary>A batch starts: run its script in a new progress window.</summary>
		BatchStart = 0,
		/// <summary>A file's recipe changed: the recipe script is adapted in the open batches.</summary>
		RecipeAdded = 1,
		/// <summary>The App's part of the process ended.</summary>
		ProcessEnd = 2,
		/// <summary>A save batch: the kind that a started batch carries, running its batch script.</summary>
		SAVE = BatchStart,
	}
}
